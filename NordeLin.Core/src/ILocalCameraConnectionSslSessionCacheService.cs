using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Opens a TLS session to a camera on the local network ahead of its first request.
    /// </summary>
    public interface ILocalCameraConnectionSslSessionCacheService
    {
        void InitializeSslSessionCacheForCamera(Camera camera, Uri baseUrl);
    }
}
