// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        NoAnimation = 0x10000,
        ReorderToFront = 0x20000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }

    public partial class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionPick = "android.intent.action.PICK";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        Bundle _extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Net.Uri uri) : this(action) { Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext.PackageName, type); }
        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Component = o.Component;
            Flags = o.Flags;
            Categories = new List<string>(o.Categories);
            if (o._extras != null) _extras = new Bundle(o._extras);
        }

        public string Action { get; private set; }
        public Net.Uri Data { get; private set; }
        public ComponentName Component { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public ICollection<string> Categories { get; private set; } = new List<string>();
        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        /// <summary>
        /// Categories are kept in a list, so the same category added twice is kept twice; Android
        /// keeps them in a set, where a repeated category is dropped.
        /// </summary>
        public Intent AddCategory(string category) { Categories.Add(category); return this; }

        Intent Put(string name, object value) { (_extras ??= new Bundle()).Values[name] = value; return this; }
        T Get<T>(string name, T defaultValue) => _extras == null ? defaultValue : _extras.Get(name, defaultValue);

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int[] value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        public Intent PutExtras(Bundle extras) { if (extras != null) (_extras ??= new Bundle()).PutAll(extras); return this; }
        public bool HasExtra(string name) => _extras != null && _extras.ContainsKey(name);
        public string GetStringExtra(string name) => Get<string>(name, null);
        public int[] GetIntArrayExtra(string name) => Get<int[]>(name, null);
        public Java.Lang.Object GetParcelableExtra(string name) => Get<Java.Lang.Object>(name, null);

        public bool FilterEquals(Intent other) =>
            other != null && Action == other.Action && Equals(Data, other.Data) && Equals(Component, other.Component) &&
            Categories.OrderBy(c => c).SequenceEqual(other.Categories.OrderBy(c => c));

        /// <summary>
        /// On a key clash, the extras of the other intent overwrite this intent's own, and
        /// categories are never filled in; Android's fillIn keeps this intent's extras on a clash
        /// and copies the other's categories when this intent has none.
        /// </summary>
        internal void FillIn(Intent other)
        {
            if (other == null) return;
            if (Action == null) Action = other.Action;
            if (Data == null) Data = other.Data;
            PutExtras(other._extras);
        }

        public override string ToString() =>
            $"Intent {{ {(Action != null ? "act=" + Action + " " : "")}{(Data != null ? "dat=" + Data + " " : "")}{(Component != null ? "cmp=" + Component.ClassName + " " : "")}}}";
    }
}
