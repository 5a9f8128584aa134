// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Collections.Generic;
using System.Linq;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Device = Android.Host.AndroidDevice;

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : Activity
    {
        FragmentManager _manager;

        public FragmentActivity() { }

        public FragmentManager SupportFragmentManager => _manager ??= new FragmentManager(this);

        internal override void StateChanged() => _manager?.Dispatch();
    }

    /// <summary>Follows its activity's lifecycle once added; its view goes into its container.</summary>
    public partial class Fragment : Java.Lang.Object
    {
        internal int State;
        internal int ContainerId;

        public Fragment() { }

        public FragmentActivity Activity { get; internal set; }
        public View View { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public bool IsAdded => FragmentManager != null;

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnDestroyView() { }

        /// <summary>State 1: its view is created; 2: it is started.</summary>
        internal void MoveTo(int target)
        {
            while (State < target)
                if (++State == 1) CreateView();
                else OnStart();
            // Leaving state 2 calls nothing in this stub, where a real fragment gets OnStop;
            // leaving state 1 destroys the view.
            while (State > target)
                if (State-- == 1) DestroyView();
        }

        internal virtual void CreateView()
        {
            // A container id that matches no view leaves the view unattached here; the real
            // fragment manager throws.
            var container = ContainerId == 0 ? null : Activity.FindViewById(ContainerId) as ViewGroup;
            View = OnCreateView(Activity.LayoutInflater, container, null);
            if (View != null)
            {
                if (View.Parent == null) container?.AddView(View);
                OnViewCreated(View, null);
            }
        }

        internal virtual void DestroyView()
        {
            OnDestroyView();
            (View?.Parent as ViewGroup)?.RemoveView(View);
            View = null;
        }
    }

    /// <summary>Shows the dialog from OnCreateDialog while it is started; dismissing it removes the fragment.</summary>
    public partial class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void OnCancel(IDialogInterface dialog) { }
        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (State > 0 && FragmentManager != null && Dialog != null) FragmentManager.BeginTransaction().Remove(this).CommitNow();
        }

        public void Dismiss() => Dialog?.Dismiss();

        internal override void CreateView()
        {
            Dialog = OnCreateDialog(null);
            Dialog.CancelEvent += (s, e) => OnCancel(Dialog);
            Dialog.DismissEvent += (s, e) => OnDismiss(Dialog);
            View = OnCreateView(Activity.LayoutInflater, null, null);
            if (View != null)
            {
                Dialog.SetContentView(View);
                OnViewCreated(View, null);
            }
            Device.Require().Post(() => { if (State >= 1) Dialog.Show(); });
        }

        internal override void DestroyView()
        {
            OnDestroyView();
            var d = Dialog;
            Dialog = null;
            View = null;
            if (d != null && d.IsShowing) d.Dismiss();
        }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly List<Fragment> _added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity) { _activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>
        /// A resumed activity maps to started, so fragments here are never resumed, unlike real
        /// ones.
        /// </summary>
        int Target => _activity.State switch
        {
            Activity.Stage.Created => 1,
            Activity.Stage.Started or Activity.Stage.Resumed => 2,
            _ => 0,
        };

        internal void Execute(FragmentTransaction t)
        {
            foreach (var op in t.Ops)
                if (op.Remove)
                {
                    _added.Remove(op.Fragment);
                    op.Fragment.MoveTo(0);
                    op.Fragment.FragmentManager = null;
                }
                else
                {
                    if (!_added.Contains(op.Fragment)) _added.Add(op.Fragment);
                    op.Fragment.Activity = _activity;
                    op.Fragment.FragmentManager = this;
                    op.Fragment.ContainerId = op.ContainerId;
                    op.Fragment.MoveTo(Target);
                }
        }

        internal void Dispatch()
        {
            foreach (var f in _added.ToList()) f.MoveTo(Target);
        }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        internal sealed partial record Op(int ContainerId, Fragment Fragment, bool Remove);

        readonly FragmentManager _manager;
        internal readonly List<Op> Ops = new List<Op>();

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        FragmentTransaction Keep(Op op) { Ops.Add(op); return this; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Keep(new Op(containerViewId, fragment, false));
        /// <summary>
        /// The tag is dropped here; the real transaction records it for FindFragmentByTag.
        /// </summary>
        public FragmentTransaction Add(Fragment fragment, string tag) => Keep(new Op(0, fragment, false));
        public FragmentTransaction Remove(Fragment fragment) => Keep(new Op(fragment.ContainerId, fragment, true));

        public int CommitAllowingStateLoss()
        {
            Device.Require().Post(() => _manager.Execute(this));
            return 0;
        }

        public void CommitNow() => _manager.Execute(this);
    }
}
