using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// The controls row of the camera detail screen, bound to its camera.
    /// </summary>
    public abstract class BaseCameraDetailControlsViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        private Camera _camera;

        public virtual Camera Camera
        {
            get { return _camera; }
            set
            {
                _camera = value;
                RaisePropertyChanged(nameof(Camera));
            }
        }
    }
}
