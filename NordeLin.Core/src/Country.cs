/*
 * An enum of five countries: UK, Germany, Ireland, Austria and France.
 */
namespace NordeLin.Core
{
    public enum Country
    {
        UK,
        Germany,
        Ireland,
        Austria,
        France
    }
}
