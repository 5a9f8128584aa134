/*
 * A service contract that declares no members.
 */
namespace QuasaDex.Misc.Core.Backup
{
    public interface INMBackupService
    {
    }
}
