using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The contacts the user shares cameras with.
    /// </summary>
    public interface IContactDataService
    {
        IList<Contact> Contacts { get; set; }
    }
}
