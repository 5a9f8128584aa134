using System.Collections.Generic;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// One row of the camera list. It is identified by its camera, so a new camera list updates
    /// the row in place.
    /// </summary>
    public class CameraListViewItem : MvxNotifyPropertyChanged, IViewItem, IIdentifiable
    {
        private Camera _camera;

        public CameraListViewItem(Camera camera, IList<string> subscriptionTypes)
        {
            _camera = camera;
            SubscriptionTypes = subscriptionTypes;
        }

        public Camera Camera
        {
            get { return _camera; }
            set
            {
                _camera = value;
                RaisePropertyChanged(() => Camera);
            }
        }

        public IList<string> SubscriptionTypes { get; }

        public string Id => Camera?.CameraId;
    }
}
