/*
 * Every time a layout is set, the toolbar that ToolbarResourceId names is looked up in it and
 * becomes the support action bar. Subclasses then configure that action bar in
 * OnSupportActionBarInitialized.
 */
using AndroidX.AppCompat.Widget;
using MvvmCross.Core.ViewModels;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// A screen whose layout holds a toolbar that serves as its action bar.
    /// </summary>
    public abstract class NordeLinToolbarActivity<TViewModel> : NordeLinActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected abstract int ToolbarResourceId { get; }

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);
            SetSupportActionBar(FindViewById<Toolbar>(ToolbarResourceId));
            OnSupportActionBarInitialized();
        }

        protected virtual void OnSupportActionBarInitialized()
        {
        }

        /// <summary>
        /// Usable only after SetContentView, which is where SupportActionBar is set up.
        /// </summary>
        protected void SetDisplayHomeAsUpEnabled(bool enabled)
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(enabled);
        }

        protected void SetTitle(string title)
        {
            SupportActionBar.Title = title;
        }
    }
}
