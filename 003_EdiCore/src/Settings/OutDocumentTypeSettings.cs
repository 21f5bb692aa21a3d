namespace EdiCore.Settings
{
    /// <summary>
    /// Files under Path whose names match the regular expression Mask are sent as DocumentType.
    /// </summary>
    public class OutDocumentTypeSettings
    {
        public string DocumentType = "";
        public string Path = "";
        public string Mask = "";
    }
}
