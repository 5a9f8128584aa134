/*
 * Makes one TCP connection, with TLS when the URL is https, to a camera's base URL the first time
 * each camera id is passed in. The handshake goes through the self-signed-certificate validation
 * callback. The id is recorded before the attempt, so a failed connection is not retried on later
 * calls for that camera. On Android the work is queued on the MvvmCross main thread dispatcher; on
 * other platforms it starts on the calling thread. Failures are reported to exception reporting
 * rather than thrown.
 */
using NordeLin.Core;
using Java.Net;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Security.Shared;
using System;
using System.Collections.Generic;
using QuasaDex.Security.Shared.Services.SelfSigned;

using SystemUri = System.Uri;

namespace NordeLin.Shared
{
	public class LocalCameraConnectionSslSessionCacheService : ILocalCameraConnectionSslSessionCacheService
	{
		private readonly INMSelfSignedCertificateValidationServiceEx _selfSignedCertificateValidationService;
		private readonly IExceptionReportingService _exceptionReportingService;
		private readonly INMDeviceInfoService _deviceInfoService;

		/// <summary>
		/// Holds the camera ids already handled for the life of this service instance.
		/// </summary>
		private readonly ISet<string> _initializedCameraIds = new HashSet<string>();

		public LocalCameraConnectionSslSessionCacheService(INMSelfSignedCertificateValidationServiceEx selfSignedCertificateValidationService, IExceptionReportingService exceptionReportingService, INMDeviceInfoService deviceInfoService)
		{
			_selfSignedCertificateValidationService = selfSignedCertificateValidationService;
			_exceptionReportingService = exceptionReportingService;
			_deviceInfoService = deviceInfoService;
		}

		public void InitializeSslSessionCacheForCamera(Camera camera, System.Uri baseUrl)
		{
			if (!_initializedCameraIds.Contains(camera.CameraId))
			{
				_initializedCameraIds.Add(camera.CameraId);

				ConnectToBaseUrl(baseUrl);
			}
		}

		private void ConnectToBaseUrl(SystemUri baseUrl)
		{
			// The async lambda becomes an async void Action, so this method returns before the
			// connection finishes; that is why the lambda catches its own exceptions.
			PerformOnMainThreadIfNecessary(async () =>
			{
				try
				{
					var useSsl = baseUrl.AbsoluteUri.StartsWith("https", StringComparison.Ordinal);

					// The socket service is disposed as soon as Connect completes, so only the
					// connection and handshake take place and no data is sent.
					using (var socketOutputService = CreateSocketOutputService())
					{
						await socketOutputService.Connect(baseUrl.Host, baseUrl.Port, useSsl, _selfSignedCertificateValidationService.RemoteCertificateValidationCallback);
					}

				    Mvx.Trace("Test");
				}
				catch (Exception exception)
				{
					_exceptionReportingService.ReportException(exception);
				}
			});
		}

		private ITcpSocketOutputService CreateSocketOutputService()
		{
			return Mvx.Resolve<ITcpSocketOutputService>();
		}

		private void PerformOnMainThreadIfNecessary(Action callback)
		{
		    // On Android the callback is queued on the main thread; on other platforms it runs
		    // inline.
		    if (_deviceInfoService.Platform == NMPlatform.Android)
		    {
                Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(callback);
		    }
		    else
		    {
		        callback();
		    }
        }
	}
}
