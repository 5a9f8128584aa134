namespace NordeLin.Core
{
    /// <summary>
    /// Keeps the user's authorization state.
    /// </summary>
    public interface IEnsureAuthorizationService
    {
        void TermsAndConditionsAccepted(bool accepted);
    }
}
