/*
 * Writes timestamped lines to an events log and a debug log in a shared folder, keeping all
 * configuration in static fields so every caller shares one set of paths and limits. Info, Warn
 * and the Error variants append to the events file, and Debug appends to the debug file only while
 * IsDebug is on. Each write goes through WriteToFile, which afterwards checks both files against
 * MaxSize and moves any oversize file into a backup folder under a timestamped name. Error can
 * also mail the message using the SMTP settings of EdiLogic.Instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using EdiCore.Settings;
using EdiCore.Logic;

namespace EdiCore.Utils
{
    public class EdiLogger
    {
        static private string _debug = "debug.log";
        static private string _event = "events.log";
        static private string _path = "../logs";
        static private string _backupPath = "../base/backup";
        static private string _timeStamp = "yyyy-MM-dd HH:mm:ss";        
        /// <summary>
        /// Millisecond precision keeps backup names distinct when two rotations happen within the
        /// same second.
        /// </summary>
        static private string _fileTimeStampFormat = "yyyyMMddHHmmssfff";
        static private bool _isDebug = false;
        /// <summary>
        /// Log size limit in kilobytes; zero or below turns rotation off.
        /// </summary>
        static private int _maxSize = 0;

        static public bool IsDebug
        {
            get { return _isDebug; }
            set { _isDebug = value; }
        }

        static public int MaxSize
        {
            get { return _maxSize; }
            set { _maxSize = value; }
        }

        static public string LogPath
        {
            get { return _path; }
            set { _path = value; }
        }

        static public string BackupPath
        {
            get { return _backupPath; }
            set { _backupPath = value; }
        }

        /// <summary>
        /// Returns the logs subfolder of the backup path, restoring the default when the path is
        /// empty and creating the folder if it is missing.
        /// </summary>
        static private string GenerateBackupPath()
        {
            if (string.IsNullOrEmpty(_backupPath))
            {
                _backupPath = "../base/backup";
            }

            string backupPath = Path.Combine(_backupPath, "logs");
            if (!Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }

            return backupPath;
        }

        static private string GeneratePath()
        {
            if (string.IsNullOrEmpty(_path))
            {
                _path = "../logs";
            }

            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }

            return _path;
        }

        static private void CheckLogsSizes()
        {
            if (_maxSize <= 0)
                return;

            // Converts kilobytes to bytes; for example, MaxSize 500 gives 512000, so a log of that
            // length or more is moved.
            long maxLogSize = _maxSize * 1024;

            //Events
            string eventsPath = Path.Combine(GeneratePath(), _event);
            if(File.Exists(eventsPath)){
                FileInfo fileInfo = new FileInfo(eventsPath);
                if (fileInfo.Length >= maxLogSize)
                {
                    // The moved file is named with the timestamp followed by _events.log, and the
                    // next write starts a fresh events.log.
                    string path = Path.Combine(GenerateBackupPath(), string.Format("{0}_{1}", 
                        DateTime.Now.ToString(_fileTimeStampFormat), _event));

                    File.Move(eventsPath, path);                    
                }
            }

            //Debug            
            string debugPath = Path.Combine(GeneratePath(), _debug);
            if (File.Exists(debugPath))
            {
                FileInfo fileInfo = new FileInfo(debugPath);
                if (fileInfo.Length >= maxLogSize)
                {
                    string path = Path.Combine(GenerateBackupPath(), string.Format("{0}_{1}", 
                        DateTime.Now.ToString(_fileTimeStampFormat), _debug));
                    
                    File.Move(debugPath, path);                    
                }
            }
        }               

        /// <summary>
        /// Writes to the first free numbered file, trying 1notify.txt, then 2notify.txt and so on,
        /// so each notification gets its own file; unlike WriteToFile, no size check follows.
        /// </summary>
        static public  void CreateNotification(string message)
        { 
            int number = 1;
            string path = GeneratePath();
            string notifyPath = Path.Combine(path, string.Format("{0}notify.txt", number));
            while(File.Exists(notifyPath))
            {
                number++;
                notifyPath = Path.Combine(path, string.Format("{0}notify.txt", number));                   
            }

            try {                 
                FileInfo f = new FileInfo(notifyPath);
                // FileShare.ReadWrite lets others keep the file open while the line is appended;
                // disposing the writer closes the stream.
                FileStream fs = f.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                using (StreamWriter sr = new StreamWriter(fs))
                {
                    sr.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString(_timeStamp), message));
                }
            }
            catch (Exception ex) 
            {
                // Failures become ApplicationException with the original as the inner exception.
                throw new ApplicationException("Can't write into log: " + ex.Message, ex);
            }
        }

        static private void WriteToFile(string filePath, string message)
        {
            // An empty path is silently ignored rather than treated as an error.
            if (string.IsNullOrEmpty(filePath))
                return;

            try
            {
                FileInfo f = new FileInfo(filePath);
                FileStream fs = f.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                using (StreamWriter sr = new StreamWriter(fs))
                {
                    sr.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString(_timeStamp), message));
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Can't write into log: " + ex.Message, ex);
            }

            // The check runs after writing, so the line that pushes a file past the limit ends up
            // in the moved backup.
            CheckLogsSizes();
        }

        static public void Info(string message)
        {
            string eventsPath = Path.Combine(GeneratePath(), _event);            
            WriteToFile(eventsPath, string.Format("[INFO] {0}", message));
        }

        static public void Warn(string message)
        {
            string eventsPath = Path.Combine(GeneratePath(), _event);            
            WriteToFile(eventsPath,string.Format("[WARN] {0}", message));
        }

        /// <summary>
        /// Tags the line with the connection's user, so connection and its Credentials must be
        /// non-null.
        /// </summary>
        static public void Error(string message, ConnectionSettings connection)
        {
            string eventsPath = Path.Combine(GeneratePath(), _event);
            WriteToFile(eventsPath, string.Format("[ERROR][{0}] {1}", connection.Credentials.User, message));

            // The file is written before mailing, so the error is on record even if sending fails.
            if (EdiLogic.Instance.Settings.SMTP.SendError)
            {
                EdiMail.SendEmail(EdiLogic.Instance.Settings.SMTP, message, connection.Credentials.User);
            }
        }

        static public void Error(string message)
        {
            string eventsPath = Path.Combine(GeneratePath(), _event);            
            WriteToFile(eventsPath, string.Format("[ERROR] {0}", message));

            if (EdiLogic.Instance.Settings.SMTP.SendError)
            {
                EdiMail.SendEmail(EdiLogic.Instance.Settings.SMTP, message);
            }
        }

        /// <summary>
        /// Same line format as Error, but it never reads EdiLogic or the mail settings.
        /// </summary>
        static public void ErrorWithoutEmail(string message)
        {
            string eventsPath = Path.Combine(GeneratePath(), _event);
            WriteToFile(eventsPath, string.Format("[ERROR] {0}", message));
        }

        /// <summary>
        /// Debug lines carry no level tag; while IsDebug is off, nothing is written and no size
        /// check runs.
        /// </summary>
        static public void Debug(string message)
        {
            if (_isDebug)
            {
                string debugPath = Path.Combine(GeneratePath(), _debug);                
                WriteToFile(debugPath, message);
            }
        }
    }
}
