// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    /// <summary>Asks its adapter for every page at once (no paging: all pages stay instantiated).</summary>
    [Register("androidx/viewpager/widget/ViewPager")]
    public partial class ViewPager : ViewGroup
    {
        readonly List<Java.Lang.Object> _pages = new List<Java.Lang.Object>();
        PagerAdapter _adapter;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Pager = null;
                _adapter = value;
                if (_adapter != null) _adapter.Pager = this;
                Populate();
            }
        }

        internal void Populate()
        {
            for (int i = _pages.Count - 1; i >= 0; i--) _adapter?.DestroyItem(this, i, _pages[i]);
            _pages.Clear();
            if (_adapter == null) return;
            // Instantiates every page at once; ViewPager keeps only the current page and its
            // neighbours within the offscreen limit.
            for (int i = 0; i < _adapter.Count; i++) _pages.Add(_adapter.InstantiateItem(this, i));
        }
    }

    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        internal ViewPager Pager;

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException();
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException();
        public void NotifyDataSetChanged() => Pager?.Populate();
    }
}
