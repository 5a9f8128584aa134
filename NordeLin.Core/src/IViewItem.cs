namespace NordeLin.Core
{
    /// <summary>
    /// Marks an item that a list view shows as one row.
    /// </summary>
    public interface IViewItem
    {
    }
}
