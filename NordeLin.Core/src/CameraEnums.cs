/*
 * The two credential sets a camera URL can ask for: cloud or local.
 */
namespace NordeLin.Core
{
    public static class CameraEnums
    {
        public enum CameraCredentialsType
        {
            Cloud,
            Local
        }
    }
}
