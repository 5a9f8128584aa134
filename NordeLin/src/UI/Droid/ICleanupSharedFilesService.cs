/*
 * Declares a single parameterless call that cleans up shared files.
 */
namespace NordeLin.UI.Droid
{
	public interface ICleanupSharedFilesService
	{
		void CleanupSharedFiles();
	}
}
