/*
 * SMTP options; EdiLogger.Error mails errors only when SendError is true, and Port defaults to 25.
 */
namespace EdiCore.Settings
{
    public class SmtpSettings
    {
        public bool SendError = false;
        public string Host = "";
        public int Port = 25;
        public string From = "";
        public string ErrorEmail = "";        
        public CredentialsSettings Credentials = new CredentialsSettings();
    }
}
