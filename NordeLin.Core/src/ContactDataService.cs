/*
 * Holds a contacts list, which the constructor sets to an empty list, and shared camera infos,
 * which stay null until assigned.
 */
using System.Collections.Generic;

namespace NordeLin.Core
{
	public class ContactDataService : IContactDataService
	{
		public ContactDataService()
		{
			Contacts = new List<Contact>();
		}
		
		public IList<Contact> Contacts { get; set; }

		public IList<SharedCameraInfo> SharedCameraInfos { get; set; }
	}
}
