using System.Net;
using System.Xml.Serialization;

namespace EdiCore.Settings
{
    /// <summary>
    /// User name and password of an account; Credential is built from them on every read.
    /// </summary>
    public class CredentialsSettings
    {
        public string User = "";
        public string Password = "";
        public bool SaveUserPassword;

        [XmlIgnore]
        public NetworkCredential Credential
        {
            get { return new NetworkCredential(User, Password); }
        }
    }
}
