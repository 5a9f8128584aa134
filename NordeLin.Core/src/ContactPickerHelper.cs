/*
 * Builds a display nickname as "First Last (email)"; null parts concatenate as empty text.
 */
namespace NordeLin.Core
{
    public static class ContactPickerHelper
    {
        public static string GenerateNickName(string platformEmail, string platformFirstName, string platformLastName)
        {
            return platformFirstName + " " + platformLastName + " (" + platformEmail + ")";
        }
    }
}
