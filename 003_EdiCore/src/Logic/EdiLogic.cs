/*
 * Runs a client for an EDI web service. The constructor loads the settings and a cache of received
 * documents whose "received" status could not be set. SendReceiveAll reloads licences from *.key
 * files and takes each enabled, licensed connection in turn: it checks for an update, retries the
 * cached status changes, uploads files from the export folders as XML or binary, downloads mailbox
 * documents into the import folders and marks them received, then fetches statuses and sends them
 * back. Every service reply, and every exception turned locally into code "00000004", goes through
 * checkForError, which logs it and raises a notification on failure. The optional controller gets
 * progress and status text, and is polled for cancellation between steps.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using EdiCore.Data;
using EdiCore.Utils;
using EdiCore.Settings;
using EdiCore.WebService;
using System.ServiceProcess;
using EdiCore.Remote;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace EdiCore.Logic
{
    /// <summary>
    /// Holds all shared state for the exchange: the settings, the licence table and the status
    /// cache. One instance is reached through Instance, and the private methods below all read and
    /// write these fields.
    /// </summary>
    public class EdiLogic
    {
        /// <summary>
        /// A relative path, so it resolves against the process's current directory. The
        /// constructor, SerializeSetting and DeserializeSetting all use it.
        /// </summary>
        private const string _settingsFilePath = @"settings.xml";
        /// <summary>
        /// Also relative to the current directory. The file is read at construction and again at
        /// the start of every cached-status retry pass, and it is rewritten after each addition and
        /// after each removal pass.
        /// </summary>
        private const string _statusCacheFilePath = "status_cache.xml";


        #region Private Fields
        
        /// <summary>
        /// Loaded in the constructor and replaceable through Settings. Paths, proxy, timeout,
        /// connections, parser and archive options are all read from it at the time of use, so a
        /// replacement affects the next call.
        /// </summary>
        EdiSettings _ediSettings;
        /// <summary>
        /// Holds the documents that were saved locally but whose status change to "R" failed.
        /// receiveListMBFiles skips their tracking IDs, and changeDocumentStatusesFromCache retries
        /// them.
        /// </summary>
        DocumentInoCache _documentStatusCache;
        /// <summary>
        /// Key - User, Value - Password
        /// </summary>
        Dictionary<string, string> _licence = new Dictionary<string, string>();

        #endregion

        #region Singleton

        /// <summary>
        /// Creates the single instance on first access. That first access therefore reads both the
        /// settings file and the status cache file.
        /// </summary>
        public static EdiLogic Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdiLogic();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Does the same lazy creation as Instance, so a caller can load settings and cache at a
        /// chosen moment. Once the instance exists, this call does nothing.
        /// </summary>
        public static void Initialize()
        {
            if (_instance == null)
            {
                _instance = new EdiLogic();
            }
        }

        static EdiLogic _instance;

        /// <summary>
        /// Settings are read before the first log call. The status cache is then read so that
        /// documents left over from an earlier run are retried and skipped as already received.
        /// </summary>
        private EdiLogic()
        {
            _ediSettings = new EdiSettings();
            _ediSettings.Deserialize(_settingsFilePath);

            EdiLogger.Debug("Constructing EdiLogic...");
            _documentStatusCache = new DocumentInoCache();
            _documentStatusCache.Deserialize(_statusCacheFilePath);

            EdiLogger.Debug("Constructing EdiLogic... done");
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live dictionary, keyed by user with the password as value. GetLicences
        /// clears and refills it at the start of every SendReceiveAll, so anything a caller adds
        /// lasts only until the next run.
        /// </summary>
        public Dictionary<string, string> Licences
        {
            get { return _licence; }
        }

        /// <summary>
        /// Swapping the object changes what getService, the path helpers and SerializeSetting use
        /// from then on. The constructor's file load is not repeated.
        /// </summary>
        public EdiSettings Settings
        {
            get { return _ediSettings; }
            set { _ediSettings = value; }
        }

        #endregion

        #region Provate Methods

        /// <summary>
        /// Upper-cases the root element name and removes every "DOCUMENT-" in it. For example, a
        /// root "Document-Invoice" becomes "DOCUMENT-INVOICE" and then "INVOICE", while a root
        /// "ORDERS" passes through unchanged as "ORDERS".
        /// </summary>
        private string getDocumnetType(XmlDocument document)
        {
            return document.DocumentElement.Name.ToUpper().Replace("DOCUMENT-","");
        }

        /// <summary>
        /// Reads Receiver/ILN from the first Document-Parties element anywhere in the document, and
        /// returns an empty string when there is none. If Receiver or ILN is missing, the element
        /// indexer yields null and reading InnerText throws. In sendXmlFile that happens inside the
        /// try, so it becomes a "00000004" result.
        /// </summary>
        private string getPartiesReceiver(XmlDocument doc)
        {
            XmlNodeList ns = doc.GetElementsByTagName("Document-Parties");
            if (ns.Count > 0)
            {
                XmlNode node = ns[0];
                return node["Receiver"]["ILN"].InnerText;
            }
            return string.Empty;
        }

        /// <summary>
        /// Works like getPartiesReceiver but reads the Sender/ILN child of the first
        /// Document-Parties element.
        /// </summary>
        private string getPartiesSender(XmlDocument doc)
        {
            XmlNodeList ns = doc.GetElementsByTagName("Document-Parties");
            if (ns.Count > 0)
            {
                XmlNode node = ns[0];
                return node["Sender"]["ILN"].InnerText;
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the whole file into memory and uploads it with SendBinary under the given document
        /// type. The file moves to the backup export folder only after checkForError accepts the
        /// reply. After a read failure or a rejected send, the file stays where it is.
        /// </summary>
        private void sendBinaryFile(ConnectionSettings connection, EDIService service, FileInfo file, string documentType)
        {
            EdiLogger.Info(string.Format("<{0}> Reading file \"{1}\" for send...", connection.Name, file.FullName));
            // The buffer is sized from the file length. The loop below must fill it exactly.
            byte[] data = new byte[file.Length];
            try
            {
                FileStream fs = file.OpenRead();
                int offset = 0;
                int remaining = data.Length;
                // Stream.Read may return fewer bytes than requested, so the loop keeps reading and
                // advances offset until remaining reaches zero. For a 10 000 byte file read in
                // chunks of 4096, 4096 and 1808, the loop runs three times.
                while (remaining > 0)
                {
                    int read = fs.Read(data, offset, remaining);
                    // A zero return before the buffer is full means the file ended early. The
                    // stream is closed here because the throw skips the Close below.
                    if (read <= 0)
                    {
                        fs.Close();
                        throw new ApplicationException(string.Format("End of stream reached with {0} bytes left to read", remaining));
                    }
                    remaining -= read;
                    offset += read;
                }
                fs.Close();
                EdiLogger.Info(string.Format("<{0}> Reading file \"{1}\" for send... done", connection.Name, file.FullName)); 
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't process file \"{0}\" : {1}", file.FullName, ex.Message), connection);
                return;
            }
            if (data != null)
            {
                EdiLogger.Info(string.Format("<{0}> Sending file \"{1}\"...", connection.Name, file.FullName));
                RetRes result = new RetRes();
                try
                {
                    EdiLogger.Debug(string.Format("[{0}] Sending binary params.", connection.Name));
                    EdiLogger.Debug("User = " + connection.Credentials.User);
                    EdiLogger.Debug("PartnerILN = " + connection.Credentials.User);
                    EdiLogger.Debug("DocumentType = " + documentType);
                    EdiLogger.Debug("FileName = " + file.Name);
                    // The partner argument is empty. The document type comes from the folder's
                    // type settings, or is empty when this is reached as the fallback of the
                    // untyped sendXmlFile.
                    result = service.SendBinary(connection.Credentials.User, connection.Credentials.Password, "", documentType, file.Name, data);
                    EdiLogger.Info(string.Format("<{0}> Sending file \"{1}\"... done", connection.Name, file.FullName));
                }
                catch (Exception ex)
                {
                    result.res = "00000004";
                    result.cnt = ex.Message;
                }
                // Only a "00000000" reply moves the file into Backup/export, grouped by connection
                // and document type. That move takes it out of the export folder, so it is not
                // sent again.
                if (checkForError(result, connection))
                {
                    EdiLogger.Info(string.Format("<{0}> File \"{1}\" has been successfully send.", connection.Name, file));
                    EdiFiles.MoveBackupFile(file, Path.Combine(_ediSettings.Paths.BackupPath, "export"), connection.Name, documentType);
                }
            }
        }

        /// <summary>
        /// Sends an export file as XML text under a document type fixed by the folder's settings.
        /// If the file does not parse as XML, it falls back to sendBinaryFile with the same type,
        /// so every matched file in a typed folder is attempted.
        /// </summary>
        private void sendXmlFile(ConnectionSettings connection, EDIService service, FileInfo file, string documentType)
        {
            EdiLogger.Info(string.Format("<{0}> Reading file \"{1}\" for send...", connection.Name, file.FullName));
            XmlDocument doc;
            try
            {
                doc = new XmlDocument();
                // Load parses the file. Malformed XML throws here and leads to the binary fallback
                // below.
                doc.Load(file.FullName);
                EdiLogger.Info(string.Format("<{0}> Reading file \"{1}\" for send... done", connection.Name, file.FullName));
            }
            catch (Exception ex)
            {
                EdiLogger.Warn(string.Format("Can't process file \"{0}\" as XML: {1}", file.FullName, ex.Message));
                sendBinaryFile(connection, service, file, documentType);
                return;
            }
            if (doc != null)
            {
                EdiLogger.Info(string.Format("<{0}> Sending file \"{1}\"...", connection.Name, file.FullName));
                RetRes result = new RetRes();
                try
                {
                    EdiLogger.Debug(string.Format("[{0}] Sending xml params.", connection.Name));
                    EdiLogger.Debug("User = " + connection.Credentials.User);
                    EdiLogger.Debug("PartnerILN = " + getPartiesReceiver(doc));
                    EdiLogger.Debug("DocumentType = " + documentType);
                    EdiLogger.Debug("Content = " + doc.OuterXml);
                    EdiLogger.Debug("Version = " + file.Name);
                    // The partner ILN is taken from the document's own Receiver element, and the
                    // file name is sent along. The other arguments are literals that this method
                    // always sends.
                    result = service.Send(connection.Credentials.User, connection.Credentials.Password, getPartiesReceiver(doc), documentType, file.Name, "", "", "", doc.OuterXml, 100);
                    EdiLogger.Info(string.Format("<{0}> Sending file \"{1}\"... done", connection.Name, file.FullName));
                }
                catch (Exception ex)
                {
                    result.res = "00000004";
                    result.cnt = ex.Message;
                }
                // On success the backup goes into the folder for the configured document type, not
                // the one in the root element.
                if (checkForError(result, connection))
                {
                    EdiLogger.Info(string.Format("<{0}> File \"{1}\" has been successfully send.", connection.Name, file));
                    EdiFiles.MoveBackupFile(file, Path.Combine(_ediSettings.Paths.BackupPath, "export"), connection.Name, documentType);
                }
            }
        }

        /// <summary>
        /// The untyped variant used by sendXml for the plain export folder. The document type is
        /// derived from the root element through getDocumnetType, both for the send and for the
        /// backup folder. Non-XML content falls back to a binary send with an empty type.
        /// </summary>
        private void sendXmlFile(ConnectionSettings connection, EDIService service, FileInfo file)
        {
            EdiLogger.Info(string.Format("<{0}> Reading file \"{1}\" for send...", connection.Name, file.FullName));
            XmlDocument doc;
            try
            {
                doc = new XmlDocument();
                doc.Load(file.FullName);
                EdiLogger.Info(string.Format("<{0}> Reading file \"{1}\" for send... done", connection.Name, file.FullName)); 
            }
            catch (Exception ex)
            {
                EdiLogger.Warn(string.Format("Can't process file \"{0}\" as XML: {1}", file.FullName, ex.Message));
                sendBinaryFile(connection, service, file, "");
                return;
            }
            if (doc != null)
            {
                EdiLogger.Info(string.Format("<{0}> Sending file \"{1}\"...", connection.Name, file.FullName));
                RetRes result = new RetRes();
                try
                {
                    EdiLogger.Debug(string.Format("[{0}] Sending xml params.", connection.Name));
                    EdiLogger.Debug("User = " + connection.Credentials.User);
                    EdiLogger.Debug("PartnerILN = " + getPartiesReceiver(doc));
                    EdiLogger.Debug("DocumentType = " + getDocumnetType(doc));
                    EdiLogger.Debug("Content = " + doc.OuterXml);
                    EdiLogger.Debug("Version = " + file.Name);
                    result = service.Send(connection.Credentials.User, connection.Credentials.Password, getPartiesReceiver(doc), getDocumnetType(doc), file.Name, "", "", "", doc.OuterXml, 100);
                    EdiLogger.Info(string.Format("<{0}> Sending file \"{1}\"... done", connection.Name, file.FullName));
                }
                catch (Exception ex)
                {
                    result.res = "00000004";
                    result.cnt = ex.Message;
                }
                if (checkForError(result, connection))
                {
                    EdiLogger.Info(string.Format("<{0}> File \"{1}\" has been successfully send.", connection.Name, file));
                    EdiFiles.MoveBackupFile(file, Path.Combine(_ediSettings.Paths.BackupPath, "export"), connection.Name, getDocumnetType(doc));
                }
            }
        }

        /// <summary>
        /// Downloads one mailbox document as text and saves it into the import folder. It then asks
        /// the service to mark the document "R". If that status change fails, the document goes
        /// into the status cache so a later run retries the change without downloading the file
        /// again.
        /// </summary>
        private void receiveFile(ConnectionSettings connection, EDIService service, DocumentInfo documentInfo)
        {
            EdiLogger.Info(string.Format("<{0}> Receiving file...", connection.Name));
            RetRes result = new RetRes();
            try
            {
                EdiLogger.Debug(string.Format("[{0}] Receiving params.", connection.Name));
                EdiLogger.Debug("User = " + connection.Credentials.User);
                EdiLogger.Debug("PartnerILN = " + documentInfo.PartnerILN);
                EdiLogger.Debug("DocumentType = " + documentInfo.DocumentType);
                EdiLogger.Debug("TrackingID = " + documentInfo.TrackingId);
                EdiLogger.Debug("DocumentStandard = " + documentInfo.Standard);
                EdiLogger.Debug("FileName = " + documentInfo.FileName);
                // The tracking ID, partner ILN, type and standard all come from the document-info
                // entry of the ListMBAll listing.
                result = service.Receive(connection.Credentials.User, connection.Credentials.Password, documentInfo.PartnerILN, documentInfo.DocumentType, documentInfo.TrackingId, documentInfo.Standard, "N", 100);
                EdiLogger.Info(string.Format("<{0}> Receiving file... done", connection.Name));
            }
            catch (Exception ex)
            {
                result.res = "00000004";
                result.cnt = ex.Message;
            }
            if (checkForError(result, connection))
            { 
                XmlDocument doc = new XmlDocument();
                string fileName = documentInfo.FileName;
                bool useSeperateFoldersForDocumentType = _ediSettings.Paths.UseSeperateFoldersForDocumentType;
                bool useSeperateFoldersForUser = _ediSettings.Paths.UseSeperateFoldersForAccount;
                // GetImportPath gets both folder-layout flags by ref. It may overwrite them per
                // document type, so the later save must use these local copies and not the
                // settings values.
                string importPath = EdiFiles.GetImportPath(connection.DocumentInTypes, fileName, documentInfo.DocumentType, _ediSettings.Paths.ImportPath, ref useSeperateFoldersForDocumentType, ref useSeperateFoldersForUser);
                // The reply content is wrapped with an XML declaration carrying the configured
                // encoding and saved as XML. If parsing or saving throws, the catch below saves
                // the raw content as text instead, so a reply that is not XML is still kept.
                try
                {
                    if (string.IsNullOrEmpty(result.cnt))
                    {
                        doc.InnerXml = string.Format("<?xml version=\"1.0\" encoding=\"{0}\" ?>\r\n<x>{1}</x>", _ediSettings.Documents.XmlEncoding, result.cnt);
                    }
                    else
                    {
                        doc.InnerXml = string.Format("<?xml version=\"1.0\" encoding=\"{0}\" ?>\r\n{1}", _ediSettings.Documents.XmlEncoding, result.cnt);
                    }                   
                    fileName = EdiFiles.SaveFile(doc, fileName, documentInfo.DocumentType, documentInfo.Number, connection.Name, importPath, useSeperateFoldersForDocumentType, useSeperateFoldersForUser);
                }
                catch
                {
                    // The text fallback reuses the same name, type, number, connection and folder
                    // choices as the XML save.
                    fileName = EdiFiles.SaveTextFile(result.cnt, fileName, documentInfo.DocumentType, documentInfo.Number, connection.Name, importPath, useSeperateFoldersForDocumentType, useSeperateFoldersForUser);
                }
                // An empty name means nothing was saved. In that case the method skips the backup
                // and the status change, and does not cache the document.
                if (!string.IsNullOrEmpty(fileName))
                {
                    EdiFiles.BackupFile(new FileInfo(fileName), _ediSettings.Paths.BackupPath, connection.Name, documentInfo.DocumentType);
                    EdiLogger.Info(string.Format("<{0}> Changing document status...", connection.Name));
                    try
                    {
                        // Marks the document as received on the server. This only happens after
                        // the local save and backup succeeded.
                        result = service.ChangeDocumentStatus(connection.Credentials.User, connection.Credentials.Password, documentInfo.TrackingId, "R");
                    }
                    catch (Exception ex)
                    {
                        result.res = "00000004";
                        result.cnt = ex.Message;
                    }
                    if (checkForError(result, connection))
                    {
                        EdiLogger.Info(string.Format("<{0}> Changing document status... done", connection.Name));
                        // A successful status change leaves nothing to remember, so the document
                        // is not cached.
                        return;
                    }
                    else
                    {
                        // The cache is written at once so the pending status change survives a
                        // restart. Until it succeeds, receiveListMBFiles skips this tracking ID,
                        // and changeDocumentStatusesFromCache retries it at the start of each
                        // sendReceive for the same connection.
                        _documentStatusCache.Documents.Add(documentInfo);
                        _documentStatusCache.Serialize(_statusCacheFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// The binary counterpart of receiveFile. It fetches raw file data with ReceiveBinary and
        /// stores it with SaveBinaryFile, then backs it up, sets status "R" and caches the document
        /// on failure, exactly as the text path does.
        /// </summary>
        private void receiveBinaryFile(ConnectionSettings connection, EDIService service, DocumentInfo documentInfo)
        {
            EdiLogger.Info(string.Format("<{0}> Receiving binary file...", connection.Name));
            EdiFileData result = new EdiFileData();
            try
            {
                EdiLogger.Debug(string.Format("[{0}] Receiving params.", connection.Name));
                EdiLogger.Debug("User = " + connection.Credentials.User);
                EdiLogger.Debug("PartnerILN = " + documentInfo.PartnerILN);
                EdiLogger.Debug("DocumentType = " + documentInfo.DocumentType);
                EdiLogger.Debug("TrackingID = " + documentInfo.TrackingId);
                EdiLogger.Debug("DocumentStandard = " + documentInfo.Standard);
                EdiLogger.Debug("FileName = " + documentInfo.FileName);
                result = service.ReceiveBinary(connection.Credentials.User, connection.Credentials.Password, documentInfo.PartnerILN, documentInfo.DocumentType, documentInfo.TrackingId);
                EdiLogger.Info(string.Format("<{0}> Receiving binary file... done", connection.Name)); 
            }
            catch (Exception ex)
            {
                result.res = "00000004";
                // EdiFileData carries no content text field, so the exception message goes into
                // fileName. The EdiFileData overload of checkForError logs and notifies with that
                // field.
                result.fileName = ex.Message;
            }
            if (checkForError(result, connection))
            {
                string fileName = documentInfo.FileName;
                bool useSeperateFoldersForDocumentType = _ediSettings.Paths.UseSeperateFoldersForDocumentType;
                bool useSeperateFoldersForUser = _ediSettings.Paths.UseSeperateFoldersForAccount;
                // The layout flags are copied, then may be changed by GetImportPath before the
                // save, just as in receiveFile.
                string importPath = EdiFiles.GetImportPath(connection.DocumentInTypes, fileName, documentInfo.DocumentType, _ediSettings.Paths.ImportPath, ref useSeperateFoldersForDocumentType, ref useSeperateFoldersForUser);
                fileName = EdiFiles.SaveBinaryFile(result.fileData, fileName, documentInfo.DocumentType, documentInfo.Number, connection.Name, importPath, useSeperateFoldersForDocumentType, useSeperateFoldersForUser);
                if (!string.IsNullOrEmpty(fileName))
                {
                    EdiFiles.BackupFile(new FileInfo(fileName), _ediSettings.Paths.BackupPath, connection.Name, documentInfo.DocumentType);
                    EdiLogger.Info(string.Format("<{0}> Changing document status...", connection.Name));
                    // A separate RetRes is needed because the download result has the EdiFileData
                    // type, while ChangeDocumentStatus returns a RetRes.
                    RetRes statusResult = new RetRes();
                    try
                    {
                        statusResult = service.ChangeDocumentStatus(connection.Credentials.User, connection.Credentials.Password, documentInfo.TrackingId, "R");
                    }
                    catch (Exception ex)
                    {
                        statusResult.res = "00000004";
                        statusResult.cnt = ex.Message;
                    }
                    if (checkForError(statusResult, connection))
                    {
                        EdiLogger.Info(string.Format("<{0}> Changing document status... done", connection.Name));
                        return;
                    }
                    else
                    {
                        _documentStatusCache.Documents.Add(documentInfo);
                        _documentStatusCache.Serialize(_statusCacheFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Sends every *.xml file from the connection's export folder using the root element for
        /// the type. CreateBufferFolder returns the folder that is actually listed.
        /// MoveFromBufferFolder runs after the loop, whether the loop finished or was canceled.
        /// </summary>
        private void sendXml(ConnectionSettings connection, EDIService service, IEdiController controller)
        {
            try
            {
                string path = EdiFiles.CreateBufferFolder(connection.ExportPath);
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] files = dir.GetFiles("*.xml");
                // A cancellation seen here only updates the controller. The loop below then breaks
                // on its first check, so no file is sent.
                if (controller != null)
                {
                    if (controller.IsCanceled())
                    {
                        controller.SetStatusMessage("Canceling...");              
                        controller.HideProgress();
                    }
                    else
                    {
                        controller.SetStatusMessage("Sending files.");
                        // The progress total is the file count. StepProgress is called once per
                        // file just before its send.
                        controller.NewProgress(files.Length);
                    }
                }
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i];
                    if (controller != null)
                    {
                        // Cancellation is checked before each file. A file already handed to
                        // sendXmlFile is finished before the next check.
                        if (controller.IsCanceled())
                        {
                            controller.SetStatusMessage("Canceling...");
                            controller.HideProgress();
                            break;
                        }
                        controller.SetStatusMessage(string.Format("Sending \"{0}\"...", file.Name));
                        controller.StepProgress();
                    }
                    sendXmlFile(connection, service, file);
                }
                EdiFiles.MoveFromBufferFolder(path, connection.ExportPath);
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't send xml: {0}", ex.Message), connection);
                EdiLogger.Debug(string.Format("sendXml: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Sends files for each configured outgoing document type that has a folder. Each folder is
        /// handled through its own buffer folder, and file names are filtered by the type's regular
        /// expression. Files whose extension is .xml go through the typed sendXmlFile, all others
        /// through sendBinaryFile.
        /// </summary>
        private void sendBinaries(ConnectionSettings connection, EDIService service, IEdiController controller)
        {
            try
            {
                if (connection.DocumentTypes != null)
                {
                    foreach (OutDocumentTypeSettings type in connection.DocumentTypes)
                    {
                        if (!string.IsNullOrEmpty(type.Path))
                        {
                            string path = EdiFiles.CreateBufferFolder(type.Path);
                            DirectoryInfo dir = new DirectoryInfo(path);
                            // All files are listed here, and filtering happens in the loop. The
                            // progress total therefore counts every file in the folder, not only
                            // those that match.
                            FileInfo[] files = dir.GetFiles();
                            if (controller != null)
                            {
                                if (controller.IsCanceled())
                                {
                                    controller.SetStatusMessage("Canceling...");
                                    controller.HideProgress();
                                }
                                else
                                {
                                    controller.SetStatusMessage("Sending files.");
                                    controller.NewProgress(files.Length);
                                }
                            }
                            try
                            {
                                // Mask is a regular expression, not a wildcard. It is matched
                                // unanchored unless it anchors itself, so a mask "ORD" matches
                                // both "ORDERS_1.txt" and "x_ORD.xml". With no mask, the default
                                // ".*\.xml$" takes only names ending in lower-case ".xml".
                                string regExpMask = string.IsNullOrEmpty(type.Mask) ? ".*\\.xml$" : type.Mask;
                                for (int i = 0; i < files.Length; i++)
                                {
                                    FileInfo file = files[i];
                                    if (Regex.IsMatch(file.Name, regExpMask))
                                    {
                                        if (controller != null)
                                        {
                                            if (controller.IsCanceled())
                                            {
                                                controller.SetStatusMessage("Canceling...");
                                                controller.HideProgress();
                                                break;
                                            }
                                            controller.SetStatusMessage(string.Format("Sending \"{0}\"...", file.Name));
                                            controller.StepProgress();
                                        }
                                        // The extension test ignores case, so "A.XML" is sent as
                                        // XML if the mask let it through. XML that fails to parse
                                        // still ends up as a binary send through the fallback in
                                        // sendXmlFile.
                                        if (file.Extension.ToLower() == ".xml")
                                        {
                                            sendXmlFile(connection, service, file, type.DocumentType);
                                        }
                                        else
                                        {
                                            sendBinaryFile(connection, service, file, type.DocumentType);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                EdiLogger.Error(string.Format("Can't process buffer: {0}", ex.Message));
                            }
                            EdiFiles.MoveFromBufferFolder(path, type.Path);
                            // Checked after the move back, so a canceled type's buffer folder is
                            // still moved back before the method stops handling further types.
                            if (controller != null && controller.IsCanceled())
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't send binaries: {0}", ex.Message), connection);
                EdiLogger.Debug(string.Format("sendBinaries: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Lists the connection's mailbox with ListMBAll and saves the listing as "{User}_IN.xml"
        /// in the status folder, overwriting the previous one. Each document-info entry not already
        /// in the status cache is then downloaded in binary or text mode, as the connection's flag
        /// chooses.
        /// </summary>
        private void receiveListMBFiles(ConnectionSettings connection, EDIService service, IEdiController controller)
        {
            try
            {
                EdiLogger.Info("Checking for incoming files...");
                if (controller != null)
                {
                    if (controller.IsCanceled())
                    {
                        controller.SetStatusMessage("Canceling...");                    
                        controller.HideProgress();
                        return;
                    }
                    controller.SetStatusMessage("Checking for incoming files.");
                }
                RetRes result = new RetRes();
                try
                {
                    // A failed call is turned into a "00000004" result. checkForError then logs it
                    // and notifies, and the rest of this method is skipped.
                    result = service.ListMBAll(connection.Credentials.User, connection.Credentials.Password);
                    EdiLogger.Info("Checking for incoming files... done");
                }
                catch (Exception ex)
                {
                    result.res = "00000004";
                    result.cnt = ex.Message;
                }
                if (checkForError(result, connection))
                {
                    try
                    {
                        EdiLogger.Info("Reading ListMBAll...");
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(result.cnt);
                        EdiLogger.Info("Reading ListMBAll... done");
                        // Creates the status folder on demand so that the Save below does not fail
                        // on a first run.
                        if (!Directory.Exists(_ediSettings.Paths.StatusPath))
                        {
                            Directory.CreateDirectory(_ediSettings.Paths.StatusPath);
                        }
                        doc.Save(Path.Combine(_ediSettings.Paths.StatusPath,
                            string.Format("{0}_IN.xml", connection.Credentials.User)));
                        // An empty list only logs "No files to receive". The controller's progress
                        // is not touched in that case.
                        XmlNodeList list = doc.GetElementsByTagName("document-info");
                        if (list.Count > 0)
                        {
                            if (controller != null)
                            {
                                if (controller.IsCanceled())
                                {
                                    controller.SetStatusMessage("Canceling...");                                
                                    controller.HideProgress();
                                    return;
                                }
                                controller.SetStatusMessage("Receiving files.");
                                controller.NewProgress(list.Count);
                            }
                            foreach (XmlNode node in list)
                            {
                                if (controller != null)
                                {
                                    if (controller.IsCanceled())
                                    {
                                        controller.SetStatusMessage("Canceling...");
                                        controller.HideProgress();
                                        break;
                                    }
                                    controller.SetStatusMessage("Receiving file...");
                                    controller.StepProgress();
                                }
                                // Receiver is set to the connection's credential user name.
                                // GetDocumentsForILN later selects cached entries by that value,
                                // so the retry for a cached document runs under the same
                                // connection.
                                DocumentInfo d = DocumentInfo.Deserialize(node);
                                d.Receiver = connection.Credentials.Credential.UserName;
                                // A tracking ID already in the cache belongs to a document that
                                // was saved but whose status change failed. It is skipped here, so
                                // the file is not downloaded and saved a second time.
                                if (!_documentStatusCache.Documents.HasTrackingId(d.TrackingId))
                                {
                                    if (connection.ReceiveInBinaryMode)
                                    {
                                        receiveBinaryFile(connection, service, d);
                                    }
                                    else
                                    {
                                        receiveFile(connection, service, d);
                                    }
                                }
                            }
                            // After the loop, a cancellation returns while the progress is hidden.
                            // Otherwise the controller reports completion.
                            if (controller != null)
                            {
                                if (controller.IsCanceled())
                                {
                                    controller.SetStatusMessage("Canceling...");
                                    controller.HideProgress();
                                    return;
                                }
                                controller.SetStatusMessage("All files has been received.");
                                controller.HideProgress();
                            }
                        }
                        else
                        {
                            EdiLogger.Info(string.Format("No files to receive \"{0}\".", connection.Name));
                        }
                    }
                    catch (Exception ex)
                    {
                        EdiLogger.Error(string.Format("Can't read listMB: {0}.", ex.Message), connection);
                    }
                }
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't receive files: {0}", ex.Message), connection);
                EdiLogger.Debug(string.Format("receiveListMBFiles: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Retries the "R" status for one cached document. It returns true only when checkForError
        /// accepts the reply, meaning code "00000000".
        /// </summary>
        private bool changeStatusForDocument(ConnectionSettings connection, EDIService service, DocumentInfo documentInfo)
        {
            EdiLogger.Info(string.Format("<{0}> Changing document status from cache... ", connection.Name));
            RetRes result = new RetRes();
            try
            {
                result = service.ChangeDocumentStatus(connection.Credentials.User, connection.Credentials.Password, documentInfo.TrackingId, "R");
            }
            catch (Exception ex)
            {
                result.res = "00000004";
                result.cnt = ex.Message;
            }
            if (checkForError(result, connection))
            {
                EdiLogger.Info(string.Format("<{0}> Changing document status from cache... done", connection.Name));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads the cache from file, tries the status change for every entry of this
        /// connection's user, and then rewrites the file. For example, with cached A and B for the
        /// user where A succeeds and B fails, only A's tracking ID is removed, and B is retried on
        /// the next run. Any exception is logged and leaves the file as it was.
        /// </summary>
        private void changeDocumentStatusesFromCache(ConnectionSettings connection, EDIService service)
        {
            EdiLogger.Info(string.Format("Changing statuses of cached documents..."));
            try {
                // Reloading first makes the in-memory list match the file before entries are
                // removed and the file is rewritten.
                _documentStatusCache.Deserialize(_statusCacheFilePath);                
                List<string> delete = new List<string>();
                foreach (DocumentInfo info in _documentStatusCache.Documents.GetDocumentsForILN(connection.Credentials.Credential.UserName))
                {
                    if (changeStatusForDocument(connection, service, info))
                    {
                        delete.Add(info.TrackingId);
                    }
                }
                // Removal by tracking ID happens after the loop over the cached documents has
                // ended, and the file is then saved once.
                foreach (string trackingId in delete)
                {
                    _documentStatusCache.Documents.RemoveByTrackingId(trackingId);
                }
                _documentStatusCache.Serialize(_statusCacheFilePath);
                EdiLogger.Info(string.Format("Changing statuses of cached documents... done"));
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't change statuses of cached documents: {0}", ex.Message));
            }   
        }

        /// <summary>
        /// Runs one connection's exchange in a fixed order. First the cached statuses are retried,
        /// then, each behind its connection flag, XML is sent, typed files are sent, the mailbox is
        /// received and statuses are fetched. Cached statuses go first so their tracking IDs leave
        /// the cache before the mailbox listing is checked against it.
        /// </summary>
        private void sendReceive(ConnectionSettings connection, EDIService service, IEdiController controller)
        {
            EdiLogger.Info(string.Format("Sending and receiving for \"{0}\" connection...", connection.Name));
            changeDocumentStatusesFromCache(connection, service);
            if (connection.SendFiles)
            {
                sendXml(connection, service, controller);
                // Cancellation during sendXml stops the method before binaries are sent. The
                // controller was already updated inside sendXml.
                if (controller != null && controller.IsCanceled()) { return; }
                sendBinaries(connection, service, controller);
                if (controller != null)
                {
                    if (controller.IsCanceled())
                    {
                        controller.SetStatusMessage("Canceling...");                    
                        controller.HideProgress();
                        return;
                    }
                    controller.SetStatusMessage("Files has been send.");
                    controller.HideProgress();
                }
            }
            if (connection.ReceiveFiles)
            {
                receiveListMBFiles(connection, service, controller);
            }
            // The status step is not preceded by a cancellation check. A cancellation during
            // receiving is only acted on in the block after it.
            if (connection.GetStatuses)
            {
                if (controller != null)
                {
                    controller.SetStatusMessage(string.Format("Getting statuses for \"{0}\"...", connection.Name));
                }
                getStatuses(connection, service);
            }
            if (controller != null)
            {
                if (controller.IsCanceled())
                {
                    controller.SetStatusMessage("Canceling...");                    
                    controller.HideProgress();
                    return;
                }
                controller.SetStatusMessage(string.Format("Send/Receive for \"{0}\" is done.",connection.Name));
            }
            EdiLogger.Info(string.Format("Sending and receiving for \"{0}\" connection... done", connection.Name));
        }

        /// <summary>
        /// Fetches outgoing statuses with ListPBExAll. SaveOutStatuses stores them under the status
        /// path and returns a status string, which is then sent back with Send using the
        /// connection's own user as partner and "STATUS" as document type. If parsing or saving
        /// fails, getResult stays false and nothing is sent back.
        /// </summary>
        private void getStatuses(ConnectionSettings connection, EDIService service)
        {
            try
            {
                EdiLogger.Info(string.Format("\"{0}\" receiving statuses...", connection.Name));
                RetRes result = new RetRes();
                try
                {
                    result = service.ListPBExAll(connection.Credentials.User, connection.Credentials.Password);
                }
                catch (Exception ex)
                {
                    result.res = "00000004";
                    result.cnt = ex.Message;
                }
                if (checkForError(result, connection))
                {
                    EdiLogger.Info(string.Format("\"{0}\" receiving statuses... done", connection.Name));
                    XmlDocument doc = new XmlDocument();
                    bool getResult = true;
                    string statusString = string.Empty;
                    try
                    {
                        // LoadXml throws on content that is not XML, which sets getResult to false
                        // in the catch below.
                        doc.LoadXml(result.cnt);
                        statusString = EdiFiles.SaveOutStatuses(doc, connection.Name, _ediSettings.Paths.StatusPath, _ediSettings.Paths.UseSeperateFoldersForAccount);                        
                        EdiLogger.Info(string.Format("Statuses of \"{0}\" has been saved.", connection.Name));
                    }
                    catch (Exception ex)
                    {
                        getResult = false;
                        EdiLogger.Error(string.Format("Can't read ListPBexAll: {0}.", ex.Message), connection);
                    }
                    if (getResult)
                    {
                        EdiLogger.Info(string.Format("\"{0}\" sending statuses back...", connection.Name));
                        RetRes refRes = new RetRes();
                        try
                        {
                            refRes = service.Send(connection.Credentials.User, connection.Credentials.Password, connection.Credentials.User, "STATUS", "", "", "N", "", statusString, 100);
                        }
                        catch (Exception ex)
                        {
                            refRes.res = "00000004";
                            refRes.cnt = ex.Message;
                        }
                        if (checkForError(refRes, connection))
                        {
                            EdiLogger.Info(string.Format("\"{0}\" sending statuses back... done", connection.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't get \"ListPBExAll\": {0}.", ex.Message), connection);
                EdiLogger.Debug(string.Format("getStatuses: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps a service result code to log output and returns true only for "00000000". For any
        /// other code the reply text is also sent as a notification, prefixed with the user, for
        /// example "[user] timeout". A null result is logged and returns false without a
        /// notification. "00000004" is the code this class assigns to caught exceptions.
        /// </summary>
        private bool checkForError(RetRes result, ConnectionSettings connection)
        { 
            if (result == null)
            {
                EdiLogger.Error("Returned result is null.", connection);
                return false;
            }
            bool success = false;
            switch (result.res)
            {
                case "00000000":
                    success = true;
                    break;
                case "00000001":
                    EdiLogger.Error("Authentication error", connection);
                    break;
                case "00000003":
                    EdiLogger.Error(string.Format("Internal service error: {0}.", result.cnt), connection);
                    break;
                case "00000004":
                    EdiLogger.Error(string.Format("Internal service error: {0}.", result.cnt), connection);
                    break;
                case "00000005":
                    EdiLogger.Error(string.Format("Timeout error: {0}.", result.cnt), connection);
                    break;
                case "00000006":
                    EdiLogger.Error(string.Format("WEB error: {0}.", result.cnt), connection);
                    break;
                case "00000007":
                    EdiLogger.Error(string.Format("No such buyers iln for sellers iln error: {0}.", result.cnt), connection);
                    break;
                // Logged at info level, but success stays false, so this code still returns false
                // and still creates a notification.
                case "00000008":
                    EdiLogger.Info("There is no new statuses.");
                    break;
                default:
                    EdiLogger.Error(string.Format("Unknown error: {0}, {1}.", result.res, result.cnt), connection);
                    break;
            }
            if (!success)
            {
                addNotification(string.Format("[{0}] {1}", connection.Credentials.User, result.cnt.Trim()));
            }
            return success;
        }

        /// <summary>
        /// Same code mapping as the RetRes overload, for EdiFileData replies. The message text
        /// comes from fileName, where receiveBinaryFile stores the exception message. The
        /// notification text is not trimmed here.
        /// </summary>
        private bool checkForError(EdiFileData result, ConnectionSettings connection)
        {
            if (result == null)
            {
                EdiLogger.Error("Returned result is null.", connection);
                return false;
            } 
            bool success = false;
            switch (result.res)
            {
                case "00000000":
                    success = true;
                    break;
                case "00000001":
                    EdiLogger.Error("Authentication error", connection);
                    break;
                case "00000003":
                    EdiLogger.Error(string.Format("Internal service error: {0}.", result.fileName), connection);
                    break;
                case "00000004":
                    EdiLogger.Error(string.Format("Internal service error: {0}.", result.fileName), connection);
                    break;
                case "00000005":
                    EdiLogger.Error(string.Format("Timeout error: {0}.", result.fileName), connection);
                    break;
                case "00000006":
                    EdiLogger.Error(string.Format("WEB error: {0}.", result.fileName), connection);
                    break;
                case "00000007":
                    EdiLogger.Error(string.Format("No such buyers iln for sellers iln error: {0}.", result.fileName), connection);
                    break;
                case "00000008":
                    EdiLogger.Info("There is no new statuses.");
                    break;
                default:
                    EdiLogger.Error(string.Format("Unknown error: {0}, {1}.", result.res, result.fileName), connection);
                    break;
            }
            if (!success)
            {
                addNotification(string.Format("[{0}] {1}", connection.Credentials.User, result.fileName));
            }
            return success;
        }

        /// <summary>
        /// Logs the target controller name at debug level, then creates the notification.
        /// Exceptions from CreateNotification are logged through ErrorWithoutEmail and swallowed,
        /// so a notification failure does not stop the exchange.
        /// </summary>
        private void addNotification(string message)
        {
            EdiLogger.Debug("!!!!!!!!!!!!!!!!!!!!!Send to notify " + GetControllerName());
            try
            {
                EdiLogger.CreateNotification(message);
            }
            catch (Exception ex)
            {
                EdiLogger.ErrorWithoutEmail(ex.Message);
            }
        }

        /// <summary>
        /// Returns the raw relationships XML text on success, otherwise null. Both analyze methods
        /// treat null or empty input as "no relations" and return an empty collection.
        /// </summary>
        private string getRelations(ConnectionSettings connection, EDIService service)
        {
            try
            {
                EdiLogger.Info(string.Format("\"{0}\" receiveing relations...", connection.Name));
                RetRes result = new RetRes();
                try
                {
                    result = service.Relationships(connection.Credentials.User, connection.Credentials.Password, 100);
                }
                catch (Exception ex)
                {
                    result.res = "00000004";
                    result.cnt = ex.Message;
                }
                if (checkForError(result, connection))
                {
                    EdiLogger.Info(string.Format("\"{0}\" receiveing relations... done", connection.Name));
                    return result.cnt;
                }
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't get \"Relations\": {0}.", ex.Message), connection);
            }
            return null;
        }

        /// <summary>
        /// Builds a new client for each connection, with the connection's URL and the global
        /// timeout in milliseconds. When a proxy is enabled, it uses either the system proxy or the
        /// configured address and credentials.
        /// </summary>
        private EDIService getService(ConnectionSettings connection)
        {
            EDIService service = new EDIService();
            service.Url = connection.Address;
            service.Timeout = this.Settings.TimeoutMS;
            if (_ediSettings.Proxy.UseProxy)
            {
                if (_ediSettings.Proxy.AutomaticallyDetect)
                {
                    service.Proxy = WebRequest.GetSystemWebProxy();
                }
                else
                {
                    try
                    {
                        // The second argument makes local addresses bypass the proxy, and no extra
                        // bypass list is given. If this constructor throws, the error is logged
                        // and the service is returned with its default proxy.
                        service.Proxy = new WebProxy(_ediSettings.Proxy.Address, true, null, _ediSettings.Proxy.Credentials.Credential);
                    }
                    catch (Exception ex)
                    {
                        EdiLogger.Error(string.Format("Can't setup proxy settings: {0}", ex.Message), connection);
                    }
                }
            }
            return service;
        }

        /// <summary>
        /// Collects distinct document types from relation elements whose direction, trimmed and
        /// compared case-insensitively, is "out". For relations "out ORDERS", "out ORDERS" and "in
        /// INVOICE", the result holds one entry, ORDERS. A parse error or a missing child element
        /// throws and is logged, and the types collected up to that point are returned.
        /// </summary>
        private OutDocumentTypeCollection analyzeOutRelations(string relations)
        {
            OutDocumentTypeCollection settings = new OutDocumentTypeCollection();
            try
            {
                if (!string.IsNullOrEmpty(relations))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(relations);
                    XmlNodeList nodes = doc.GetElementsByTagName("relation");
                    foreach (XmlNode node in nodes)
                    {
                        if (node["direction"].InnerText != null && node["direction"].InnerText.Trim().ToLower() == "out")
                        {
                            string type = node["document-type"].InnerText;
                            // Empty types are ignored, and Contains stops a second relation of the
                            // same type from adding a duplicate entry.
                            if (!string.IsNullOrEmpty(type) && !settings.Contains(type))
                            {
                                OutDocumentTypeSettings dType = new OutDocumentTypeSettings();
                                dType.DocumentType = type;
                                settings.Add(dType);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't analyze out relations: {0}", ex.Message));
                EdiLogger.Debug(string.Format("analyzeOutRelations: {0}", ex.Message));
            }
            return settings;
        }

        /// <summary>
        /// The mirror of analyzeOutRelations for direction "in", producing an
        /// InDocumentTypeCollection. It follows the same de-duplication and the same partial-result
        /// behaviour on errors.
        /// </summary>
        private InDocumentTypeCollection analyzeInRelations(string relations)
        {
            InDocumentTypeCollection settings = new InDocumentTypeCollection();
            try
            {
                if (!string.IsNullOrEmpty(relations))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(relations);
                    XmlNodeList nodes = doc.GetElementsByTagName("relation");
                    foreach (XmlNode node in nodes)
                    {
                        if (node["direction"].InnerText != null && node["direction"].InnerText.Trim().ToLower() == "in")
                        {
                            string type = node["document-type"].InnerText;
                            if (!string.IsNullOrEmpty(type) && !settings.Contains(type))
                            {
                                InDocumentTypeSettings dType = new InDocumentTypeSettings();
                                dType.DocumentType = type;
                                settings.Add(dType);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't analyze in relations: {0}", ex.Message));
                EdiLogger.Debug(string.Format("analyzeInRelations: {0}", ex.Message));
            }
            return settings;
        }

        private bool CertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a client, downloads the relations and keeps the outgoing ones. It returns an
        /// empty collection when the download or parsing fails.
        /// </summary>
        public OutDocumentTypeCollection GetOutRelations(ConnectionSettings connection)
        {
            EDIService service = getService(connection);
            string relations = getRelations(connection, service);
            return analyzeOutRelations(relations);
        }

        /// <summary>
        /// Works like GetOutRelations but keeps the incoming document types.
        /// </summary>
        public InDocumentTypeCollection GetInRelations(ConnectionSettings connection)
        {
            EDIService service = getService(connection);
            string relations = getRelations(connection, service);
            return analyzeInRelations(relations);
        }

        /// <summary>
        /// Starts the Windows service named "EdiUpdate service" through ServiceController. Errors
        /// such as the service being missing or already started are logged and not rethrown.
        /// </summary>
        public void StartUpdateService()
        {
            try
            {
                EdiLogger.Info("Starting EdiUpdate service...");
                ServiceController controller = new ServiceController("EdiUpdate service");
                controller.Start();
                EdiLogger.Info("Starting EdiUpdate service... done");
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("Can't start EdiUpdate service: {0}.", ex.Message));
            }
        }

        /// <summary>
        /// The main entry point for one full pass over all connections. Licences are reloaded
        /// first, then each connection is handled in its own try, so one failing connection does
        /// not stop the others. After the loop, the configured parser application is started and
        /// the backup folder is trimmed. The once flag only decides whether the controller is left
        /// showing "Stoped" or "Running".
        /// </summary>
        public void SendReceiveAll(bool once, IEdiController controller)
        {
            EdiLogger.Debug("SendReceiveAll Begin");
            if (controller != null)
            {
                controller.SetStatusMessage("Sending and receiving all...");
            }
            EdiLogger.Info("Sending and receiving all...");
            // Clearing and reloading the licences on every pass means an added or removed *.key
            // file takes effect on the next pass.
            GetLicences();
            foreach (ConnectionSettings connection in _ediSettings.Connections)
            {
                if (connection.IgnoreCertificate)
                {
                    ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(CertificateValidationCallback);
                }
                try
                {
                    // A disabled connection is skipped before the cancellation check, and its skip
                    // is logged.
                    if (!connection.UseConnection)
                    {
                        EdiLogger.Info(string.Format("Skip \"{0}\" connection.", connection.Name));
                        continue;
                    }
                    if (controller != null)
                    {
                        if (controller.IsCanceled())
                        {
                            controller.SetStatusMessage("Canceling...");
                            controller.HideProgress();
                            break;
                        }
                        controller.SetStatusMessage(string.Format("Setting up \"{0}\" connection...", connection.Name));
                    }
                    // A connection runs only if its user name is a key in the licence table. The
                    // licensed password is not compared here.
                    if (!_licence.ContainsKey(connection.Credentials.User))
                    {
                        EdiLogger.Warn(string.Format("No licence for \"{0}\" connection, user \"{1}\".", connection.Name, connection.Credentials.User));
                        continue;
                    }

                    EDIService service = getService(connection);                    
                    EdiLogger.Info("Checking for need update...");
                    RetRes result = new RetRes();
                    try
                    {
                        // A failed check is logged and notified by checkForError, but the method
                        // still falls through to sendReceive.
                        result = service.NeedUpdate(connection.Credentials.User, connection.Credentials.Password, 100);
                    }
                    catch (Exception ex)
                    {
                        result.res = "00000004";
                        result.cnt = ex.Message;
                    }
                    if (checkForError(result, connection))
                    {
                        // Only a reply of "true", ignoring case and surrounding spaces, starts the
                        // update service. The exchange for this connection continues either way.
                        if (result.cnt.ToLower().Trim() == "true")
                        {
                            try
                            {
                                StartUpdateService();
                            }
                            catch (Exception ex)
                            {
                                EdiLogger.Error(string.Format("Can't start EdiUpdate process: {0}", ex.Message), connection);
                            }
                        }
                        EdiLogger.Info("Checking for need update... done");
                    }                    
                    sendReceive(connection, service, controller);
                }
                catch (Exception ex)
                {
                    EdiLogger.Error(string.Format("Can't setup connection settings: {0}", ex.Message), connection);
                }
                finally
                {
                    if (connection.IgnoreCertificate)
                    {
                        ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(CertificateValidationCallback);
                    }
                }
            }
            // Runs after the loop even when cancellation broke out of it. RunApplication does not
            // wait for the started process.
            if (!string.IsNullOrEmpty(_ediSettings.Parser.Path))
            {
                RunApplication(_ediSettings.Parser.Path);
            }
            if (controller != null)
            {
                controller.SetStatusMessage("Clearing backup...");
            }
            // Trims the backup folder according to the KeepBackup setting after every pass.
            EdiFiles.ClearBackup(_ediSettings.Paths.BackupPath, _ediSettings.Archive.KeepBackup);
            if (controller != null)
            {
                if (once)
                {
                    controller.SetStatusMessage("Stoped");
                }
                else
                {
                    controller.SetStatusMessage("Running");
                }
                controller.HideProgress();
            }
            EdiLogger.Info("Sending and receiving all... done");
            EdiLogger.Debug("SendReceiveAll End");
        }

        /// <summary>
        /// Writes the current settings object to settings.xml, relative to the current directory.
        /// </summary>
        public void SerializeSetting()
        {
            _ediSettings.Serialize(_settingsFilePath);
        }

        /// <summary>
        /// Reloads settings.xml into the existing settings object instead of creating a new one.
        /// </summary>
        public void DeserializeSetting()
        {
            _ediSettings.Deserialize(_settingsFilePath);
        }

        /// <summary>
        /// Reads the file line by line. Each raw line is passed to EdiEncription.Decrypt, and the
        /// result must split on "&lt;*-EdiSplitter-*&gt;" into exactly two non-empty parts, or the
        /// line is ignored. The prefixes are then stripped, so
        /// "User=u1&lt;*-EdiSplitter-*&gt;Password=p1" gives user "u1" and password "p1". A later
        /// line or file for the same user overwrites the earlier password. A line that throws is
        /// logged and skipped.
        /// </summary>
        public void GetLicence(string file)
        {
            StreamReader reader = new StreamReader(file);            
            while (!reader.EndOfStream)
            {
                try
                {
                    string decrypted = reader.ReadLine();
                    string encrypted = EdiEncription.Decrypt(decrypted, true);
                    string[] result = encrypted.Split(new string[] { "<*-EdiSplitter-*>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (2 == result.Length)
                    {
                        // Replace removes every "User=" in the first part, not only a leading one,
                        // and the same holds for "Password=" in the second part.
                        string user = result[0].Replace("User=", "");
                        string password = result[1].Replace("Password=", "");
                        if (_licence.ContainsKey(user))
                        {
                            _licence[user] = password;
                        }
                        else
                        {
                            _licence.Add(user, password);
                        }
                    }
                }
                catch (Exception ex)
                {
                    EdiLogger.Error(string.Format("Can't read licence file: {0}", ex.Message));
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Rebuilds the licence table from every *.key file in the process's current directory, in
        /// the order GetFiles returns them. With no key files the table stays empty, and
        /// SendReceiveAll then skips every connection with a warning.
        /// </summary>
        public void GetLicences()
        {
            _licence.Clear();
            DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory());
            FileInfo[] info = dir.GetFiles("*.key");
            foreach (FileInfo file in info)
            {
                GetLicence(file.FullName);
            }
        }

        /// <summary>
        /// Starts the given executable directly rather than through the shell, in a normal window
        /// with the user profile loaded, and returns without waiting for it to exit. Start
        /// failures, such as a missing file, are logged.
        /// </summary>
        public void RunApplication(string file)
        {
            try
            {
                EdiLogger.Info(string.Format("Starting application \"{0}\"...", file));
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(file);
                info.LoadUserProfile = true;
                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal; 
                info.UseShellExecute = false;
                info.CreateNoWindow = false;              
                System.Diagnostics.Process.Start(info);
                EdiLogger.Info(string.Format("Starting application \"{0}\"... done", file));
            }
            catch (Exception ex)
            {
                EdiLogger.Error(string.Format("While starting application: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds the name written in the notification debug line. For example, a ControllerName of
        /// " Shop1 " gives "Shop1 - EdiController", and a null or empty name gives "EdiController".
        /// </summary>
        public string GetControllerName()
        {
            if (!string.IsNullOrEmpty(_ediSettings.ControllerName))
            {
                return string.Format("{0} - EdiController", _ediSettings.ControllerName.Trim());
            }
            else
            {
                return "EdiController";
            }
        }

        #endregion
    }
}
