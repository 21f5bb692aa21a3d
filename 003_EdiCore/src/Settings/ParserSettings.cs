namespace EdiCore.Settings
{
    /// <summary>
    /// Paths of the parser program and of its settings program; empty means none.
    /// </summary>
    public class ParserSettings
    {
        public string Path = "";
        public string Settings = "";
    }
}
