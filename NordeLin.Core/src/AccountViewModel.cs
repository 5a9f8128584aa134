namespace NordeLin.Core
{
    /// <summary>
    /// The user account screen.
    /// </summary>
    public class AccountViewModel : RALRAREXViewModel
    {
        public enum AccountListItemType
        {
        }
    }
}
