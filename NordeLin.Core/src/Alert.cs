namespace NordeLin.Core
{
    /// <summary>
    /// The texts of a dialog with a cancel button, an optional destructive button (empty when
    /// there is none) and further buttons, which a platform alert service shows.
    /// </summary>
    public abstract class Alert
    {
        public abstract string Title { get; }
        public abstract string CancelButtonTitle { get; }
        public abstract string DestructiveButtonTitle { get; }
        public abstract string[] OtherButtonTitles { get; }
    }
}
