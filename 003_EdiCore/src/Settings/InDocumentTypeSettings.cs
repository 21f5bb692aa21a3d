namespace EdiCore.Settings
{
    /// <summary>
    /// Received documents of DocumentType whose file names match the regular expression Mask are
    /// saved into Path.
    /// </summary>
    public class InDocumentTypeSettings
    {
        public string DocumentType = "";
        public string Path = "";
        public string Mask = "";
    }
}
