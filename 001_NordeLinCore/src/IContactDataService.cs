using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The contacts the user shares cameras with, and what is shared.
    /// </summary>
    public interface IContactDataService
    {
        IList<Contact> Contacts { get; set; }
    }
}
