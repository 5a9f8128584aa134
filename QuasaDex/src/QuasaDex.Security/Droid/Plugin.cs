using System.Net;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using QuasaDex.Security.Shared;
using QuasaDex.Security.Shared.Services.SelfSigned;

namespace QuasaDex.Security.Droid
{
    /// <summary>
    /// Registers the certificate validation of QuasaDex.Security and makes it the process' server
    /// certificate check, which the platform's host name verifier hands its decisions to.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            var validationService = new NMSelfSignedCertificateValidationService();
            Mvx.RegisterSingleton<INMSelfSignedCertificateValidationServiceEx>(validationService);
#pragma warning disable SYSLIB0014
            ServicePointManager.ServerCertificateValidationCallback = validationService.RemoteCertificateValidationCallback;
#pragma warning restore SYSLIB0014
        }
    }
}
