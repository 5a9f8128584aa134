// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/Toolbar")]
    public partial class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Only stored in this stub; the AndroidX toolbar also displays the title.
        /// </summary>
        public string Title { get; set; }
    }

    [Register("androidx/appcompat/widget/SwitchCompat")]
    public partial class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SwitchCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
