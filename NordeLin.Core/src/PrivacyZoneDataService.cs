using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;

namespace NordeLin.Core
{
	/// <summary>
	/// Data service for handling camera privacy zones.
	/// </summary>
	public class PrivacyZoneDataService : IPrivacyZoneDataService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PrivacyZoneDataService"/> class.
		/// </summary>
		public PrivacyZoneDataService()
		{
			// Keyed by camera id; starts empty, so every lookup returns null until a list is
			// stored for a camera.
			CameraPrivacyZones = new Dictionary<string, IList<Zone>>();
		}
			
		#region IPrivacyZoneDataService impementation

		public IDictionary<string, IList<Zone>> CameraPrivacyZones { get; set; }

		/// <summary>
		/// Gets a specific privacy zone for a camera.
		/// </summary>
		/// <param name="camera">Camera.</param>
		/// <param name="zoneId">The zone identifier.</param>
		/// <returns>The privacy zone.</returns>
		public Zone GetPrivacyZone(Camera camera, string zoneId)
		{
			var privacyZones = GetPrivacyZonesForCamera(camera);

			// Null when the camera has no entry; also null when no zone in the list has this id.
			// With duplicate ids, the first match wins.
			return privacyZones?.FirstOrDefault(r => r.ZoneId == zoneId);
		}

		/// <summary>
		/// Gets all privacy zones for a camera.
		/// </summary>
		/// <param name="camera">Cameras.</param>
		/// <returns>All privacy zones for the camera.</returns>
		public IList<Zone> GetPrivacyZonesForCamera(Camera camera)
		{
			IList<Zone> privacyZones;

			// Throws if camera or its CameraId is null, since dictionary keys cannot be null.
			if (CameraPrivacyZones.TryGetValue(camera.CameraId, out privacyZones))
			{
				return privacyZones;
			}

			// Null rather than an empty list, so callers must tell "no entry" apart from "entry
			// with no zones".
			return null;
		}			

		#endregion
	}
}
