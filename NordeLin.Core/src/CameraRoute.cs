namespace NordeLin.Core
{
    /// <summary>
    /// The way a camera is reached: through the cloud, or directly on the local network.
    /// </summary>
    public enum CameraRoute
    {
        Cloud,
        Local
    }
}
