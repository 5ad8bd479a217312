namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// The title of a UIGroupBox: plain text, or a check box. (Moved here from 041's DictionaryEntry.cs with UIGroupBox.)
    /// </summary>
    internal enum GroupBoxTitleType
    {
        None,
        CheckBox
    }
}
