using System;
using Belrevex.Mediaplayer.Sdk;
using NordeLin.Library.Core;
using NordeLin.Core;
using System.Collections.Generic;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Android Player Configuration Service.
    /// </summary>
    public class PlayerConfigurationService : IPlayerConfigurationService
    {
        #region Constants
        /// <summary>
        /// Decoding type values understood by MediaPlayerConfig; only the hardware value is used
        /// below.
        /// </summary>
        private const int MediaPlayerDecodingTypeSoftware = 0;
        private const int MediaPlayerDecodingTypeHardware = 1;

        private const int MediaPlayerConnectionNetworkProtocolRtspOverHttps = 0x00000003;

        /// <summary>
        /// Pan-and-zoom aspect ratio mode, passed to AspectRatioMode.
        /// </summary>
        private const int MediaPlayerAspectRatioModePanAndZoom = 0x00000005;

        #endregion Constants

        /// <summary>
        /// Supplies the allowed cipher suites and the trusted root CA certificates for the TLS
        /// setup.
        /// </summary>
        readonly IConfigurationService _configurationService;
        readonly IMediaPlayerBufferingStrategy _mediaPlayerBufferingStrategy;

        public PlayerConfigurationService(IConfigurationService configurationService, IMediaPlayerBufferingStrategy mediaPlayerBufferingStrategy)
        {
            _configurationService = configurationService;
            _mediaPlayerBufferingStrategy = mediaPlayerBufferingStrategy;
        }

        /// <summary>
        /// Builds a fresh config each call; mediaPlayer, route, bufferingTime and version are
        /// accepted but not read here.
        /// </summary>
        public MediaPlayerConfig ConfigurePlayer(SmartBufferMediaplayer mediaPlayer, Uri videoUrlWithCredentials, CameraRoute route, int bufferingTime, Core.Camera.HWVersion version)
        {
            MediaPlayerConfig mediaPlayerConfig = new MediaPlayerConfig
            {
                // requested player must use hardware video decoder
                // actual player may change selection to software decoder, if hardware can not be used
                DecodingType = MediaPlayerDecodingTypeHardware,

                // number of CPU cores to be used for encoding and decoding
                // 0 means automatic, based on API4.2 implementation
                NumberOfCPUCores = 0,

                // connection url
                ConnectionUrl = videoUrlWithCredentials.AbsoluteUri,

                // Set rtsps:// as default
                ConnectionNetworkProtocol = MediaPlayerConnectionNetworkProtocolRtspOverHttps,

                // data receive timeout (value is 30 seconds)
                DataReceiveTimeout = 30000,

                AspectRatioMode = MediaPlayerAspectRatioModePanAndZoom,

                // AV sync is enabled
                SynchroEnable = 1,

                // AV sync does not drop video frames
                SynchroNeedDropVideoFrames = 1,

                // detection time in milliseconds
                ConnectionDetectionTime = 1000,

                // bufferingType value one of :
                // 0, 1 , 2
                // - (MPE_BUFFERING_TYPE_LATENCY==0)
                // - (MPE_BUFFERING_TYPE_MIXED == 1)
                // - (MPE_BUFFERING_TYPE_BANDWIDTH  == 2 )
                ConnectionBufferingType = 0,

                ConnectionBufferingTime = 500,

                // TLS v1.2, used as default
                SSLTLSVersion = 12,

                //Get allowed cipher suites from configuration
                SSLTLSCipherSiutes = _configurationService.AllowedSSLCipherSuites,

                //Set session cache size
                SSLSessionCacheSize = 10

            };            
            //Trusted Root Certificates for verification
            IList<string> certs = _configurationService.TrustedRootCACertificates;
            // Root certificates are joined with newlines into one PEM buffer; an empty list yields
            // an empty buffer.
            string pemBuffer = String.Join("\n", certs);
            mediaPlayerConfig.SSLPEMBuffer = pemBuffer;
            return mediaPlayerConfig;
        }
    }
}
