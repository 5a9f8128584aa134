// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public partial interface ISpanned : ICharSequence { }
    public partial interface ISpannable : ISpanned { }
    public partial interface IEditable : ISpannable { }

    public partial class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;
        public SpannableString(string source) { _text = source ?? ""; }
        internal Util.MatchOptions Links { get; set; }
        public int Length() => _text.Length;
        public char CharAt(int index) => _text[index];
        public override string ToString() => _text;
    }

    sealed partial class Editable : SpannableString, IEditable
    {
        public Editable(string text) : base(text) { }
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public partial class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}
