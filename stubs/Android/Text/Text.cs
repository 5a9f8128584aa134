// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public partial interface ISpannable : ICharSequence { }

    public partial class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;
        public SpannableString(string source) { _text = source ?? ""; }
        public override string ToString() => _text;
    }

    public partial class AfterTextChangedEventArgs : EventArgs { }
}
