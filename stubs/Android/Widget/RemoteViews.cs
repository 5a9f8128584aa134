// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    /// <summary>Keeps each call (a public list); Apply builds the layout and replays them onto it, clicks included.</summary>
    public partial class RemoteViews : Java.Lang.Object, IParcelable
    {
        public sealed partial record Call(int ViewId, string Method, object Value);

        static readonly ConditionalWeakTable<View, PendingIntent> Templates = new ConditionalWeakTable<View, PendingIntent>();
        static readonly ConditionalWeakTable<View, string> Taps = new ConditionalWeakTable<View, string>();
        readonly List<Call> _calls = new List<Call>();

        /// <summary>
        /// The package name is ignored here; Android uses it to find the package whose resources
        /// hold the layout.
        /// </summary>
        public RemoteViews(string packageName, int layoutId) { LayoutId = layoutId; }

        public int LayoutId { get; }
        /// <summary>
        /// Android gives no access to the recorded actions; this list exposes them.
        /// </summary>
        public IReadOnlyList<Call> Calls => _calls;

        void Keep(int viewId, string method, object value) => _calls.Add(new Call(viewId, method, value));

        public void SetTextViewText(int viewId, string text) => Keep(viewId, nameof(SetTextViewText), text);
        public void SetImageViewResource(int viewId, int srcId) => Keep(viewId, nameof(SetImageViewResource), srcId);
        public void SetImageViewBitmap(int viewId, Bitmap bitmap) => Keep(viewId, nameof(SetImageViewBitmap), bitmap);
        public void SetViewVisibility(int viewId, ViewStates visibility) => Keep(viewId, nameof(SetViewVisibility), visibility);
        public void SetOnClickPendingIntent(int viewId, PendingIntent pendingIntent) => Keep(viewId, nameof(SetOnClickPendingIntent), pendingIntent);
        public void SetOnClickFillInIntent(int viewId, Intent fillInIntent) => Keep(viewId, nameof(SetOnClickFillInIntent), fillInIntent);
        public void SetRemoteAdapter(int viewId, Intent intent) => Keep(viewId, nameof(SetRemoteAdapter), intent);
        public void SetEmptyView(int viewId, int emptyViewId) => Keep(viewId, nameof(SetEmptyView), emptyViewId);
        public void SetPendingIntentTemplate(int viewId, PendingIntent pendingIntentTemplate) => Keep(viewId, nameof(SetPendingIntentTemplate), pendingIntentTemplate);

        public View Apply(Context context, ViewGroup parent)
        {
            var root = LayoutInflater.From(context).Inflate(LayoutId, parent, false);
            // Only the text, image, visibility, template and click calls are replayed;
            // SetRemoteAdapter and SetEmptyView are kept but do nothing here, while Android's
            // Apply also binds the collection and its empty view.
            foreach (var c in _calls)
            {
                var view = root.FindViewById(c.ViewId);
                switch (c.Method)
                {
                    case nameof(SetTextViewText): ((TextView)view).Text = (string)c.Value; break;
                    case nameof(SetImageViewResource): ((ImageView)view).SetImageResource((int)c.Value); break;
                    case nameof(SetImageViewBitmap): ((ImageView)view).SetImageBitmap((Bitmap)c.Value); break;
                    case nameof(SetViewVisibility): view.Visibility = (ViewStates)c.Value; break;
                    case nameof(SetPendingIntentTemplate): Templates.AddOrUpdate(view, (PendingIntent)c.Value); break;
                    case nameof(SetOnClickPendingIntent):
                        view.Click += (s, e) => ((PendingIntent)c.Value).Send();
                        Taps.AddOrUpdate(view, ((PendingIntent)c.Value).Intent.Component?.ClassName.Split('.')[^1] ?? ((PendingIntent)c.Value).Intent.Action);
                        break;
                    case nameof(SetOnClickFillInIntent):
                        view.Click += (s, e) => FillIn(view, (Intent)c.Value);
                        var extras = ((Intent)c.Value).Extras;
                        Taps.AddOrUpdate(view, ((Intent)c.Value).Action + (extras == null ? "" : " " + string.Join(" ", extras.KeySet().OrderBy(k => k).Select(k => k + "=" + extras.Values[k]))));
                        break;
                }
            }
            return root;
        }

        /// <summary>What a tap on the view sends, if it came from a RemoteViews.</summary>
        internal static string TapOf(View view) => Taps.TryGetValue(view, out var tap) ? tap : null;

        // A row's view sends the template its list holds, filled in with the row's intent.
        static void FillIn(View view, Intent fillInIntent)
        {
            for (var v = view.Parent as View; v != null; v = v.Parent as View)
                if (Templates.TryGetValue(v, out var template))
                {
                    template.Send(view.Context, 0, fillInIntent);
                    return;
                }
        }
    }
}

namespace Android.Widget
{
    public abstract partial class RemoteViewsService : App.Service
    {
        public abstract IRemoteViewsFactory OnGetViewFactory(Intent intent);

        public partial interface IRemoteViewsFactory : IJavaObject
        {
            /// <summary>
            /// Android's factory also has OnDestroy, ViewTypeCount, GetItemId and HasStableIds,
            /// which this interface leaves out.
            /// </summary>
            int Count { get; }
            RemoteViews LoadingView { get; }
            RemoteViews GetViewAt(int position);
            void OnCreate();
            void OnDataSetChanged();
        }
    }
}
