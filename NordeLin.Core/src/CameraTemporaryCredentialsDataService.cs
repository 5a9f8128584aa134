/*
 * Keeps temporary camera credentials in an in-memory dictionary keyed by the pair of camera id and
 * route, so one camera can hold separate credentials per route. Lookups return null when the pair
 * is absent, puts overwrite, and removal by camera id clears that camera's entries on every route.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NordeLin.Core
{
	public class CameraTemporaryCredentialsDataService : ICameraTemporaryCredentialsDataService
	{
		public CameraCredentials GetCredentialsForCamera(string cameraId, CameraRoute route)
		{
			var key = Tuple.Create(cameraId, route);

			CameraCredentials value;
			if (_credentials.TryGetValue(key, out value))
				return value;

			return null;
		}

		public IList<CameraCredentials> GetAllCredentialsForRoute(CameraRoute route)
		{
			return _credentials.Where(entry => entry.Key.Item2 == route)
							   .Select(entry => entry.Value)
							   .ToList();
		}

		public void PutCredentialsForCamera(string cameraId, CameraRoute route, CameraCredentials credentials)
		{
			var key = Tuple.Create(cameraId, route);

			// The indexer assignment replaces credentials already stored for the same pair instead
			// of throwing as Add would.
			_credentials[key] = credentials;
		}

		public void RemoveCredentialsForCamera(string cameraId)
		{
			if (cameraId == null)
				return;

			// Matching keys are copied into a list first, because removing entries while
			// enumerating the dictionary would break the enumeration.
			var pairsToRemove = _credentials.Where(entry => entry.Key.Item1 == cameraId)
											.Select(entry => entry.Key)
											.ToList();

			if (pairsToRemove != null)
			{
				foreach (var pairToRemove in pairsToRemove)
					_credentials.Remove(pairToRemove);
			}
		}

		private readonly IDictionary<Tuple<string, CameraRoute>, CameraCredentials> _credentials = new Dictionary<Tuple<string, CameraRoute>, CameraCredentials>();
	}
}
