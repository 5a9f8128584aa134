namespace NordeLin.Core
{
    /// <summary>
    /// The first screen of the app.
    /// </summary>
    public class SplashViewModel : RALRAREXViewModel
    {
    }
}
