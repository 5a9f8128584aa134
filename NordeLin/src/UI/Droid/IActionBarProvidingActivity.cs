/*
 * Lets callers set an activity's action bar title and back-button visibility.
 */
namespace NordeLin.UI.Droid
{
	public interface IActionBarProvidingActivity
	{
		void SetActionBarTitle(string title);
		void SetBackButtonVisibility(bool shouldBeVisible);
	}
}
