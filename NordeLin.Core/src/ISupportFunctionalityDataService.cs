namespace NordeLin.Core
{
    /// <summary>
    /// The user's support access state.
    /// </summary>
    public interface ISupportFunctionalityDataService
    {
    }
}
