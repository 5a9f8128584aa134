/*
 * Consumes every touch by returning true, so the view it is attached to never scrolls or reacts
 * itself.
 */
using System;
using Android.Views;

namespace NordeLin.UI.Droid
{
    public class DisableScrollOnTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public bool OnTouch(View v, MotionEvent e)
        {
            return true;
        }
    }
}
