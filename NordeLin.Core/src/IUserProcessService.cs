using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// The user's registration with the backend.
    /// </summary>
    public interface IUserProcessService
    {
        Task<UserRegistrationCheckResult> CheckRegistration();
        Task AcceptTermsAndConditions(string termsAndConditionsIdentifier);
    }
}
