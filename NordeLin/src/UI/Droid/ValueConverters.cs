/*
 * Provides two MvvmCross target bindings that take an Android resource id as an int. One sets a
 * view's background drawable and the other sets a TextView's text colour. Both resolve the
 * resource through ContextCompat against the view's own context. Values that are not ints, and
 * targets of the wrong view type, are ignored.
 */
using System;
using Android.Graphics;
using Android.Widget;
using MvvmCross.Binding.Droid.Target;
using AndroidX.Core.Content;
using Android.App;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using Android.Views;

using AColor = Android.Graphics.Color;
using Math = System.Math;
using Android.Content;
using Android.Runtime;

namespace NordeLin.UI.Droid
{
	public class BackgroundIdBinding : MvxAndroidTargetBinding
	{
		public BackgroundIdBinding(View view) : base(view)
		{
		}

		public override Type TargetType { get { return typeof(int); } }

		protected override void SetValueImpl(object target, object value)
		{
			var view = target as View;
			if (view != null && value is int)
			{
				var id = (int)value;
				// The id has to name a drawable resource in the view's context.
				view.Background = ContextCompat.GetDrawable(view.Context, id);
			}
		}
	}

	public class TextColorIdBinding : MvxAndroidTargetBinding
	{
		public TextColorIdBinding(TextView view) : base(view)
		{
		}

		public override Type TargetType { get { return typeof(int); } }

		protected override void SetValueImpl(object target, object value)
		{
			var view = target as TextView;
			if (view != null && value is int)
			{
				var id = (int)value;
				// ContextCompat.GetColor returns a packed ARGB int, which is wrapped in a Color
				// for SetTextColor.
				view.SetTextColor(new AColor(ContextCompat.GetColor(view.Context, id)));
			}
		}
	}
}
