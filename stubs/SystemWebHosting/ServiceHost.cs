// Stand-in for WCF's System.ServiceModel.ServiceHost (see SystemWebHosting.csproj): it keeps the service
// type and addresses and raises the lifetime events; it opens no listener.
namespace System.ServiceModel
{
    public class ServiceHost
    {
        public ServiceHost(Type serviceType, params Uri[] baseAddresses)
        {
            ServiceType = serviceType ?? throw new ArgumentNullException(nameof(serviceType));
            BaseAddresses = baseAddresses ?? Array.Empty<Uri>();
        }

        public Type ServiceType { get; }

        public Uri[] BaseAddresses { get; }

        public event EventHandler Opening;

        public event EventHandler Closed;

        public void Open()
        {
            Opening?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
