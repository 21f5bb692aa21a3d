/*
 * Holds one connection's settings as public fields that XmlSerializer writes and reads, with the
 * outgoing and incoming document type lists written as DocumentType and DocumentTypeIn items. The
 * display color is stored as a color name string in the Color element, while ForeColor converts
 * between that name and a System.Drawing.Color and stays out of the XML.
 */
using System.Xml.Serialization;
using System.IO;
using EdiCore.Utils;
using System.Drawing;

namespace EdiCore.Settings
{
    public class ConnectionSettings
    {
        public string              Name = "";
        public CredentialsSettings Credentials = new CredentialsSettings();
        [XmlArrayItem("DocumentType")]
        public OutDocumentTypeCollection DocumentTypes;
        [XmlArrayItem("DocumentTypeIn")]
        public InDocumentTypeCollection DocumentInTypes;

        public string  Address       = "";
        /// <summary>
        /// Path.GetFullPath resolves this relative path against the process's current working
        /// directory when the object is constructed, so the default depends on where the process
        /// started.
        /// </summary>
        public string  ExportPath    = Path.GetFullPath("..\\base\\export");
        public bool    GetStatuses;
        public bool    SendFiles     = true;
        public bool    ReceiveFiles  = true;
        public bool    UseConnection = true;
        public bool    ReceiveInBinaryMode;
        public bool    IgnoreCertificate;
        [XmlElement("Color")]
        public string  TextColor = Color.Black.Name;
        [XmlIgnore]
        public Color   ForeColor {
            get{
                try
                {
                    return Color.FromName(TextColor);
                }
                catch
                {
                    // Falls back to black only if Color.FromName throws.
                    return Color.Black;
                }
            }
            set
            {
                TextColor = value.Name;
            }
        }
    }
}
