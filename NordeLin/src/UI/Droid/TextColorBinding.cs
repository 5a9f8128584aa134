/*
 * Applies an integer color value from the binding source as a TextView's text color.
 */
using System;
using Android.Graphics;
using Android.Widget;
using MvvmCross.Binding.Droid.Target;

namespace NordeLin.UI.Droid
{
    public class TextColorBinding : MvxAndroidTargetBinding
    {
        public TextColorBinding(TextView view)
            : base(view)
        { }

        protected override void SetValueImpl(object target, object value)
        {
            var textView = target as TextView;
            // A target that is not a TextView or a value that is not an int is ignored, so the
            // current color stays.
            if (textView != null && value is int)
            {
                textView.SetTextColor(new Color((int)value));
            }
        }

        public override Type TargetType =>
            typeof(int);
    }
}
