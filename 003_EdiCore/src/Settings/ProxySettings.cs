/*
 * Proxy options: whether to use one, auto-detection, its address and its login.
 */
namespace EdiCore.Settings
{
    public class ProxySettings
    {
        public bool UseProxy;
        public bool AutomaticallyDetect;
        public string Address = "";
        public CredentialsSettings Credentials = new CredentialsSettings();
    }
}
