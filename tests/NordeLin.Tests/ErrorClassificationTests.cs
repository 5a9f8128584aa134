/*
 * Checks how failed HTTP calls are classified. A backend 404 through the REST service becomes a
 * localized GeneralHttpRequestException whose status can be read back. A 401 response maps to a
 * sign-in error. A status is also read from the message of an HttpRequestException, but not from
 * other exception types.
 */
using System;
using System.Net;
using System.Net.Http;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class ErrorClassificationTests
    {
        [Fact]
        public void AFailedBackendRequestBecomesALocalizedHttpError()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var url = new Uri(app.BackendUrl + "nothing");

                var request = Mvx.Resolve<IRestService>().GetParsedResponseAsync<Features>(url, true);

                // Wait wraps the failure in an AggregateException, and TryGetStatusCode still
                // finds the 404 inside it.
                var failure = Assert.Throws<AggregateException>(() => request.Wait());
                Assert.True(failure.TryGetStatusCode(out var status));
                Assert.Equal(HttpStatusCode.NotFound, status);
                var error = Assert.IsType<GeneralHttpRequestException>(failure.InnerException);
                Assert.Equal(("Something went wrong", "The request could not be completed. Please try again later."), (error.AlertTitle, error.AlertMessage));
                Assert.EndsWith($"\n\nRequest: {url}\nStatus: 404 (NotFound)", error.DebugMessage);

                var notLoggedIn = ExceptionHelper.AppropriateGeneralException(new HttpResponseMessage(HttpStatusCode.Unauthorized) { RequestMessage = new HttpRequestMessage(HttpMethod.Get, url) });
                Assert.Equal(("Not signed in", $"Please sign in to continue.\nDestination URL:\n{url}"), (notLoggedIn.AlertTitle, notLoggedIn.DebugMessage));
            }
        }

        [Theory]
        [InlineData("Response status code does not indicate success: 503 (Service Unavailable).", HttpStatusCode.ServiceUnavailable)]
        [InlineData("Response status code does not indicate success: 999 (Odd).", null)]
        [InlineData("Connection refused (127.0.0.1:5080)", null)]
        public void AStatusIsReadFromARequestErrorsMessage(string message, HttpStatusCode? expected)
        {
            // When no status is read, the call returns false and leaves status at its default of
            // zero; the 999 message and the connection message both take that path.
            Assert.Equal(expected != null, new HttpRequestException(message).TryGetStatusCode(out var status));
            Assert.Equal(expected ?? default, status);
        }

        [Fact]
        public void OtherErrorsHaveNoStatus()
        {
            // A message that looks like a status is not read from a non-HTTP exception, so the
            // lookup depends on the exception type and not only on the text.
            Assert.False(new AggregateException(new InvalidOperationException("404 (Not Found)")).TryGetStatusCode(out _));
        }
    }
}
