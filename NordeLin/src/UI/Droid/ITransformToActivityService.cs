/*
 * Receives an activity result: request code, result code and returned intent.
 */
using Android.App;
using Android.Content;

namespace NordeLin.UI.Droid
{
	public interface ITransformToActivityService
	{
		void OnActivityResult(int requestCode, Result resultCode, Intent data);
	}
}
