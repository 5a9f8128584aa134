using System.Collections.Generic;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraEventLengthViewItem : AbstractCameraNotificationViewItem
	{
		private string _lengthValue;
		public string LengthValue{
			get {
				return _lengthValue;
			}
			set {
				// Hack: Normally only the binding does notify property changed, however
				// we need to call it from UpdateSliderValue, otherwise the length slider
				// will not snap to the selected length
				_lengthValue = value;
				// Raised on every set, even when the value is unchanged, so a bound slider always
				// snaps back to the chosen length.
				RaisePropertyChanged (nameof(LengthValue));
			}
		}
		/// <summary>
		/// Plain auto-property: changing it after binding does not update the view.
		/// </summary>
		public int SliderValue{ get; set; }
		public IList<int> AvailableClipLengthInSec{ get; set; }
		public string Title{ get; set; }
		public string ImageBundleName{ get; set; }
		public string Text{ get; set; }
		public IMvxCommand ChangeSliderValueCommand { get; set; }
	}
}
