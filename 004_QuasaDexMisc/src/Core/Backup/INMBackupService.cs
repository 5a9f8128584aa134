namespace QuasaDex.Misc.Core.Backup
{
    public interface INMBackupService
    {
        void SetSkipBackupAttribute(string filename, bool skipBackup);
    }
}
