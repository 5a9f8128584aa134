namespace NordeLin.Core
{
    /// <summary>
    /// The terms and conditions screen.
    /// </summary>
    public class SettingsTermsAndConditionsViewModel : AbstractTermsAndConditionsViewModel
    {
    }
}
