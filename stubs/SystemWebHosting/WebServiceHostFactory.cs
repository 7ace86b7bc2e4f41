// Stand-in for WCF's System.ServiceModel.Activation.WebServiceHostFactory (see SystemWebHosting.csproj).
namespace System.ServiceModel.Activation
{
    /// <summary>
    /// Creates the host of a service named in the .svc markup (its Service attribute).
    /// </summary>
    public class WebServiceHostFactory
    {
        public ServiceHost CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            var serviceType = AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(constructorString, false))
                .FirstOrDefault(type => type != null);
            if (serviceType == null)
            {
                throw new InvalidOperationException($"The service type '{constructorString}' could not be found.");
            }
            return CreateServiceHost(serviceType, baseAddresses);
        }

        protected virtual ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            return new ServiceHost(serviceType, baseAddresses);
        }
    }
}
