namespace NordeLin.Core
{
    /// <summary>
    /// What a camera reports about itself in its reply to the discovery broadcast.
    /// </summary>
    public class CameraHardwareInfo
    {
        /// <summary>
        /// The camera's DHCP client state, as the number in its reply.
        /// </summary>
        public enum CameraDhcpState
        {
            Unavailable = 0,
            Bound = 1
        }

        public CameraHardwareInfo(string ipAddress, string macAddress, string scanId, string challengeRandom, string challengeResponse, CameraDhcpState dhcpState)
        {
            IpAddress = ipAddress;
            MacAddress = macAddress;
            ScanId = scanId;
            ChallengeRandom = challengeRandom;
            ChallengeResponse = challengeResponse;
            DhcpState = dhcpState;
        }

        public string IpAddress { get; }
        public string MacAddress { get; }
        public string ScanId { get; }
        public string ChallengeRandom { get; }
        public string ChallengeResponse { get; }
        public CameraDhcpState DhcpState { get; }
    }
}
