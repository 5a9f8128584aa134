namespace NordeLin.Core
{
    /// <summary>
    /// Marks a row of the illumination settings.
    /// </summary>
    public interface IIlluminationSettingsViewItem
    {
    }
}
