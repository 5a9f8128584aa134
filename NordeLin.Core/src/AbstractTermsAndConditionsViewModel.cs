/*
 * Drives a terms-and-conditions screen. Start may show an info alert and then loads the terms into
 * Terms, either the full text or a changes-only version. The accept and decline commands publish a
 * TermsAndConditionAddMessage carrying true or false. When
 * ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition is set, both commands then only
 * close the screen. Otherwise accepting records the acceptance with the server and opens the
 * camera list, and a confirmed decline clears the user's data and returns to the splash screen.
 * The flags and LanguageId must be set before Start, because Start and the loading step read them.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Resources.Core;
namespace NordeLin.Core
{
    /// <summary>
    /// This is a base ViewModel which is required to later implement the corresponding Views on iOS/Android.
    /// Please read the Xamarn+MvvmCross documentation for more information on the purpose of ViewModels/Views.
    /// This instance only contains logic we want to share between our iOS/Android implementations.
    /// </summary>
    public abstract  class AbstractTermsAndConditionsViewModel : RALRAREXViewModel
    {
        #region instance variables
        /// <summary>
        /// Each service is resolved once in the constructor from the MvvmCross IoC container, so
        /// every one of these interfaces must be registered before the view model is built.
        /// </summary>
        private readonly ITermsAndConditionsProcessService _termsAndConditionsProcessService;
        private readonly IUserProcessService _userProcessService;
        private readonly IEnsureAuthorizationService _ensureAuthorizationService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly INMAlertService _alertService;
        private readonly IMvxMessenger _mvxMessenger;

        /// <summary>
        /// Passed unchanged to GetLatestTermsAndConditions, so it must be set before Start runs the
        /// fetch.
        /// </summary>
        private string _languageId;
        private bool _hideAcceptAndDeclineButtons;
        private bool _shouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition;
        private bool _shouldShowTermsAndConditionsChangesOnly;
        private bool _isLoading;
        private TermsAndConditions _terms;
        #endregion

        /// <summary>
        /// Constructor resolves its needed services
        /// </summary>
        public AbstractTermsAndConditionsViewModel() {
            _termsAndConditionsProcessService = Mvx.Resolve<ITermsAndConditionsProcessService>();
            _userProcessService = Mvx.Resolve<IUserProcessService>();
            _ensureAuthorizationService = Mvx.Resolve<IEnsureAuthorizationService>();
            _exceptionReportingService = Mvx.Resolve<IExceptionReportingService>();
            _alertService = Mvx.Resolve<QuasaDex.Misc.Core.Alerts.INMAlertService>();
            _mvxMessenger = Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>();
        }

        /// <summary>
        /// Called when the view is shown.
        /// </summary>
        public override async void Start() {
            base.Start();
            // The info alert appears only when the buttons are visible and the screen is not in
            // close-after mode. For example, with both flags false the alert is shown, and with
            // either flag true it is skipped.
            if (!_hideAcceptAndDeclineButtons && !ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition) {
                _alertService.ShowInfoAlert(NMResources.GetString("TermsAndConditionsAcceptTermsAlertTitle"), NMResources.GetString("TermsAndConditionsAcceptTermsAlertMessage"), NMResources.GetString("TermsAndConditionsAcceptTermsAlertConfirm"));
            }
            // Loading runs after the alert call in every case, so the terms are fetched whether or
            // not the alert was shown.
            await GetCurrentTermsAndConditions();
        }

        #region properties
        public string Title {
            get { return NMResources.GetString("TermsAndConditionsTitle"); }
        }

        public bool IsLoading {
            get { return _isLoading; }
            set {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public TermsAndConditions Terms
        {
            get { return _terms; }
            // The setter raises two notifications because TermsAndConditionsText is derived from
            // Terms. Without the second one, a view bound to the text would not refresh when new
            // terms arrive.
            private set
            {
                _terms = value;
                RaisePropertyChanged(() => Terms);
                RaisePropertyChanged(() => TermsAndConditionsText);

            }
        }

        public string TermsAndConditionsText
        {
            get
            {
                // Before loading finishes, or after a failed load, Terms is null and the view
                // shows an empty string.
                if (Terms != null)
                    return Terms.Text;
                return string.Empty;
            }
        }

        public string AcceptButtonTitle { get { return NMResources.GetString("imprintaccept"); } }
        public string DeclineButtonTitle { get { return NMResources.GetString("reject_terms_and_conditions_button"); } }
        public bool HideAcceptAndDeclineButtons
        {
            get { return _hideAcceptAndDeclineButtons; }
            set
            {
                _hideAcceptAndDeclineButtons = value;
                RaisePropertyChanged(() => HideAcceptAndDeclineButtons);
            }
        }
        public string LanguageId
        {
            get { return _languageId; }
            set
            {
                _languageId = value;
                RaisePropertyChanged(() => LanguageId);
            }
        }
        public bool ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition
        {
            get { return _shouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition; }
            set
            {
                _shouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition = value;
                RaisePropertyChanged(() => ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition);
            }
        }
        public bool ShouldShowTermsAndConditionsChangesOnly
        {
            get { return _shouldShowTermsAndConditionsChangesOnly; }
            set
            {
                _shouldShowTermsAndConditionsChangesOnly = value;
                RaisePropertyChanged(() => ShouldShowTermsAndConditionsChangesOnly);
            }
        }
        #endregion

        #region commands
        public IMvxCommand AcceptCommand
        {
            get
            {
                // The request method reports its own exceptions, so a failed accept does not
                // escape the command.
                return new MvxCommand(async () =>
                {
                    await SendUpdateAcceptUserTermsRequest();
                });
            }
        }

        public IMvxCommand CloseCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }

        public IMvxCommand DeclineCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The decline message is published once the user has declined: at once here,
                    // after the confirmation below.
                    if (ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition)
                    {
                        // In close-after mode a decline needs no confirmation. Only the message is
                        // sent and the screen closes, with no change to authorization state and no
                        // data cleanup.
                        _mvxMessenger.Publish(new TermsAndConditionAddMessage(this, false));
                        Close(this);
                    }
                    else
                    {
                        var title = NMResources.GetString("reject_terms_and_conditions_dialog_title");
                        var message = NMResources.GetString("reject_terms_and_conditions_dialog_text_with_changes");
                        var confirmButtonText = NMResources.GetString("reject_terms_and_conditions_dialog_btn_confirm");
                        var cancelButtonText = NMResources.GetString("reject_terms_and_conditions_dialog_btn_decline");
                        // Cancelling the dialog leaves everything untouched, and the screen stays
                        // open.
                        Action cancelAction = () =>
                        {
                            // do nothing here
                        };
                        // On confirmation these steps run in order: publish the decline, mark the
                        // terms as not accepted, close this screen, clear all current user data,
                        // then show the splash screen as a new root.
                        Action confirmAction = () =>
                        {
                            _mvxMessenger.Publish(new TermsAndConditionAddMessage(this, false));
                            _ensureAuthorizationService.TermsAndConditionsAccepted(false);
                            Close(this);
                            Mvx.Resolve<ICleanupService>().ClearCurrentUserData(CleanupMode.All);
                            ShowViewModel<SplashViewModel>(null, NMPresentation.ForceRootAndAnimation(true));
                        };
                        _alertService.ShowConfirmationAlert(title, message, confirmButtonText, cancelButtonText, cancelAction, confirmAction);
                    }
                });
            }
        }
        #endregion

        #region private functions
        /// <summary>
        /// Fetch current terms and conditions from api
        /// </summary>
        private async Task GetCurrentTermsAndConditions() {
            try
            {
                // The flag is set inside the try so that the finally block always clears it,
                // including when either fetch throws.
                IsLoading = true;
                var terms = await _termsAndConditionsProcessService.GetLatestTermsAndConditions(_languageId);
                if (ShouldShowTermsAndConditionsChangesOnly)
                {
                    // The changes-only request takes the full latest terms fetched above as its
                    // input, so both calls are needed in this mode.
                    var termsWithOnlyChanges = await _termsAndConditionsProcessService.GetLatestTermsAndConditionsWithChanges(terms);
                    Terms = termsWithOnlyChanges;
                }
                else
                {
                    Terms = terms;
                }
            }
            catch (Exception ex)
            {
                // A failure is reported but not rethrown, so Terms keeps whatever value it had
                // before.
                _exceptionReportingService.ReportException(ex);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private async Task SendUpdateAcceptUserTermsRequest() {
            try
            {
                // The acceptance message is published first in both branches, before the screen
                // closes or the server is called.
                _mvxMessenger.Publish(new TermsAndConditionAddMessage(this, true));
                if (ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition)
                {
                    Close(this);
                }
                else
                {
                    // The server call uses the Identifier of the loaded Terms. If it throws, the
                    // authorization update and the navigation are skipped, and the exception goes
                    // to the catch below.
                    await _userProcessService.AcceptTermsAndConditions(Terms.Identifier);
                    _ensureAuthorizationService.TermsAndConditionsAccepted(true);
                    // Navigation to the camera list happens only on the full flow, after the
                    // acceptance has been stored and the authorization state updated.
                    ShowViewModel<CameraListViewModel>();
                }

            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex);
            }
        }
    #endregion
    }
}
