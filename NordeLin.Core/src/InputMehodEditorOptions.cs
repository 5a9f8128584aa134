namespace NordeLin.Core
{
    /// <summary>
    /// Keyboard options of a text input row.
    /// </summary>
    public enum InputMehodEditorOptions
    {
        UNSPECIFIED
    }
}
