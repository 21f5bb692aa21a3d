/*
 * Holds the application settings that are saved to and loaded from an XML file whose root element
 * is Settings. Serialize writes the current object. Deserialize reads a second instance and copies
 * its values into this one, replacing each missing section with a fresh default object. Several
 * properties forward to static EdiLogger state, so IsDebug, PathsSettings.BackupPath and LogPath
 * change logging globally, even while XmlSerializer fills in a freshly read instance. If reading
 * fails, defaults are loaded instead.
 */
using System;
using System.Xml.Serialization;
using EdiCore.Properties;
using System.IO;
using EdiCore.Utils;

namespace EdiCore.Settings
{
    [XmlRoot("Settings")]
    public class EdiSettings
    {
        private string _languageString = "";
        /// <summary>
        /// Starts as English. The LanguageString and Language setters keep this object and
        /// _languageString in step.
        /// </summary>
        private Language _language = Languages.GetEnglish();

        public string ControllerName;
        public int     Timeout      = 100;
        public          bool              AutomaticallyStartService;
        public          PathsSettings     Paths;
        public          ParserSettings    Parser;
        public          ProxySettings     Proxy;
        public          OperationSettings OperationMode;
        public          EncodingSettings  Documents;
        public          ArchiveSettings   Archive;
        [XmlArrayItem("Connection")]
        public          ConnectionCollection Connections;
        public          SmtpSettings         SMTP;

        [XmlElement("Language")]
        public string LanguageString
        {
            get
            {
                return _languageString;
            }
            set
            {
                _languageString = value;
                // Every assignment, including the one XmlSerializer makes while reading the
                // Language element, looks up the matching Language object for the stored value.
                _language = Languages.GetLanguageByValue(value);
            }
        }

