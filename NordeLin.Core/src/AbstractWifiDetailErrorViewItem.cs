namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of a Wi-Fi error screen: an error's problem and its solution.
    /// </summary>
    public abstract class AbstractWifiDetailErrorViewItem : IViewItem
    {
        public string Problem { get; set; }
        public string Solution { get; set; }
    }
}
