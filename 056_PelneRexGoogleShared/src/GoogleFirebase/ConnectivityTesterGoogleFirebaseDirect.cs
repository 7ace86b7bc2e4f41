using System;
using System.Collections.Generic;
#if IS_MAUI
using PelneRex.Resonance.Process.Interactions.Channels;
#else
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.HealthCheck;
#endif
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    public class ConnectivityTesterGoogleFirebaseDirect : ConnectivityTesterBase
    {
        public ConnectivityTesterGoogleFirebaseDirect(ChannelGoogleFirebaseDirect channel)
             : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                var channel = (ChannelGoogleFirebaseDirect)_connectionObject;
                var result = new List<ConnectivityTestItem>();
                overallResult = eConnectivityResult.Success;

                var setting = new ConnectivityTestItem
                {
                    Name = Plugins.Globalization.Shared.ConnectToGoogleFirebaseDirectService,
                    Result = eConnectivityResult.Success
                };
                result.Add(setting);

                try
                {
                    System.Exception _;
                    GoogleFirebaseServiceProvider.Create(channel).CheckRefreshTokenValidity(channel.RefreshToken, true, out _);
                }
                catch (Exception)
                {
                    setting.Result = eConnectivityResult.Errors;
                    setting.Message = Plugins.Globalization.Shared.UnableToConnectToGoogleFirebaseDirect;
                    overallResult = eConnectivityResult.Errors;
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
