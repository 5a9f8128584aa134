namespace NordeLin.Core
{
    /// <summary>
    /// The mobile network's country.
    /// </summary>
    public interface ICarrierInfoService
    {
    }
}
