using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Lets the user pick a contact of the phone.
    /// </summary>
    public interface IContactPickerService
    {
        Task PresentContactPicker();

        Contact GetSelectedContact();

        Action<Contact> ContactSelected { get; set; }
    }
}
