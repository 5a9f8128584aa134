/*
 * Tests how the app verifies TLS peers. The resolved socket factory must connect to the camera by
 * the name its certificate carries and throw AuthenticationException when the camera is reached by
 * IP. NMHostNameVerifier must match host names against a certificate's subject CN and its DNS
 * alternative names, wildcards included.
 */
using System;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using MvvmCross.Platform;
using NordeLin.UI.Droid;
using QuasaDex.Misc.Shared.Certificates;
using Xunit;

namespace NordeLin.Tests
{
    public class SslSocketFactoryTests
    {
        [Fact]
        public void TheSocketFactoryConnectsToTheCameraByTheNameInItsCertificateAndRefusesAnother()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var factory = Mvx.Resolve<ISslSocketFactory>();

                var socket = factory.CreateSocket("localhost", app.Camera.HttpsPort);
                Assert.True(socket.IsConnected);
                socket.Close();

                Assert.Throws<AuthenticationException>(() => factory.CreateSocket("127.0.0.1", app.Camera.HttpsPort));
            }
        }

        [Theory]
        [InlineData("api.ixdalin.test", true)]
        [InlineData("eu.media.ixdalin.test", true)]
        [InlineData("backend", true)]
        [InlineData("a.eu.media.ixdalin.test", false)]
        [InlineData("web.ixdalin.test", false)]
        public void TheHostNameRuleReadsTheSubjectAndTheAlternativeNamesOfACertificate(string hostname, bool matches)
        {
            using (var key = ECDsa.Create())
            {
                // Self-signed for one day, with CN backend and two SAN names. The wildcard covers
                // exactly one label, so eu.media matches, a.eu.media does not, and
                // web.ixdalin.test matches no name.
                var request = new CertificateRequest("CN=backend", key, HashAlgorithmName.SHA256);
                var names = new SubjectAlternativeNameBuilder();
                names.AddDnsName("api.ixdalin.test");
                names.AddDnsName("*.media.ixdalin.test");
                request.CertificateExtensions.Add(names.Build());
                using (var certificate = request.CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(1)))
                {
                    Assert.Equal(matches, new NMHostNameVerifier().MatchHostnameToCertificate(hostname, certificate));
                }
            }
        }
    }
}
