/*
 * Adapts a sequence of view models to a ViewPager, with each page a fragment that the resolved
 * presenter creates for the view model at that position. Setting ItemsSource copies the sequence
 * into a list and tells the pager to rebuild. The pager then calls InstantiateItem to add
 * fragments and DestroyItem to remove them, and pairs pages with views through IsViewFromObject.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using QuasaDex.Core.Droid.Fragging;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// One page per view model of ItemsSource: its fragment, found by the presenter and added to
    /// the pager in the activity the pager lives in.
    /// </summary>
    public class MvxBindablePagerAdapter : PagerAdapter
    {
        private readonly Context _context;
        private IEnumerable _itemsSource;
        /// <summary>
        /// Starts empty, so Count is 0 until ItemsSource is set.
        /// </summary>
        private IList<object> _items = new List<object>();

        public MvxBindablePagerAdapter(Context context)
        {
            _context = context;
        }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;
                // This is a snapshot: the adapter does not watch the source, so changes appear
                // only when ItemsSource is set again. A null source gives zero pages.
                _items = value?.Cast<object>().ToList() ?? new List<object>();
                NotifyDataSetChanged();
            }
        }

        public override int Count => _items.Count;

        /// <summary>
        /// Needs the adapter's context to be a FragmentActivity, or the cast throws.
        /// </summary>
        private FragmentManager FragmentManager => ((FragmentActivity)_context).SupportFragmentManager;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // Throws unless the registered presenter is an
            // NMSupportFragmentHostsSupportingPresenter and every item is an IMvxViewModel.
            var presenter = (NMSupportFragmentHostsSupportingPresenter)Mvx.Resolve<IMvxAndroidViewPresenter>();
            var fragment = presenter.CreateFragment((IMvxViewModel)_items[position]);
            // CommitAllowingStateLoss lets the add go through even after the activity has saved
            // its state, at the risk of losing that change on restore.
            FragmentManager.BeginTransaction().Add(container.Id, fragment).CommitAllowingStateLoss();
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            FragmentManager.BeginTransaction().Remove((Fragment)@object).CommitAllowingStateLoss();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }
}
