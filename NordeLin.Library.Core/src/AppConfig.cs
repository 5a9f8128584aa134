/*
 * Declares enumerations of backend and build configurations, each numbered from zero in listed
 * order.
 */
namespace NordeLin.Library.Core
{
    public enum AppBackendConfig
    {
        ResiDev,
        ResiSand,
        ResiTest,
        ResiPen,
        ResiProd,
    }

    public enum AppBuildConfig
    {
        /// <summary>
        /// Develop is 0, so an unset AppBuildConfig holds this value.
        /// </summary>
        Develop,
        ReleaseDev,
        ReleaseSand,
        ReleaseTest,
        ReleasePen,
        ReleaseProd,
    }
}
