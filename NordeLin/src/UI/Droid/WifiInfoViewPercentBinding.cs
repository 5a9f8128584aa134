/*
 * MvvmCross target binding that forwards integer values to a WifiInfoView's SetPercent with its
 * second argument set to true. A null or non-integer value, or a target that is not a
 * WifiInfoView, is silently ignored.
 */
using MvvmCross.Binding.Combiners;
using MvvmCross.Binding.Droid.Target;
using System;

namespace NordeLin.UI.Droid
{
    public class WifiInfoViewPercentBinding : MvxAndroidTargetBinding
    {
        public WifiInfoViewPercentBinding(WifiInfoView view) : base(view) { }

        protected override void SetValueImpl(object target, object value)
        {
            var view = target as WifiInfoView;
            if (view != null && value is int)
            {
                var percent = (int)value;
                view.SetPercent(percent, true);
            }
        }

        public override Type TargetType
        {
            get
            {
                return typeof(int);
            }
        }
    }
}
