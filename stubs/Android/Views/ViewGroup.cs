// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register("android/view/ViewGroup")]
    public partial class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        public int IndexOfChild(View child) => _children.IndexOf(child);

        public void AddView(View child) => AddView(child, -1);

        /// <summary>
        /// Android also requests a new layout and gives a child without layout parameters default
        /// ones; this stub does neither.
        /// </summary>
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            _children.Insert(index < 0 ? _children.Count : index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view)) view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in _children) c.Parent = null;
            _children.Clear();
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            _disallowIntercept = disallowIntercept;
            Parent?.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        View _touchTarget;
        bool _disallowIntercept;

        /// <summary>
        /// As Android's: a press goes to the topmost child under it (in the child's coordinates) that takes it, unless
        /// OnInterceptTouchEvent (asked while a child has the gesture, and not disallowed) takes the gesture, the child
        /// then getting a cancel; without a child the group handles the gesture itself.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            var action = e.ActionMasked;
            if (action == MotionEventActions.Down)
            {
                _touchTarget = null;
                _disallowIntercept = false;
            }
            var intercepted = action != MotionEventActions.Down && _touchTarget == null || !_disallowIntercept && OnInterceptTouchEvent(e);
            bool handled;
            if (!intercepted && action == MotionEventActions.Down)
                for (int i = _children.Count - 1; i >= 0 && _touchTarget == null; i--)
                {
                    var child = _children[i];
                    float x = e.X - child.Left - child.TranslationX, y = e.Y - child.Top;
                    // Invisible and Gone children are still hit-tested here, which Android skips,
                    // and only the first pointer's position is tested.
                    if (x >= 0 && y >= 0 && x < child.Width && y < child.Height && DispatchToChild(e, child, false))
                        _touchTarget = child;
                }
            if (_touchTarget == null)
                handled = base.DispatchTouchEvent(e);
            else if (action == MotionEventActions.Down && !intercepted)
                handled = true;
            else
            {
                handled = DispatchToChild(e, _touchTarget, intercepted);
                if (intercepted) _touchTarget = null;
            }
            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                _touchTarget = null;
                _disallowIntercept = false;
            }
            return handled;
        }

        static bool DispatchToChild(MotionEvent e, View child, bool cancel)
        {
            var action = e.Action;
            if (cancel) e.Action = MotionEventActions.Cancel;
            e.OffsetLocation(-child.Left - child.TranslationX, -child.Top);
            var handled = child.DispatchTouchEvent(e);
            e.OffsetLocation(child.Left + child.TranslationX, child.Top);
            e.Action = action;
            return handled;
        }
        /// <summary>
        /// The parent's specs reach the child unchanged; Android derives the child's specs from the
        /// child's layout parameters and the parent's padding.
        /// </summary>
        protected void MeasureChild(View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec) => child.Measure(parentWidthMeasureSpec, parentHeightMeasureSpec);

        internal override View Find(int id)
        {
            if (Id == id) return this;
            foreach (var c in _children)
                if (c.Find(id) is View v) return v;
            return null;
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            /// <summary>
            /// Width and height are ignored; Android keeps them in the Width and Height fields.
            /// </summary>
            public LayoutParams(int width, int height) { }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int BottomMargin { get; set; }
        }
    }
}
