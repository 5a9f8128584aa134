namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Where a widget row's remote image stands: Pending while the row waits for the download it
    /// started, Loading when drawn again before that download ends.
    /// </summary>
    public enum ImageState
    {
        Loading,
        Pending,
        Succeeded,
        Failed
    }
}
