using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// The terms and conditions for this device, and whether the user accepted the latest.
    /// </summary>
    public interface ITermsAndConditionsProcessService
    {
        Task<bool> HasUserAcceptedLatestTermsAndConditions();
        Task<TermsAndConditions> GetLatestTermsAndConditions(string languageId);
        Task<TermsAndConditions> GetLatestTermsAndConditionsWithChanges(TermsAndConditions termsAndConditions);
    }
}
