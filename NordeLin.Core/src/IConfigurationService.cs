/*
 * Read-only settings the app ships with: the backend address, debug logging switches and tags,
 * commissioning options, allowed TLS cipher suites and root certificates, and the discovery
 * address and ports.
 */
using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The settings the app is shipped with.
    /// </summary>
    public interface IConfigurationService
    {
        string BackendUrl { get; }
        bool EnableDebugLogging { get; }
        IList<string> EnabledLogTags { get; }
        bool UseDebugLogDuringCommissioning { get; }
        bool UseResponseChallengeForComissioning { get; }
        string AllowedSSLCipherSuites { get; }
        IList<string> TrustedRootCACertificates { get; }
        string DiscoveryAddress { get; }
        int DiscoveryPort { get; }
        int CameraHttpsPort { get; }
    }
}
