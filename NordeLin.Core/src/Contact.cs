namespace NordeLin.Core
{
    /// <summary>
    /// A person picked from the phone's contacts to share cameras with.
    /// </summary>
    public class Contact
    {
        public string NickName { get; set; }
    }
}
