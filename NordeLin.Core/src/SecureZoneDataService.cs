using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;

namespace NordeLin.Core
{
	/// <summary>
	/// Data service for handling camera secure zones.
	/// </summary>
	public class SecureZoneDataService : ISecureZoneDataService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SecureZoneDataService"/> class.
		/// </summary>
		public SecureZoneDataService()
		{
			// Keyed by camera id; starts empty, so lookups return null until zones are stored.
			CameraSecureZones = new Dictionary<string, IList<Zone>>();
		}
			
		#region ISecureZoneDataService impementation

		public IDictionary<string, IList<Zone>> CameraSecureZones { get; set; }

		/// <summary>
		/// Gets a specific secure zone for a camera.
		/// </summary>
		/// <param name="camera">Camera.</param>
		/// <param name="zoneId">The zone identifier.</param>
		/// <returns>The secure zone.</returns>
		public Zone GetSecureZone(Camera camera, string zoneId)
		{
			var secureZones = GetSecureZonesForCamera(camera);

			// Null for an unknown camera or an id with no match; with duplicate ids the first zone
			// is returned.
			return secureZones?.FirstOrDefault(r => r.ZoneId == zoneId);
		}

		/// <summary>
		/// Gets all secure zones for a camera.
		/// </summary>
		/// <param name="camera">Cameras.</param>
		/// <returns>All secure zones for the camera.</returns>
		public IList<Zone> GetSecureZonesForCamera(Camera camera)
		{
			IList<Zone> secureZones;

			// Throws if camera or its CameraId is null, since dictionary keys cannot be null.
			if (CameraSecureZones.TryGetValue(camera.CameraId, out secureZones))
			{
				return secureZones;
			}

			// Null, not an empty list, when the camera has no entry.
			return null;
		}			

		#endregion
	}
}
