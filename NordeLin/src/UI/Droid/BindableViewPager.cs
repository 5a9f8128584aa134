using System;
using System.Collections;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidX.ViewPager.Widget;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// A view pager whose pages are the view models of ItemsSource, each shown in its fragment.
    /// </summary>
    [Register("nordelin.ui.droid.BindableViewPager")]
    public class BindableViewPager : ViewPager
    {
        public BindableViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Adapter = new MvxBindablePagerAdapter(context);
        }

        protected BindableViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IEnumerable ItemsSource
        {
            get => ((MvxBindablePagerAdapter)Adapter).ItemsSource;
            set => ((MvxBindablePagerAdapter)Adapter).ItemsSource = value;
        }
    }
}
