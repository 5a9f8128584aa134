/*
 * Builds absolute backend URIs by resolving relative paths against the backend address that
 * configuration supplies. Every identifier or query value put into a path is escaped with
 * Uri.EscapeDataString. The support mail link is the one URI that does not use the backend
 * address.
 */
using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Builds the backend's URLs on the backend address the app is configured with.
    /// </summary>
    public class BackendUrlProviderService : IBackendUrlProviderService
    {
        private readonly IConfigurationService _configurationService;

        public BackendUrlProviderService(IConfigurationService configurationService)
        {
            _configurationService = configurationService;
        }

        public Uri GetTermsAndConditionsUrl(string languageId, string deviceType)
        {
            // A null languageId becomes an empty value, but deviceType must not be null, since
            // Uri.EscapeDataString throws for null.
            return Backend($"termsandconditions?languageId={Uri.EscapeDataString(languageId ?? string.Empty)}&deviceType={Uri.EscapeDataString(deviceType)}");
        }

        public Uri GetTermsAndConditionsWithChangesUrl(string termsAndConditionsIdentifier)
        {
            return Backend($"termsandconditions/{Uri.EscapeDataString(termsAndConditionsIdentifier)}/changes");
        }

        public Uri GetRegistrationCheckUrl()
        {
            return Backend("users/me/registration");
        }

        public Uri GetAcceptTermsAndConditionsUrl(string termsAndConditionsIdentifier)
        {
            return Backend($"users/me/termsandconditions/{Uri.EscapeDataString(termsAndConditionsIdentifier)}");
        }

        public Uri GetFeaturesUrl()
        {
            return Backend("features");
        }

        public Uri GetCamerasUrl()
        {
            return Backend("cameras");
        }

        public Uri GetCameraSnapshotUrl(string cameraId)
        {
            return Backend($"cameras/{Uri.EscapeDataString(cameraId)}/snapshot");
        }

        public Uri GetCameraEnabledUrl(string cameraId)
        {
            return Backend($"cameras/{Uri.EscapeDataString(cameraId)}/enabled");
        }

        public Uri GetCameraNotificationsUrl(string cameraId)
        {
            return Backend($"cameras/{Uri.EscapeDataString(cameraId)}/notifications");
        }

        public Uri GetCameraLightingUrl(string cameraId)
        {
            return Backend($"cameras/{Uri.EscapeDataString(cameraId)}/lighting");
        }

        public Uri GetCameraCredentialsUrl(string cameraId, CameraEnums.CameraCredentialsType credentialsType)
        {
            // The enum name is lowercased, so cameraId "a b" with Local gives
            // "cameras/a%20b/credentials/local".
            return Backend($"cameras/{Uri.EscapeDataString(cameraId)}/credentials/{credentialsType.ToString().ToLowerInvariant()}");
        }

        public Uri GetEventsUrl()
        {
            return Backend("events");
        }

        public Uri GetEventSnapshotUrl(string eventId)
        {
            return Backend($"events/{Uri.EscapeDataString(eventId)}/snapshot");
        }

        public Uri GetSupportMailUrl(string emailAddress, string subject)
        {
            // Only the subject is escaped; the address is put into the mailto URI as given.
            return new Uri($"mailto:{emailAddress}?subject={Uri.EscapeDataString(subject)}");
        }

        private Uri Backend(string relativeUrl)
        {
            return new Uri(new Uri(_configurationService.BackendUrl), relativeUrl);
        }
    }
}
