/*
 * Describes loading cameras, optionally from a memory cache that IsDataCached reports on, and
 * cancelling pending requests. It also covers switching a camera's power, notifications or light,
 * with each change returning a Camera.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public interface IWidgetCameraListProcessService
    {
        bool IsDataCached { get; }

        Task<IList<Camera>> GetCameras(bool fromMemoryCache);

        void CancelAllRequests();

        Task<Camera> SwitchCameraOnOrOff(Camera camera, bool on, int additionalSeconds);

        Task<Camera> ChangeNotificationSettings(Camera camera, bool on, int additionalSeconds);

        Task<Camera> SwitchLightOnOrOff(Camera camera, bool on);
    }
}
