/*
 * Pairs a display name with a number string; both are set only by the constructor.
 */
namespace NordeLin.Core
{
    public class SupportNumber
    {
        public SupportNumber(string name, string number)
        {
            Name = name;
            Number = number;
        }

        public string Name { get; private set; }
        public string Number { get; private set; }
    }
}
