/*
 * Builds a MediaPlayerConfig for a SmartBufferMediaplayer from a credentialed video URI, camera
 * route, buffering time and HWVersion.
 */
using System;
using Belrevex.Mediaplayer.Sdk;
using NordeLin.Core;
using static NordeLin.Core.Camera;

namespace NordeLin.UI.Droid
{
	public interface IPlayerConfigurationService
	{
		MediaPlayerConfig ConfigurePlayer(SmartBufferMediaplayer mediaPlayer, Uri videoUrlWithCredentials, CameraRoute route, int bufferingTime, HWVersion version);
	}
}
