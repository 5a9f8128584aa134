namespace NordeLin.Core
{
    /// <summary>
    /// A view model that asks for access to the local network and is told the outcome.
    /// </summary>
    public interface ILocalNetworkResult
    {
    }
}
