// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null && Title != null) toolbar.Title = Title;
        }

        internal override void TitleChanged(string title)
        {
            if (SupportActionBar != null) SupportActionBar.Title = title;
        }
    }

    /// <summary>The action bar over a toolbar: its title and whether it shows the up button.</summary>
    public partial class ActionBar : Java.Lang.Object
    {
        internal ActionBar(Widget.Toolbar toolbar) { Toolbar = toolbar; }
        internal Widget.Toolbar Toolbar { get; }
        internal bool DisplayHomeAsUp { get; private set; }

        public string Title
        {
            get => Toolbar.Title;
            set => Toolbar.Title = value;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;
    }
}
