/*
 * Provides the Android backup service so the contract can be registered and resolved.
 */
using QuasaDex.Misc.Core.Backup;

namespace QuasaDex.Misc.Droid.Backup
{
    public class NMBackupService : INMBackupService
    {
        public void SetSkipBackupAttribute(string filename, bool skipBackup)
        {
            return;
        }
    }
}
