// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Runtime;

namespace Android.Database
{
    public partial interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        string GetString(int columnIndex);
        int GetColumnIndexOrThrow(string columnName);
    }
}
