using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Fetches terms and conditions from the backend.
    /// </summary>
    public interface ITermsAndConditionsBackendService
    {
        Task<TermsAndConditions> GetTermsAndConditions(string languageId, string deviceType);
        Task<TermsAndConditions> GetTermsAndConditionsWithChanges(TermsAndConditions termsAndConditions);
    }
}
