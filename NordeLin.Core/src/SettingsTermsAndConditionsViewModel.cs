namespace NordeLin.Core
{
    /// <summary>
    /// The terms and conditions screen, in the language and mode its caller asks for.
    /// </summary>
    public class SettingsTermsAndConditionsViewModel : AbstractTermsAndConditionsViewModel
    {
        public void Init(string languageId, bool hideAcceptAndDeclineButtons = false, bool shouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition = false, bool shouldShowTermsAndConditionsChangesOnly = false)
        {
            LanguageId = languageId;
            HideAcceptAndDeclineButtons = hideAcceptAndDeclineButtons;
            ShouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition = shouldCloseViewModelAfterAcceptingOrDecliningTermsAndCondition;
            ShouldShowTermsAndConditionsChangesOnly = shouldShowTermsAndConditionsChangesOnly;
        }
    }
}
