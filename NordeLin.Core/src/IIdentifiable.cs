namespace NordeLin.Core
{
    /// <summary>
    /// A model with a stable id, by which lists of view items are kept in step with new data.
    /// </summary>
    public interface IIdentifiable
    {
        string Id { get; }
    }
}
