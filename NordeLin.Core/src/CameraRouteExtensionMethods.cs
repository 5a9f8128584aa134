/*
 * Converts a camera route into the matching credentials type for the library layer.
 */
using NordeLin.Library.Core;
using MvvmCross.Platform;

namespace NordeLin.Core
{
    public static class CameraRouteExtensionMethods
    {
        public static CameraEnums.CameraCredentialsType ToCameraCredentialsType(this CameraRoute route)
        {
            switch (route)
            {
                case CameraRoute.Cloud:
                    return CameraEnums.CameraCredentialsType.Cloud;
                case CameraRoute.Local:
                    return CameraEnums.CameraCredentialsType.Local;
                // Any route other than Cloud or Local logs a warning through MvvmCross and falls
                // back to cloud credentials, so callers still get a usable value instead of an
                // exception.
                default:
                    Mvx.Warning("Unsupported CameraRoute type detected: {0}", route);
                    return CameraEnums.CameraCredentialsType.Cloud;
            }
        }
    }
}