        [XmlIgnore]
        public Language Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
                // A null language stores an empty string rather than reading Value from null.
                if (value != null)
                    _languageString = _language.Value;
                else
                    _languageString = String.Empty;
            }
        }

        /// <summary>
        /// This property has no XmlIgnore, so the flag is written to and read from the XML file.
        /// The value itself lives only in EdiLogger's static state.
        /// </summary>
        public bool IsDebug
        {
            get
            {
                return EdiLogger.IsDebug;
            }
            set
            {
                EdiLogger.IsDebug = value;
            }
        }

        /// <summary>
        /// Timeout is kept in whole seconds. For example, setting TimeoutMS to 2500 stores 2
        /// because integer division truncates, and reading it back gives 2000. The default of 100
        /// reads as 100000.
        /// </summary>
        [XmlIgnore]
        public int TimeoutMS
        {
            get
            {
                return Timeout * 1000;
            }
            set
            {
                Timeout = value / 1000;
            }
        }

        /// <summary>
        /// Any failure, including an unwritable path, is logged as an error and swallowed.
        /// </summary>
        public void Serialize(string filePath)
        {
            try
            {
                EdiLogger.Info("Serializing settings...");

                StreamWriter        stream;
                XmlSerializer       serializer;

                // Passing false overwrites any existing file instead of appending to it.
                stream      = new StreamWriter(filePath, false);
                serializer  = new XmlSerializer(typeof(EdiSettings));

                try
                {
                    serializer.Serialize(stream, this);
                }
                finally
                {
                    // Closing in finally releases the file even when Serialize throws. The
                    // exception still reaches the outer catch.
                    stream.Close();
                }
                EdiLogger.Info("Serializing settings... done");
            }
            catch(Exception e)
            {
                EdiLogger.Error("Can't serialize EdiSettings: " + e.Message);
            }
        }

        /// <summary>
        /// Loads into this instance rather than returning a new one, so code that already holds
        /// this EdiSettings object sees the loaded values.
        /// </summary>
        public void Deserialize(string filePath)
        {
            try
            {
                StreamReader        stream;
                XmlSerializer       serializer;
                EdiSettings         deserializedSettings;

                stream                  = new StreamReader(filePath);
                serializer              = new XmlSerializer(typeof(EdiSettings));
                try
                {
                    deserializedSettings    = (EdiSettings)serializer.Deserialize(stream);
                }
                finally
                {
                    stream.Close();
                }

                // Each section is taken from the file or replaced with a new default, so no
                // section is left null after a successful load.
                if (deserializedSettings.Connections == null)
                    Connections = new ConnectionCollection();
                else
                    Connections = deserializedSettings.Connections;

                if (deserializedSettings.Proxy == null)
                    Proxy = new ProxySettings();
                else
                    Proxy = deserializedSettings.Proxy;

                if (deserializedSettings.OperationMode == null)
                    OperationMode = new OperationSettings();
                else
                    OperationMode = deserializedSettings.OperationMode;

                if (deserializedSettings.Documents == null)
                    Documents = new EncodingSettings();
                else
                    Documents = deserializedSettings.Documents;

                if (deserializedSettings.Archive == null)
                    Archive = new ArchiveSettings();
                else
                    Archive = deserializedSettings.Archive;

                if (deserializedSettings.Parser == null)
                    Parser = new ParserSettings();
                else
                    Parser = deserializedSettings.Parser;

                if (deserializedSettings.Paths == null)
                    Paths = new PathsSettings();
                else
                    Paths = deserializedSettings.Paths;

                if (deserializedSettings.SMTP == null)
                    SMTP = new SmtpSettings();
                else
                    SMTP = deserializedSettings.SMTP;

                // An absent or empty Language element keeps the current language instead of
                // clearing it.
                if (!string.IsNullOrEmpty(deserializedSettings.LanguageString))
                    LanguageString = deserializedSettings.LanguageString;

                // XmlSerializer builds the read instance with its field initializers, so a file
                // without a Timeout element yields 100 here.
                Timeout                     = deserializedSettings.Timeout;
                AutomaticallyStartService   = deserializedSettings.AutomaticallyStartService;
                // Both sides read and write the same static EdiLogger flag, so this keeps whatever
                // value deserialization left there.
                IsDebug                     = deserializedSettings.IsDebug;
                ControllerName              = deserializedSettings.ControllerName;
            }
            catch(Exception e)
            {
                // Any failure, such as a missing file or malformed XML, is logged at debug level,
                // and defaults are loaded below.
                EdiLogger.Debug("Can't deserialize EdiSettings: " + e.Message);

                EdiLogger.Info("Loading defaults...");
                // Language, AutomaticallyStartService and IsDebug are not reset on this path and
                // keep their current values.
                Connections                 = new ConnectionCollection();
                Proxy                       = new ProxySettings();
                OperationMode               = new OperationSettings();
                Archive                     = new ArchiveSettings();
                Documents                   = new EncodingSettings();
                Archive                     = new ArchiveSettings();
                Parser                      = new ParserSettings();
                Paths                       = new PathsSettings();
                SMTP                        = new SmtpSettings();
                Timeout                     = 100;
                ControllerName              = String.Empty;
                EdiLogger.Info("Loading defaults... done");
            }
        }
    }

    /// <summary>
    /// Folder settings whose defaults resolve against the working directory at construction time.
    /// BackupPath and LogPath also pass their values to EdiLogger.
    /// </summary>
    public class PathsSettings
    {
        private string _backupPath = Path.GetFullPath("../base/backup");

        public string BackupPath
        {
            get
            {
                return _backupPath;
            }
            set
            {
                _backupPath = value;
                // Keeps EdiLogger's backup folder in step with this setting, including when the
                // value comes from XML.
                EdiLogger.BackupPath = value;
            }
        }

        public string LogPath
        {
            get
            {
                // There is no backing field: the value comes from EdiLogger and is returned as an
                // absolute path.
                return Path.GetFullPath(EdiLogger.LogPath);
            }
            set
            {
                EdiLogger.LogPath = value;
            }
        }

        public string ImportPath = Path.GetFullPath("../base/import");
        public string StatusPath = Path.GetFullPath("../base/status");
        public string ErrorsPath = Path.GetFullPath("../base/errors");
        public bool   UseSeperateFoldersForDocumentType;
        public bool   UseSeperateFoldersForAccount;
    }
}
