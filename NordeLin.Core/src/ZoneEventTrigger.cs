namespace NordeLin.Core
{
    /// <summary>
    /// The enums of a polygon zone, written by name in its JSON.
    /// </summary>
    public enum ZoneEventTrigger
    {
    }

    public enum ZoneUseCase
    {
    }

    public enum ZoneMaskType
    {
    }
}
