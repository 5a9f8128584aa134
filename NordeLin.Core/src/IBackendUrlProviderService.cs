/*
 * The contract for building the backend URLs the services call: one method per endpoint, taking
 * camera or event ids, terms identifiers or a credentials type as parameters.
 */
using System;

namespace NordeLin.Core
{
    /// <summary>
    /// The URLs of the backend's calls.
    /// </summary>
    public interface IBackendUrlProviderService
    {
        Uri GetTermsAndConditionsUrl(string languageId, string deviceType);

        Uri GetTermsAndConditionsWithChangesUrl(string termsAndConditionsIdentifier);

        Uri GetRegistrationCheckUrl();

        Uri GetAcceptTermsAndConditionsUrl(string termsAndConditionsIdentifier);

        Uri GetFeaturesUrl();

        Uri GetCamerasUrl();

        Uri GetCameraSnapshotUrl(string cameraId);

        Uri GetCameraEnabledUrl(string cameraId);

        Uri GetCameraNotificationsUrl(string cameraId);

        Uri GetCameraLightingUrl(string cameraId);

        /// <summary>
        /// Takes a credentials type, not a route; callers convert a CameraRoute with
        /// ToCameraCredentialsType first.
        /// </summary>
        Uri GetCameraCredentialsUrl(string cameraId, CameraEnums.CameraCredentialsType credentialsType);

        Uri GetEventsUrl();

        Uri GetEventSnapshotUrl(string eventId);

        Uri GetSupportMailUrl(string emailAddress, string subject);
    }
}
