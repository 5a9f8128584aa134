/*
 * Asynchronously fetches an Android Bitmap snapshot for an event, given its id.
 */
using System.Threading.Tasks;
using Android.Graphics;

namespace NordeLin.UI.Droid
{
	public interface IDownloadEventNotificationImageService
	{
		Task<Bitmap> GetEventSnapshotBitmap(string eventId);
	}
}
