// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Runtime;

namespace Android.Util
{
    /// <summary>The attributes of one layout element; a null namespace matches any namespace.</summary>
    public partial interface IAttributeSet : IJavaObject
    {
        string GetAttributeValue(string namespaceURI, string name);
    }

    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }

    public enum ComplexUnitType
    {
        Dip = 1,
    }

    public partial class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            _ => value,
        };
    }
}

namespace Android.Util
{
    public partial class AndroidRuntimeException : Exception
    {
        public AndroidRuntimeException(string message) : base(message) { }
    }
}
