namespace NordeLin.Core
{
    /// <summary>
    /// Which of a camera's URLs a request goes to.
    /// </summary>
    public enum CameraUrlType
    {
        UrlTypeDefault
    }
}
