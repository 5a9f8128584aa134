using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// Camera credentials kept in memory, per camera and route.
    /// </summary>
    public interface ICameraTemporaryCredentialsDataService
    {
        CameraCredentials GetCredentialsForCamera(string cameraId, CameraRoute route);
        IList<CameraCredentials> GetAllCredentialsForRoute(CameraRoute route);
        void PutCredentialsForCamera(string cameraId, CameraRoute route, CameraCredentials credentials);
        void RemoveCredentialsForCamera(string cameraId);
    }
}
