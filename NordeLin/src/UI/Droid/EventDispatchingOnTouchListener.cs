/*
 * Turns Android touch callbacks into C# events: OnTouch inspects each MotionEvent's action and
 * raises TouchDown, TouchUp or TouchCancel through matching helpers that invoke subscribers with
 * empty arguments. Move events are consumed, and the other actions are passed on to the view.
 */
using Android.Runtime;
using Android.Views;
using Java;
using System;

namespace NordeLin.UI.Droid
{
    // http://stackoverflow.com/questions/7494760/android-webview-onitemlongclicklistener
    public class EventDispatchingOnTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public event EventHandler TouchDown;
        public event EventHandler TouchUp;
        public event EventHandler TouchCancel;

        /// <summary>
        /// Returning false leaves the touch to the view's own handling, while returning true for
        /// Move stops the view from receiving move events.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down) {
                RaiseTouchDown ();
                return false;
            } else if (e.Action == MotionEventActions.Move) {
                return true;
            } else if (e.Action == MotionEventActions.Up) {
                RaiseTouchUp ();
                return false;
            } else if (e.Action == MotionEventActions.Cancel) {
                RaiseTouchCancel ();
                return false;
            }

            return false;
        }

        private bool RaiseTouchDown ()
        {
            // Reading the event into a local first means an unsubscribe between the null check and
            // the call cannot lead to invoking null.
            EventHandler handler = this.TouchDown;
            if (handler != null) {
                handler (this, EventArgs.Empty);
                return true;
            }    
            return false;
        }

        private bool RaiseTouchUp ()
        {
            EventHandler handler = this.TouchUp;
            if (handler != null) {
                handler (this, EventArgs.Empty);
                return true;
            }    
            return false;
        }

        private bool RaiseTouchCancel ()
        {
            EventHandler handler = this.TouchCancel;
            if (handler != null) {
                handler (this, EventArgs.Empty);
                return true;
            }
            return false;
        }
    }
}
