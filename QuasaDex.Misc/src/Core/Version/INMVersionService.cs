/*
 * A version service contract and its implementation, both without members.
 */
namespace QuasaDex.Misc.Core.Version
{
    public interface INMVersionService
    {
    }

    public class NMVersionService : INMVersionService
    {
    }
}
