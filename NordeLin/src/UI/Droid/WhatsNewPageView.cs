/*
 * Fragment for the what's-new page that inflates its layout through MvvmCross, so the layout's
 * bindings attach to this fragment's view model.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using QuasaDex.Core.Droid;

using NordeLin.Core;

namespace NordeLin.UI.Droid {

	public class WhatsNewPageView : NMSupportFragment<WhatsNewPageViewModel> {
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			base.OnCreateView(inflater, container, savedInstanceState);
			// Passing false leaves attaching the view to the container up to the fragment manager.
			return this.BindingInflate(NordeLin.Shared.Resource.Layout.WhatsNewPageView, container, false);
		}
	}
}
