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

        public override void OnBackPressed()
        {
            if (_manager != null && _manager.PopBackStackImmediate()) return;
            base.OnBackPressed();
        }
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
        public string Tag { get; internal set; }

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }

        internal void MoveTo(int target)
        {
            while (State < target)
                switch (++State)
                {
                    case 1: OnAttach(Activity); OnCreate(null); break;
                    case 2: CreateView(); break;
                    case 3: OnStart(); break;
                    case 4: OnResume(); break;
                }
            while (State > target)
                switch (State--)
                {
                    case 4: OnPause(); break;
                    case 3: OnStop(); break;
                    case 2: DestroyView(); break;
                    case 1: OnDestroy(); OnDetach(); break;
                }
        }

        internal virtual void CreateView()
        {
            var container = ContainerId == 0 ? null : Activity.FindViewById(ContainerId) as ViewGroup;
            View = OnCreateView(Activity.LayoutInflater, container, null);
            if (View != null)
            {
                if (View.Parent == null) container?.AddView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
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
        public bool Cancelable { get; set; } = true;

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
            Dialog.SetCancelable(Cancelable);
            Dialog.CancelEvent += (s, e) => OnCancel(Dialog);
            Dialog.DismissEvent += (s, e) => OnDismiss(Dialog);
            View = OnCreateView(Activity.LayoutInflater, null, null);
            if (View != null)
            {
                Dialog.SetContentView(View);
                OnViewCreated(View, null);
            }
            OnActivityCreated(null);
            Device.Require().Post(() => { if (State >= 2) Dialog.Show(); });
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
        readonly List<(List<Fragment> Added, List<Fragment> Removed)> _backStack = new List<(List<Fragment>, List<Fragment>)>();
        readonly List<FragmentTransaction> _pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity activity) { _activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        int Target => _activity.State switch
        {
            Activity.Stage.Created => 2,
            Activity.Stage.Started => 3,
            Activity.Stage.Resumed => 4,
            _ => 0,
        };

        internal void Enqueue(FragmentTransaction t)
        {
            _pending.Add(t);
            Device.Require().Post(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            var any = _pending.Count > 0;
            while (_pending.Count > 0)
            {
                var t = _pending[0];
                _pending.RemoveAt(0);
                Execute(t);
            }
            return any;
        }

        internal void Execute(FragmentTransaction t)
        {
            var added = new List<Fragment>();
            var removed = new List<Fragment>();
            foreach (var op in t.Ops)
            {
                if (op.Replace)
                    foreach (var f in _added.Where(f => f.ContainerId == op.ContainerId && f != op.Fragment).ToList())
                        removed.Add(Remove(f));
                if (op.Fragment == null) continue;
                if (op.Remove) removed.Add(Remove(op.Fragment));
                else added.Add(Add(op.Fragment, op.ContainerId, op.Tag));
            }
            if (t.BackStack) _backStack.Add((added, removed));
        }

        Fragment Add(Fragment f, int containerId, string tag)
        {
            if (!_added.Contains(f)) _added.Add(f);
            f.Activity = _activity;
            f.FragmentManager = this;
            f.ContainerId = containerId;
            f.Tag = tag ?? f.Tag;
            f.MoveTo(Target);
            return f;
        }

        Fragment Remove(Fragment f)
        {
            _added.Remove(f);
            f.MoveTo(0);
            f.FragmentManager = null;
            return f;
        }

        public bool PopBackStackImmediate()
        {
            if (_backStack.Count == 0) return false;
            var (added, removed) = _backStack[_backStack.Count - 1];
            _backStack.RemoveAt(_backStack.Count - 1);
            foreach (var f in added) Remove(f);
            foreach (var f in removed) Add(f, f.ContainerId, f.Tag);
            return true;
        }

        internal void Dispatch()
        {
            foreach (var f in _added.ToList()) f.MoveTo(Target);
        }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        internal sealed partial record Op(int ContainerId, Fragment Fragment, string Tag, bool Replace, bool Remove);

        readonly FragmentManager _manager;
        internal readonly List<Op> Ops = new List<Op>();
        internal bool BackStack;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        FragmentTransaction Keep(Op op) { Ops.Add(op); return this; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Keep(new Op(containerViewId, fragment, tag, false, false));
        public FragmentTransaction Add(Fragment fragment, string tag) => Keep(new Op(0, fragment, tag, false, false));
        public FragmentTransaction Remove(Fragment fragment) => Keep(new Op(fragment.ContainerId, fragment, null, false, true));

        public int Commit()
        {
            _manager.Enqueue(this);
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();
        public void CommitNow() => _manager.Execute(this);
    }
}
