/*
 * Each start goes from OnStartCommand through HandleStart to ExecuteActionWithUserLoggedIn, which
 * subclasses override to add actions, taking over those the base answers false for. Refetch moves
 * the widget from the loading state to a message or to the content state. The content state puts
 * the rows into TRVService's static CurrentItems and notifies the list, so the list's factory
 * reads them in OnDataSetChanged; NotifyItemChanged edits that same shared list. Failures end in
 * HandleException, which drops cancellations.
 */
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using NordeLin.Core;
using QuasaDex.Resources.Core;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Fills a home-screen widget: started with an action, it shows the loading state, loads the
    /// data, and shows the list (rows from TRVService), or a message when there is nothing or the
    /// load failed. Taps on rows come back here as the list's fill-in intents. The service keeps
    /// running for the next start until Android stops it; work still running then is cancelled.
    /// </summary>
    public abstract class BaseWidgetUpdateService<TData, TItem, TSelf, TRVService> : Service
        where TSelf : BaseWidgetUpdateService<TData, TItem, TSelf, TRVService>, new()
        where TRVService : BaseWidgetRemoteViewsService<TItem>
    {
        /// <summary>
        /// The action names are compared in ExecuteActionWithUserLoggedIn; a subclass sends its own
        /// actions through PrepareActionIntent and StartWithAction.
        /// </summary>
        private const string RefetchAction = "Refetch";
        private const string HandleExceptionAction = "HandleException";
        private const string ExceptionCodeKey = "ExceptionCodeKey";

        /// <summary>
        /// Set in InitData, so it is null until OnCreate has run.
        /// </summary>
        private IExceptionReportingService _exceptionReportingService;

        public static void StartRefetch(Context context)
        {
            StartWithAction(context, RefetchAction, null);
        }

        /// <summary>
        /// The HandleException action takes any code, but only AppWidgetUtils.AuthExceptionCode
        /// (401) changes the widget, to the authorization message.
        /// </summary>
        public static void StartExceptionHandler(Context context, int code)
        {
            var extras = new Bundle();
            extras.PutInt(ExceptionCodeKey, code);
            StartWithAction(context, HandleExceptionAction, extras);
        }

        protected static void StartWithAction(Context context, string action, Bundle extras)
        {
            // StartService hands the intent to OnStartCommand, creating the service first if it is
            // not running.
            context.StartService(PrepareActionIntent(context, action, extras));
        }

        protected static Intent PrepareActionIntent(Context context, string action, Bundle extras)
        {
            return new Intent(context, typeof(TSelf)).SetAction(action).PutExtras(extras);
        }

        /// <summary>
        /// The widget update broadcast for every placed widget of this kind.
        /// </summary>
        protected static Intent PrepareRefetchIntent(Context context)
        {
            // A static method has no instance to ask, so a throwaway TSelf is built only to read
            // GetProviderType; this is why TSelf needs a parameterless constructor.
            var providerType = new TSelf().GetProviderType();
            var provider = new ComponentName(context, Java.Lang.Class.FromType(providerType));
            // The broadcast carries the ids of all placed widgets of the provider, so the provider
            // updates each of them.
            return new Intent(context, providerType)
                .SetAction(AppWidgetManager.ActionAppwidgetUpdate)
                .PutExtra(AppWidgetManager.ExtraAppwidgetIds, AppWidgetManager.GetInstance(context).GetAppWidgetIds(provider));
        }

        protected abstract Type GetProviderType();

        protected abstract int GetLayoutResId();

        protected abstract int GetTextViewMessageResId();

        protected abstract int GetProgressBarResId();

        protected abstract int GetListViewResId();

        protected abstract Task<TData> DoGetData(bool fromMemoryCache);

        protected abstract IList<TItem> GetListItemsFromData(TData data);

        protected abstract bool IsDataEmpty(TData data);

        protected abstract bool IsDataCached();

        protected abstract void UpdateHeader(RemoteViews widgetView);

        public override void OnCreate()
        {
            base.OnCreate();
            InitData();
        }

        protected virtual void InitData()
        {
            // Makes sure MvvmCross is set up, so that the Resolve below works when a widget starts
            // the service while no activity of the app has done so.
            MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext, GetType().Assembly);
            _exceptionReportingService = Mvx.Resolve<IExceptionReportingService>();
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            HandleStart(intent);
            // HandleStart runs on without being awaited; NotSticky keeps Android from restarting
            // the service with a null intent after killing it.
            return StartCommandResult.NotSticky;
        }

        private async void HandleStart(Intent intent)
        {
            try
            {
                await ExecuteActionWithUserLoggedIn(intent?.Action, intent?.Extras);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Runs this class's actions; true when the action was one of them.
        /// </summary>
        protected virtual async Task<bool> ExecuteActionWithUserLoggedIn(string action, Bundle extras)
        {
            if (action == RefetchAction)
            {
                try
                {
                    await Refetch();
                }
                catch (Exception ex)
                {
                    // Refetch has already shown the error message; this only reports the failure.
                    HandleException(ex);
                }
                return true;
            }
            if (action == HandleExceptionAction)
            {
                // GetInt gives 0 for a missing key and null extras give null, so neither matches
                // 401 and the widget is left as it was.
                if (extras?.GetInt(ExceptionCodeKey) == AppWidgetUtils.AuthExceptionCode)
                {
                    UpdateUIToMessageState(new UserCannotBeAuthorizedException().AlertMessage);
                }
                return true;
            }

            // False tells an overriding method that the action is its own to handle.
            return false;
        }

        /// <summary>
        /// Reports the failure without an alert, then lets the caller undo what it showed.
        /// </summary>
        protected virtual void HandleException(Exception ex, Action<Exception> exceptionHandler = null)
        {
            if (ex is OperationCanceledException)
            {
                return;
            }

            _exceptionReportingService.ReportException(ex, false);
            exceptionHandler?.Invoke(ex);
        }

        /// <summary>
        /// Loads the data from the backend; a failure shows the error message and is thrown on.
        /// </summary>
        protected async Task Refetch()
        {
            UpdateUIToLoadingState();
            TData data;
            try
            {
                data = await DoGetData(false);
            }
            catch (Exception ex) when (!(ex is OperationCanceledException))
            {
                // A cancellation skips this and leaves the loading state showing; any other
                // failure shows the error text and still reaches HandleException through the
                // rethrow.
                UpdateUIToMessageState(NMResources.GetString("widget_message_error"));
                throw;
            }

            // The subclass decides what counts as empty; an empty load shows a message instead of
            // an empty list.
            if (IsDataEmpty(data))
            {
                UpdateUIToMessageState(NMResources.GetString("widget_message_empty"));
            }
            else
            {
                UpdateUIToContentState(data);
            }
        }

        /// <summary>
        /// The task starts only after the refetch, as it reads the cached data.
        /// </summary>
        protected async Task RefetchIfNeededThenExecuteTask(Func<Task> task)
        {
            if (!IsDataCached())
            {
                // Refetch throws when the load fails, so the task does not run without data.
                await Refetch();
            }

            await task();
        }

        /// <summary>
        /// Redraws the row of the item with the item's values.
        /// </summary>
        protected void NotifyItemChanged(TItem item, bool forceRefreshImage)
        {
            var items = BaseWidgetRemoteViewsService<TItem>.CurrentItems;
            // IndexOf uses TItem's equality, by reference unless TItem defines Equals, so the item
            // passed in must equal the stored one; an item not in the list changes nothing.
            var index = items.IndexOf(item);
            if (index < 0)
            {
                return;
            }

            items[index] = item;
            if (forceRefreshImage)
            {
                // The factory turns these into forced downloads on its next OnDataSetChanged and
                // then empties the set.
                BaseWidgetRemoteViewsService<TItem>.ItemsWithImageToRefresh.Add(item);
            }
            NotifyListChanged();
        }

        protected void UpdateUIToContentState(TData data)
        {
            // A new list, which NotifyItemChanged later edits in place; the factory takes it in
            // OnDataSetChanged.
            BaseWidgetRemoteViewsService<TItem>.CurrentItems = new List<TItem>(GetListItemsFromData(data));

            var widgetView = CreateWidgetView(ViewStates.Gone, null, ViewStates.Visible);
            widgetView.SetRemoteAdapter(GetListViewResId(), new Intent(this, typeof(TRVService)));
            // Row taps merge their fill-in intents into this template aimed at TSelf, so they
            // arrive in OnStartCommand; UpdateCurrent replaces the extras of an earlier
            // PendingIntent with the same request code, and Mutable lets the fill-in be merged.
            widgetView.SetPendingIntentTemplate(GetListViewResId(),
                PendingIntent.GetService(this, GenerateRequestCode(GetListViewResId()), new Intent(this, typeof(TSelf)), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable));
            UpdateWidget(widgetView);
            // The adapter may already be bound, so the list is told to read CurrentItems again.
            NotifyListChanged();
        }

        protected int GenerateRequestCode(int viewId)
        {
            return viewId;
        }

        private void UpdateUIToLoadingState()
        {
            UpdateWidget(CreateWidgetView(ViewStates.Visible, null, ViewStates.Gone));
        }

        private void UpdateUIToMessageState(string message)
        {
            UpdateWidget(CreateWidgetView(ViewStates.Gone, message, ViewStates.Gone));
        }

        /// <summary>
        /// Every state builds the whole widget view anew, header included, so nothing of the state
        /// before it remains.
        /// </summary>
        private RemoteViews CreateWidgetView(ViewStates progressBarVisibility, string message, ViewStates listVisibility)
        {
            var widgetView = new RemoteViews(PackageName, GetLayoutResId());
            widgetView.SetViewVisibility(GetProgressBarResId(), progressBarVisibility);
            // A null message hides the text view, as the loading and content states pass.
            widgetView.SetViewVisibility(GetTextViewMessageResId(), message == null ? ViewStates.Gone : ViewStates.Visible);
            widgetView.SetTextViewText(GetTextViewMessageResId(), message);
            widgetView.SetViewVisibility(GetListViewResId(), listVisibility);
            UpdateHeader(widgetView);
            return widgetView;
        }

        private ComponentName ProviderName => new ComponentName(this, Java.Lang.Class.FromType(GetProviderType()));

        private void UpdateWidget(RemoteViews widgetView)
        {
            AppWidgetManager.GetInstance(this).UpdateAppWidget(ProviderName, widgetView);
        }

        private void NotifyListChanged()
        {
            var appWidgetManager = AppWidgetManager.GetInstance(this);
            appWidgetManager.NotifyAppWidgetViewDataChanged(appWidgetManager.GetAppWidgetIds(ProviderName), GetListViewResId());
        }
    }
}
