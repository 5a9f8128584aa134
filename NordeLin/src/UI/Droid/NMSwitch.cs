/*
 * A SwitchCompat that runs CheckedCommand with the new checked state only for changes that follow
 * a touch. OnTouch sets a mark, and OnCheckedChange uses up that mark before it runs the command.
 * A Checked change made from code while no mark is set runs nothing.
 */
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;

namespace NordeLin.UI.Droid
{
    [Register("nordelin.ui.droid.NMSwitch")]
    public class NMSwitch : SwitchCompat, View.IOnTouchListener
    {
        /// <summary>
        /// Set by every touch event. Cleared when a checked change uses it up, or after the gesture
        /// ends.
        /// </summary>
        private       bool _isTouched;
        
        public NMSwitch(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }
        public NMSwitch(Context context, IAttributeSet attrs): base(context, attrs)
        {
            Initialize();
        }
        private void Initialize()
        {
             CheckedChange += OnCheckedChange;
            
             SetOnTouchListener(this);
        }
        
        public ICommand CheckedCommand
        {
            get;
            set;
        }

        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CheckedCommand != null && _isTouched)
            {
                // The mark is used up even when CanExecute refuses, so each mark leads to at most
                // one command call.
                _isTouched = false;
                if (CheckedCommand.CanExecute(Checked))
                {
                    CheckedCommand.Execute(Checked);
                }
            }
        }
        
        public bool OnTouch(View v, MotionEvent e)
        {
            _isTouched = true;
            // A touch that toggles nothing leaves no mark: once the gesture ends, the mark is
            // cleared after the click the switch posts for it.
            if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
                Post(() => Post(() => _isTouched = false));

            // Returning false leaves the event unhandled, so the switch still processes the touch
            // and toggles itself.
            return false;
        }
    }
}
