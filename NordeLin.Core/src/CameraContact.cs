/*
 * Models a contact's time-limited access to a camera, with flags for sound and light, as an
 * MvvmCross notify-property object mapped to JSON keys. The copy constructor and TakeOverValues
 * copy the same six properties: the constructor fills a new instance, and TakeOverValues fills an
 * existing one.
 */
using System;
using Newtonsoft.Json;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class CameraContact : MvxNotifyPropertyChanged
    {
        public CameraContact()
        {
        }

        public CameraContact(CameraContact cameraContact)
        {
            ContactId = cameraContact.ContactId;
            CameraId = cameraContact.CameraId;
            StartDate = cameraContact.StartDate;
            EndDate = cameraContact.EndDate;
            IsSoundGranted = cameraContact.IsSoundGranted;
            IsLightGranted = cameraContact.IsLightGranted;
        }

        [JsonProperty(PropertyName = "contactId")]
        public string ContactId { get; set; }

        [JsonProperty(PropertyName = "cameraId")]
        public string CameraId { get; set; }

        [JsonProperty(PropertyName = "startDate")]
        public DateTime StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public DateTime EndDate { get; set; }

        [JsonProperty(PropertyName = "isSoundOn")]
        public bool IsSoundGranted { get; set; }

        [JsonProperty(PropertyName = "isLightOn")]
        public bool IsLightGranted { get; set; }

        /// <summary>
        /// Overwrites this instance in place, so existing references to it see the copied values. A
        /// property added to the class needs copying both here and in the copy constructor.
        /// </summary>
        public void TakeOverValues(CameraContact cameraContact)
        {
            ContactId = cameraContact.ContactId;
            CameraId = cameraContact.CameraId;
            StartDate = cameraContact.StartDate;
            EndDate = cameraContact.EndDate;
            IsSoundGranted = cameraContact.IsSoundGranted;
            IsLightGranted = cameraContact.IsLightGranted;
        }

        /// <summary>
        /// Compares StartDate by day only, so today passes at any time. EndDate must be strictly
        /// later; for example, a start of today 09:00 with an end of today 08:00 fails.
        /// </summary>
        public bool IsValid() => StartDate.Date >= DateTime.Now.Date && EndDate > StartDate;
    }
}
