/*
 * Declares a service contract with no members of its own.
 */
namespace QuasaDex.Misc.Core.Certificates
{
    public interface INMHostNameVerifier
    {
    }
}
