// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Device = Android.Host.AndroidDevice;

namespace Android.App
{
    /// <summary>A shown dialog sits on top of the screen until dismissed.</summary>
    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        FrameLayout _content;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        internal bool Cancelable { get; private set; } = true;
        internal string TitleText { get; private set; }
        internal ViewGroup Content => _content ??= new FrameLayout(Context);

        public event EventHandler CancelEvent;
        public event EventHandler DismissEvent;

        public void SetTitle(string title) => TitleText = title;
        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetContentView(View view)
        {
            Content.RemoveAllViews();
            Content.AddView(view);
        }

        public virtual View FindViewById(int id) => _content?.FindViewById(id);

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            Device.Require().ShowDialog(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Device.Require().RemoveDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            if (!IsShowing) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    /// <summary>Title, message and up to two buttons; a click runs its handler, then dismisses.</summary>
    public partial class AlertDialog : Dialog
    {
        internal const int Positive = -1, Negative = -2;

        internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons =
            new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>(Comparer<int>.Create((a, b) => b.CompareTo(a)));
        readonly TextView _message;

        protected internal AlertDialog(Context context) : base(context)
        {
            _message = new TextView(context) { Id = Android.Resource.Id.Message };
        }

        internal string MessageText => _message.Text.Length == 0 ? null : _message.Text;

        public void SetMessage(string message) => _message.Text = message;
        public void SetMessage(Java.Lang.ICharSequence message) => _message.Text = message?.ToString();
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => Buttons[Positive] = (text, handler);

        public override View FindViewById(int id) => id == Android.Resource.Id.Message ? _message : base.FindViewById(id);

        internal void Click(int which)
        {
            var handler = Buttons[which].Handler;
            handler?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { _dialog.SetMessage(message); return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(Positive, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(Negative, text, handler);

            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons[which] = (text, handler);
                return this;
            }

            /// <summary>
            /// Returns the one dialog this builder has filled in since construction, so a second
            /// Create gives the same object and later Set calls still change it; Android's builder
            /// makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

    public partial class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, month, dayOfMonth);
            // Shows the date as text instead of the picker that Android shows, with the zero-based
            // month plus one, so month 0 prints as 01.
            SetMessage($"{year:0000}-{month + 1:00}-{dayOfMonth:00}");
            Buttons[Positive] = ("OK", (s, e) => listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
            Buttons[Negative] = ("Cancel", null);
        }

        public DatePicker DatePicker { get; }

        public partial interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public partial class Fragment : Java.Lang.Object
    {
        /// <summary>
        /// Never set here, so it is always null and OnCreateDialog builds its dialog with a null
        /// context; Android gives the activity the fragment is attached to.
        /// </summary>
        public Activity Activity { get; }
    }

    public partial class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
    }
}
