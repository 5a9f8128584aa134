// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it): the stand-in's host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Android.Host
{
    public sealed partial class AndroidDevice
    {
        // The user's input.

        /// <summary>Taps a button of the dialog on top (by text), else the top activity's view with that id name, else a visible one with that text; "home" is the toolbar's up button.</summary>
        public void Tap(string idOrText) => RunOnMain(Invoke(() => TapTarget(idOrText)));

        Action TapTarget(string s)
        {
            bool Same(string text) => string.Equals(text, s, StringComparison.OrdinalIgnoreCase);
            var dialog = TopDialog;
            if (dialog is Android.App.AlertDialog alert)
            {
                foreach (var b in alert.Buttons.Where(b => Same(b.Value.Text)))
                    return () => alert.Click(b.Key);
            }
            var activity = TopActivity;
            if (dialog == null && s == "home" && activity is AppCompatActivity compat && compat.SupportActionBar?.DisplayHomeAsUp == true)
                return () => compat.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home));
            // Views of the top activity are searched even while a dialog is on top, so a tap can
            // reach them; on Android a dialog's window takes the touches over the activity beneath
            // it.
            var view = FindOnScreen(v => IdName(v) == s) ?? FindOnScreen(v => Shown(v) && Same(TextOf(v)));
            if (view != null) return () => Click(view);
            if (FindOnScreen(v => v is WebView w && Shown(v) && w.Content != null) is WebView web)
                foreach (Match link in Regex.Matches(web.Content, "<a[^>]*href=[\"']([^\"']*)[\"'][^>]*>(.*?)</a>", RegexOptions.Singleline))
                    if (Same(WebUtility.HtmlDecode(Regex.Replace(link.Groups[2].Value, "<[^>]+>", "")).Trim()))
                        return () => web.LoadUrl(link.Groups[1].Value);
            throw new ArgumentException($"Nothing to tap named '{s}' on the screen:\n{ScreenText()}");
        }

        static void Click(View view)
        {
            if (!view.Enabled) return;
            if (view.TouchListener is View.IOnTouchListener touch &&
                (touch.OnTouch(view, new MotionEvent(MotionEventActions.Down, 0, 0)) | touch.OnTouch(view, new MotionEvent(MotionEventActions.Up, 0, 0))))
                return;
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.HasOnClickListeners || v is CompoundButton)
                {
                    v.PerformClick();
                    return;
                }
                if (v.Parent is AdapterView list)
                {
                    var position = list.IndexOfChild(v);
                    list.PerformItemClick(v, position, position);
                    return;
                }
            }
        }

        /// <summary>Sets the text of the text field with that id name.</summary>
        public void Type(string id, string text) => RunOnMain(Invoke<Action>(() =>
        {
            // Any TextView with that id name takes the text, set in one step with no focus or
            // keyboard, whether or not it is editable; on Android the user can only type into an
            // editable field.
            var field = FindOnScreen(v => v is TextView && IdName(v) == id) as TextView
                ?? throw new ArgumentException($"No text field '{id}' on the screen:\n{ScreenText()}");
            return () => field.Text = text;
        }));

        /// <summary>Cancels the dialog on top if it may be cancelled, else presses back on the top activity.</summary>
        public void Back() => RunOnMain(() =>
        {
            if (TopDialog is Dialog dialog)
            {
                if (dialog.Cancelable) dialog.Cancel();
                return;
            }
            TopActivity?.OnBackPressed();
        });

        View FindOnScreen(Func<View, bool> match) =>
            new[] { TopDialog?.Content, TopActivity?.Content }.Where(r => r != null).Select(r => Find(r, match)).FirstOrDefault(v => v != null);

        static View Find(View view, Func<View, bool> match)
        {
            if (match(view)) return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (Find(group.GetChildAt(i), match) is View found) return found;
            return null;
        }

        static bool Shown(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
                if (v.Visibility != ViewStates.Visible) return false;
            return true;
        }

        // The screen as text.

        /// <summary>The top activity (class name, title, toolbar) and its views, one a line indented by depth; then the dialogs on top and the notifications posted.</summary>
        public string Screen()
        {
            WaitIdle();
            return Invoke(ScreenText);
        }

        string ScreenText()
        {
            var sb = new StringBuilder();
            var activity = TopActivity;
            if (activity == null) sb.AppendLine("No activity");
            else
            {
                sb.AppendLine($"Activity {activity.GetType().FullName}{Quote(activity.Title)}");
                if (activity is AppCompatActivity { SupportActionBar: { } bar })
                    sb.AppendLine($"Toolbar{Quote(bar.Title)}{(bar.DisplayHomeAsUp ? " [up]" : "")}");
                for (int i = 0; i < activity.Content.ChildCount; i++) Print(sb, activity.Content.GetChildAt(i), 0, false);
            }
            List<Dialog> dialogs;
            lock (_dialogs) dialogs = _dialogs.ToList();
            foreach (var dialog in dialogs.Where(d => d.Context == activity || !(d.Context is Activity)))
            {
                sb.AppendLine($"Dialog {Name(dialog.GetType())}{Quote(dialog.TitleText)}");
                if (dialog is Android.App.AlertDialog alert)
                {
                    if (alert.MessageText != null) sb.AppendLine($"  Message{Quote(alert.MessageText)}");
                    foreach (var b in alert.Buttons.Values) sb.AppendLine($"  Button{Quote(b.Text)}");
                }
                for (int i = 0; i < dialog.Content.ChildCount; i++) Print(sb, dialog.Content.GetChildAt(i), 1, false);
            }
            var posted = ((NotificationManager)GetSystemService(Context.NotificationService)).Posted;
            lock (posted)
                foreach (var n in posted.Values)
                    sb.AppendLine($"Notification{Quote(n.Extras.GetString(Notification.ExtraTitle))}{Quote(n.Extras.GetString(Notification.ExtraText))}");
            return sb.ToString();
        }

        Type _shownWidget;

        /// <summary>The provider of the widget shown last, if any.</summary>
        public string ShownWidget => _shownWidget?.FullName;

        /// <summary>The widget of the provider: its views with their texts, images and visibility, and the rows its list adapters give.</summary>
        public string WidgetScreen(string providerClassName)
        {
            var type = AppType(providerClassName, typeof(Appwidget.AppWidgetProvider));
            var (id, root) = ShowWidget(type);
            var sb = new StringBuilder($"Widget {type.FullName}{(id == 0 ? "" : " #" + id)}\n");
            if (root == null) return sb.AppendLine("No views").ToString();
            _shownWidget = type;
            Print(sb, root, 0, true);
            return sb.ToString();
        }

        /// <summary>Taps the view of the widget shown last with that id name or text (ID[N]: the N-th of them); false if it has none.</summary>
        public bool TapWidget(string idOrText)
        {
            var (root, n) = (_shownWidget == null ? null : ShowWidget(_shownWidget).Root, 1);
            var m = Regex.Match(idOrText, @"^(.*)\[(\d+)\]$");
            if (m.Success) (idOrText, n) = (m.Groups[1].Value, int.Parse(m.Groups[2].Value));
            var found = new List<View>();
            if (root != null) Find(root, v => { if (Shown(v) && (IdName(v) == idOrText || string.Equals(TextOf(v), idOrText, StringComparison.OrdinalIgnoreCase))) found.Add(v); return false; });
            if (found.Count < n) return false;
            RunOnMain(() => Click(found[n - 1]));
            return true;
        }

        // Builds the widget's views on the main thread, as often as its lists say their data changed while they were drawn.
        (int Id, View Root) ShowWidget(Type type)
        {
            for (int round = 0; ; round++)
            {
                WaitIdle();
                var (id, root, changed) = Invoke(() => BuildWidget(type));
                WaitIdle();
                if (!changed() || round == 10) return (id, root);
            }
        }

        (int, View, Func<bool>) BuildWidget(Type type)
        {
            int id;
            Widget widget;
            RemoteViews views;
            lock (Widgets)
            {
                (id, widget) = Widgets.FirstOrDefault(w => w.Value.Provider == type);
                views = widget?.Views;
            }
            if (views == null) return (id, null, () => false);
            var root = views.Apply(Application, null);
            var adapters = new List<Adapter>();
            foreach (var call in views.Calls.Where(c => c.Method == nameof(RemoteViews.SetRemoteAdapter)))
            {
                var intent = (Intent)call.Value;
                if (!widget.Adapters.TryGetValue(call.ViewId, out var adapter) || !adapter.Intent.FilterEquals(intent))
                    widget.Adapters[call.ViewId] = adapter = new Adapter { Intent = intent };
                adapters.Add(adapter);
                if (adapter.Factory == null)
                {
                    adapter.Factory = ((RemoteViewsService)RunningService(intent.Component.Type)).OnGetViewFactory(intent);
                    adapter.Factory.OnCreate();
                }
                if (adapter.Changed)
                {
                    adapter.Changed = false;
                    // OnDataSetChanged here, and GetViewAt below, run on the main thread; on
                    // Android the widget host calls onDataSetChanged and getViewAt on a binder
                    // thread of the app, where slow work is allowed.
                    adapter.Factory.OnDataSetChanged();
                }
                var list = root.FindViewById(call.ViewId) as ViewGroup;
                var count = adapter.Factory.Count;
                // Every row the factory counts is built and added at once; a widget list on
                // Android asks only for the rows it has room to show.
                for (int i = 0; i < count && list != null; i++)
                    if ((adapter.Factory.GetViewAt(i) ?? adapter.Factory.LoadingView) is RemoteViews row)
                        list.AddView(row.Apply(Application, list));
                var empty = views.Calls.LastOrDefault(c => c.ViewId == call.ViewId && c.Method == nameof(RemoteViews.SetEmptyView));
                if (empty != null && root.FindViewById((int)empty.Value) is View emptyView)
                {
                    emptyView.Visibility = count == 0 ? ViewStates.Visible : ViewStates.Gone;
                    if (list != null) list.Visibility = count == 0 ? ViewStates.Gone : ViewStates.Visible;
                }
            }
            return (id, root, () => Invoke(() => adapters.Any(a => a.Changed) || widget.Views != views));
        }

        void Print(StringBuilder sb, View view, int depth, bool images)
        {
            sb.Append(' ', depth * 2).Append(Name(view.GetType()));
            if (IdName(view) is string id) sb.Append(" #").Append(id);
            sb.Append(Quote(TextOf(view)));
            if (images && view is ImageView { Drawable: { } drawable }) sb.Append(' ').Append(drawable);
            if (images && RemoteViews.TapOf(view) is string tap) sb.Append(" [tap: ").Append(tap).Append(']');
            if (view.Visibility == ViewStates.Gone) sb.Append(" [gone]");
            if (view.Visibility == ViewStates.Invisible) sb.Append(" [invisible]");
            if (view is CompoundButton { Checked: true }) sb.Append(" [checked]");
            if (!view.Enabled) sb.Append(" [disabled]");
            sb.AppendLine();
            if (view.Visibility != ViewStates.Gone && view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++) Print(sb, group.GetChildAt(i), depth + 1, images);
        }

        static string Name(Type type) => type.Name.Split('`')[0];

        static string Quote(string text) => string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\"";

        string IdName(View view) => view.Id == View.NoId ? null : Resources.Table.NameOf(view.Id);

        static string TextOf(View view) => view switch
        {
            TextView t => t.Text,
            WebView w when w.Content != null => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(
                Regex.Replace(w.Content, @"<(script|style)\b.*?</\1\s*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]*>", " ")), @"\s+", " ").Trim(),
            WebView w => w.Url,
            Toolbar t => t.Title,
            _ => null,
        };
    }
}
