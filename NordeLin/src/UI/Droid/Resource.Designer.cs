#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("NordeLin.UI.Droid.Resource", IsApplication = true)]

namespace NordeLin.UI.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource
	{
		static Resource()
		{
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Attribute
		{
			public const int progress = 2130968576;
			public const int shape_color = 2130968577;
			public const int shape_length = 2130968578;
			public const int shape_stroke = 2130968579;
			public const int shape_type = 2130968580;
		}

		public partial class Id
		{
			public const int ControlSettingsToolbar = 2131361792;
			public const int webView = 2131361793;
			public const int helpEntriesListView = 2131362560;
			public const int qrCodeImageView = 2131362561;
			public const int helpHeader = 2131362562;
			public const int widgetListView = 2131362304;
			public const int widgetMessageTextView = 2131362305;
			public const int widgetProgressBar = 2131362306;
			public const int widgetIconImageView = 2131362307;
			public const int widgetTitleTextView = 2131362308;
			public const int widgetCamerasNumberTextView = 2131362309;
			public const int widgetRefetchButtonView = 2131362310;
			public const int widgetOpenDetailArea = 2131362311;
			public const int widgetImageView = 2131362312;
			public const int widgetOnOffImageView = 2131362313;
			public const int widgetNotificationOnOffImageView = 2131362314;
			public const int widgetEmptyArea = 2131362315;
			public const int widgetEmptyTitleTextView = 2131362316;
			public const int widget_event_list_lv_events = 2131362317;
			public const int widget_event_list_tv_message = 2131362318;
			public const int widget_event_list_pb_loading_all_events = 2131362319;
			public const int widget_event_list_tv_title = 2131362320;
			public const int widget_event_list_tv_event_count = 2131362321;
			public const int widget_event_list_iv_icon = 2131362322;
			public const int widget_event_list_ic_refresh = 2131362323;
			public const int widget_event_list_pb_event_snapshot_loading = 2131362324;
			public const int widget_event_list_item_lo_parent = 2131362325;
			public const int widget_event_list_item_tv_event_count = 2131362326;
			public const int widget_event_list_item_iv_event = 2131362327;
			public const int widget_event_list_item_iv_shared = 2131362328;
			public const int widget_event_list_item_tv_camera_title = 2131362329;
			public const int widget_event_list_item_tv_time = 2131362330;
			public const int widget_event_list_item_tv_message = 2131362331;
			public const int widget_event_list_item_iv_snapshot = 2131362332;
			public const int widget_event_list_item_tv_message_snippet = 2131362333;
		}

		public partial class Layout
		{
			public const int CameraBlinkingCodesErrorDetailHelpView = 2131427328;
			public const int CameraListItem = 2131427329;
			public const int CameraListView = 2131427330;
			public const int CommissioningAnimationCameraReadyView = 2131427331;
			public const int SettingsTermsAndConditionsView = 2131427332;
			public const int SplashView = 2131427333;
			public const int CameraHelpView = 2131428096;
			public const int WebViewView = 2131428097;
			public const int WifiDetailQRCodeView = 2131428098;
			public const int AddingCameraSelectionView = 2131428099;
			public const int WifiDetailErrorItem = 2131428101;
			public const int WidgetCameraList = 2131427840;
			public const int WidgetCameraListRow = 2131427841;
			public const int WidgetCameraListLoading = 2131427842;
			public const int widget_event_list = 2131427843;
			public const int widget_event_list_item = 2131427844;
			public const int widget_event_list_item_loading = 2131427845;
			public const int CameraDetailView = 2131427846;
			public const int EventDetailView = 2131427847;
		}

		public partial class Drawable
		{
			public const int ic_lights_on_device = 2131231232;
			public const int ic_lights_off_device = 2131231233;
			public const int ic_device_on = 2131231234;
			public const int ic_device_off = 2131231235;
			public const int ic_notification_on = 2131231236;
			public const int ic_notification_off = 2131231237;
			public const int snapshot_placeholder_error = 2131231238;
			public const int event_list_motion = 2131231239;
			public const int event_list_ai = 2131231240;
			public const int event_list_sound = 2131231241;
			public const int widget_event_list_status_disarmed = 2131231242;
			public const int widget_event_list_status_alarm_off = 2131231243;
			public const int widget_event_list_night_mode_on = 2131231244;
			public const int widget_event_list_status_all_clear = 2131231245;
			public const int widget_event_list_night_mode_off = 2131231246;
		}

		public partial class Dimension
		{
			public const int widget_image_width = 2131165696;
			public const int widget_image_height = 2131165697;
			public const int widget_event_list_image_width = 2131165698;
			public const int widget_event_list_image_height = 2131165699;
		}

		public partial class Xml
		{
			public const int widget_camera_list_provider = 2132017664;
			public const int widget_event_list_provider = 2132017665;
		}

		public partial class Styleable
		{
			public static int[] GoalProgressBar = new int[] { Attribute.progress, Attribute.shape_length, Attribute.shape_color, Attribute.shape_stroke, Attribute.shape_type };
			public const int GoalProgressBar_progress = 0;
			public const int GoalProgressBar_shape_length = 1;
			public const int GoalProgressBar_shape_color = 2;
			public const int GoalProgressBar_shape_stroke = 3;
			public const int GoalProgressBar_shape_type = 4;
		}
	}
}
#pragma warning restore 1591
