/*
 * Wraps a single settable ProtocolSupportState value.
 */
using NordeLin.Core.Enums;

namespace NordeLin.Core
{
    public class ProtocolSupport
    {
        public ProtocolSupportState State { get; set; }

        public ProtocolSupport()
        {
        }
    }
}
