/*
 * Static helpers that put EDI documents and related files on disk under configured folders, and
 * that tidy those folders. The save and backup methods build a folder as
 * base[/connection][/documentType] and use IsInsideFolder to check that the result still lies
 * under the base. They create the folder when it is missing and name files with a 17-digit
 * timestamp that runs down to the millisecond. CreateBufferFolder and MoveFromBufferFolder work as
 * a pair: the first parks a folder's unlocked files in its buffer subfolder, and the second moves
 * them out again and deletes the buffer. Several methods read layout flags, the output encoding
 * and SMTP options from the shared EdiLogic.Instance.Settings, and most failures are logged rather
 * than thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Threading;
using System.Text.RegularExpressions;

using EdiCore.Settings;
using EdiCore.Logic;

namespace EdiCore.Utils
{
  public class EdiFiles
  {
    /// <summary>
    /// Year down to milliseconds, 17 digits in all; it is appended to generated, backup and error
    /// file names.
    /// </summary>
    private static string _fileTimeStampFormat = "yyyyMMddHHmmssfff";

    /// <summary>
    /// Walks the tree depth first and deletes files but never folders, so the directory structure
    /// stays in place. A file is deleted when its age since creation is at least days whole days;
    /// days == 0 deletes every file.
    /// </summary>
    private static void ClearDirectory(DirectoryInfo dir, int days)
    {
      FileInfo[] files = dir.GetFiles();
      if (files.Length > 0)
      {
        for (int i = files.Length - 1; i >= 0; --i)
        {
          FileInfo file = files[i];
          // TimeSpan.Days truncates, so a file created 2 days and 23 hours ago has Days == 2 and
          // survives when days is 3.
          TimeSpan span = DateTime.Now.Subtract(file.CreationTime);
          if (span.Days >= days || days == 0)
          {
            try
            {
              file.Delete();
              // A failed delete is logged and the loop moves on to the next file.
              EdiLogger.Info(string.Format(
                "File \"{0}\" has been deleted.", file.FullName));
            }
            catch (Exception e)
            {
              EdiLogger.Error(string.Format(
                "Can't delete \"{0}\" file: {1}", file.FullName, e.Message));
            }
          }
        }
      }
      DirectoryInfo[] directories = dir.GetDirectories();
      if (directories.Length > 0)
      {
        for (int i = directories.Length - 1; i >= 0; i--)
        {
          DirectoryInfo directory = directories[i];
          // Recursion applies the same age rule to every nested folder.
          ClearDirectory(directory, days);
        }
      }
    }

    /// <summary>
    /// Strips characters from a generated or given file name, for example "INV/12:3" becomes
    /// "INV123". Spaces and dots are kept, and the connection and document type used as folder
    /// names are not passed through here.
    /// </summary>
    private static string RemoveSystemCharacters(string source)
    {
      string result = source.Replace("<", "");
      result = result.Replace(">", "");
      result = result.Replace(":", "");
      result = result.Replace("/", "");
      result = result.Replace(@"\", "");
      result = result.Replace("\\", "");
      result = result.Replace("|", "");
      result = result.Replace("?", "");
      result = result.Replace("*", "");
      result = result.Replace("!", "");
      result = result.Replace("#", "");
      result = result.Replace(";", "");
      result = result.Replace("[", "");
      result = result.Replace("]", "");
      result = result.Replace("{", "");
      result = result.Replace("}", "");
      return result;
    }

    /// <summary>
    /// Both paths are made absolute and end with exactly one separator before the prefix test.
    /// Without that, "C:\data" would appear to contain "C:\database". The test ignores case, equal
    /// paths count as inside, and a null or empty path means the current directory.
    /// </summary>
    private static bool IsInsideFolder(string basePath, string path)
    {
      char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
      string baseFull = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath).TrimEnd(separators) + Path.DirectorySeparatorChar;
      string full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators) + Path.DirectorySeparatorChar;
      // Because ".." segments were resolved by GetFullPath, a connection or document type such as
      // ".." that climbs out of the base fails this test.
      return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Applies ClearDirectory's age rule under path. A missing folder only produces the start and
    /// end log lines.
    /// </summary>
    public static void ClearBackup(string path, int days)
    {
      EdiLogger.Debug(string.Format("Clearing backup \"{0}\"...", path));

      EdiLogger.Info(string.Format("Clearing backup \"{0}\"...", path));
      string fullPath = System.IO.Path.GetFullPath(path);
      if (Directory.Exists(fullPath))
      {
        DirectoryInfo dir = new DirectoryInfo(fullPath);
        ClearDirectory(dir, days);
      }

      EdiLogger.Debug(string.Format("Clearing backup \"{0}\"...", path));
      EdiLogger.Info(string.Format("Clearing backup \"{0}\"... done", path));
    }

    /// <summary>
    /// Creates path and path/buffer, then moves every file directly in path into buffer.
    /// Subfolders, including buffer itself, stay where they are. Returns the buffer folder, which
    /// MoveFromBufferFolder later empties and deletes.
    /// </summary>
    public static string CreateBufferFolder(string path)
    {
      EdiLogger.Debug(string.Format("Creating buffer folder \"{0}\"...", path));

      EdiLogger.Info(string.Format("Creating buffer folder \"{0}\"...", path));
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }
      string bufferFolder = Path.Combine(path, "buffer");
      if (!Directory.Exists(bufferFolder))
      {
        Directory.CreateDirectory(bufferFolder);
      }
      else
      {
        // An existing buffer is reported but reused, so its old files stay and new ones are given
        // non-colliding names beside them.
        EdiLogger.Warn(string.Format(
          "\"{0}\" already exist, it is not correct, EdiConnector was turned off by force", bufferFolder));
        EdiLogger.Debug(string.Format(
          "\"{0}\" already exist, it is not correct, EdiConnector was turned off by force", bufferFolder));
      }

      DirectoryInfo di = new DirectoryInfo(path);
      foreach (FileInfo file in di.GetFiles())
      {
        try
        {
          // An exclusive open that throws means another process still holds the file, so it is
          // skipped and left in place for a later pass.
          FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
          stream.Close(); 
        }
        catch(Exception e)
        {
          EdiLogger.Warn(string.Format(
            "File \"{0}\" can't be moved into buffer folder: {1}.", file.Name, e.Message));
          continue; 
        }
        int i = 1;
        string newPath = Path.Combine(bufferFolder, file.Name);
        // Adds an increasing suffix until the name is free: "a.xml" becomes "a_1.xml", then
        // "a_2.xml".
        while (File.Exists(newPath))
        {
          newPath = Path.Combine(bufferFolder, string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(file.Name), i, file.Extension));
          i++;
        }
        try
        {
          file.MoveTo(newPath);
        }
        catch (Exception e)
        {
          EdiLogger.Warn(string.Format(
            "File \"{0}\" can't be moved into buffer folder: {1}.", file.Name, e.Message));
        }
      }

      EdiLogger.Debug(string.Format("Creating buffer folder \"{0}\"... done", path));
      EdiLogger.Info(string.Format("Creating buffer folder \"{0}\"... done", path));
      return bufferFolder;
    }

    /// <summary>
    /// Moves every top-level file of buffer into moveTo under the same name and then deletes buffer
    /// recursively. Both folders are created first, so the enumeration and the delete do not fail
    /// on a missing folder.
    /// </summary>
    public static void MoveFromBufferFolder(string buffer, string moveTo)
    {
      EdiLogger.Debug(string.Format("Moving files from buffer folder \"{0}\" to \"{1}\"...", buffer, moveTo));

      if (!Directory.Exists(buffer))
      {
        Directory.CreateDirectory(buffer);
      }
      if (!Directory.Exists(moveTo))
      {
        Directory.CreateDirectory(moveTo);
      }

      DirectoryInfo di = new DirectoryInfo(buffer);
      foreach (FileInfo file in di.GetFiles())
      {
        try
        {
          // MoveTo throws when moveTo already holds that name; the failure is logged and the file
          // is left in buffer.
          file.MoveTo(Path.Combine(moveTo, file.Name));
        }
        catch (Exception e)
        {
          EdiLogger.Warn(string.Format(
            "File \"{0}\" can't be moved from buffer folder: {1}.", file.Name, e.Message));
        }
      }

      EdiLogger.Debug(string.Format("Moving files from buffer folder \"{0}\" to \"{1}\"... done", buffer, moveTo));

      EdiLogger.Debug(string.Format("Deleting buffer folder \"{0}\"...", buffer));
      // The recursive delete removes buffer together with anything still inside it, including
      // files whose move just failed.
      di.Delete(true);
      EdiLogger.Debug(string.Format("Deleting buffer folder \"{0}\"... done", buffer));
    }

    /// <summary>
    /// Writes text to importPath[/connection][/documentType]/name using the configured encoding and
    /// returns the full path, or "" when the folder escapes importPath or the write fails. When
    /// file is empty the name is "&lt;type&gt;_&lt;number&gt;_&lt;timestamp&gt;.txt".
    /// </summary>
    public static string SaveTextFile(string text, string file, string documentType, string documentNumber, string connection, string importPath, bool seperateFolders, bool seperateFoldersForAccount)
    {
      string fileName = "";
      if (string.IsNullOrEmpty(file))
      {
        // Waiting at least a millisecond makes it less likely that two back-to-back calls get the
        // same timestamp and so the same name.
        Thread.Sleep(1);
        fileName = string.Format("{0}_{1}_{2}.txt", documentType, documentNumber, DateTime.Now.ToString(_fileTimeStampFormat));
      }
      else
      {
        fileName = file;
      }

      fileName = RemoveSystemCharacters(fileName);
      string path = importPath;
      // The account folder is added before the document-type folder, giving
      // importPath/connection/documentType.
      if (seperateFoldersForAccount)
      {
        path = Path.Combine(path, connection);
      }
      if (seperateFolders)
      {
        path = Path.Combine(path, documentType);
      }
      if (!IsInsideFolder(importPath, path))
      {
        EdiLogger.Error(string.Format("Can't save text in \"{0}\": folder is outside of \"{1}\".", path, importPath));
        return "";
      }
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }
      fileName = Path.Combine(path, fileName);

      EdiLogger.Info(string.Format("Saving text \"{0}\" file...", fileName));
      try
      {
        // Encoding.GetEncoding throws on a name it does not know; the catch below then logs it and
        // returns "".
        string encoding = EdiLogic.Instance.Settings.Documents.XmlEncoding;
        // File.Create replaces an existing file of the same name.
        Stream writeStream = File.Create(fileName);
        StreamWriter writer = new StreamWriter(writeStream, Encoding.GetEncoding(encoding));
        writer.Write(text);
        writer.Close();
        writeStream.Close();
        EdiLogger.Info(string.Format("Saving text \"{0}\" file... done", fileName));
        return fileName;
      }
      catch (Exception e)
      {
        EdiLogger.Error(string.Format("Can't save text in \"{0}\": {1}.", fileName, e.Message));
        return "";
      }
    }

    /// <summary>
    /// Follows the same naming, folder and containment steps as SaveTextFile, but writes the bytes
    /// unchanged with FileMode.Create, which overwrites an existing file. Returns the full path or
    /// "".
    /// </summary>
    public static string SaveBinaryFile(byte[] data, string file, string documentType, string documentNumber, string connection, string importPath, bool seperateFolders, bool seperateFoldersForAccount)
    {
      string fileName = "";
      if (string.IsNullOrEmpty(file))
      {
        Thread.Sleep(1);
        fileName = string.Format("{0}_{1}_{2}.txt", documentType, documentNumber, DateTime.Now.ToString(_fileTimeStampFormat));
      }
      else
      {
        fileName = file;
      }

      fileName = RemoveSystemCharacters(fileName);
      string path = importPath;
      if (seperateFoldersForAccount)
      {
        path = Path.Combine(path, connection);
      }
      if (seperateFolders)
      {
        path = Path.Combine(path, documentType);
      }
      if (!IsInsideFolder(importPath, path))
      {
        EdiLogger.Error(string.Format("Can't save binary document in \"{0}\": folder is outside of \"{1}\".", path, importPath));
        return "";
      }
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }
      fileName = Path.Combine(path, fileName);

      EdiLogger.Info(string.Format("Saving \"{0}\" file...", fileName));
      try
      {
        FileStream stream = new FileStream(fileName, FileMode.Create);
        stream.Write(data, 0, data.Length);
        stream.Close();
        EdiLogger.Info(string.Format("Saving \"{0}\" file... done", fileName));
        return fileName;
      }
      catch (Exception e)
      {
        EdiLogger.Error(string.Format("Can't save binary document in \"{0}\": {1}.", fileName, e.Message));
        return "";
      }
    }

    /// <summary>
    /// Follows the same naming, folder and containment steps as SaveTextFile, but gives a generated
    /// name the .xml extension and writes through XmlDocument.Save. Returns the full path or "".
    /// </summary>
    public static string SaveFile(XmlDocument document, string file, string documentType, string documentNumber, string connection, string importPath, bool seperateFolders, bool seperateFoldersForAccount)
    {
      string fileName = "";
      if (string.IsNullOrEmpty(file))
      {
        Thread.Sleep(1);
        fileName = string.Format("{0}_{1}_{2}.xml", documentType, documentNumber, DateTime.Now.ToString(_fileTimeStampFormat));
      }
      else
      {
        fileName = file;
      }

      fileName = RemoveSystemCharacters(fileName);
      string path = importPath;
      if (seperateFoldersForAccount)
      {
        path = Path.Combine(path, connection);
      }
      if (seperateFolders)
      {
        path = Path.Combine(path, documentType);
      }
      if (!IsInsideFolder(importPath, path))
      {
        EdiLogger.Error(string.Format("Can't save xml document in \"{0}\": folder is outside of \"{1}\".", path, importPath));
        return "";
      }
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }
      fileName = Path.Combine(path, fileName);

      EdiLogger.Info(string.Format("Saving \"{0}\" file...", fileName));
      try
      {
        document.Save(fileName);
        EdiLogger.Info(string.Format("Saving \"{0}\" file... done", fileName));
        return fileName;
      }
      catch (Exception e)
      {
        EdiLogger.Error(string.Format("Can't save xml document in \"{0}\": {1}.", fileName, e.Message));
        return "";
      }
    }

    /// <summary>
    /// Maps an extension to a MIME type, ignoring case, so "PHOTO.JPG" gives image/jpeg. Unknown or
    /// missing extensions fall back to application/octet-stream.
    /// </summary>
    public static string GetFileMIMEType(string path)
    {
      try
      {
        string extension = System.IO.Path.GetExtension(path).ToLower();
        switch (extension)
        {
          case ".jpg":
          case ".jpeg":
            return "image/jpeg";
          case ".gif":
            return "image/gif";
          case ".png":
            return "image/png";
          case ".bmp":
            return "image/bmp";
          case ".txt":
            return "text/plain";
          case ".xml":
            return "text/xml";
          case ".zip":
            return "application/zip";
          default:
            return "application/octet-stream";
        }
      }
      catch
      {
        // Reached when ToLower runs on the null extension that GetExtension returns for a null
        // path, among other failures.
        return "application/octet-stream";
      }
    }

    /// <summary>
    /// Copies file to backupFolder[/connection][/documentType] as
    /// "&lt;name&gt;_&lt;timestamp&gt;&lt;ext&gt;", so "order.xml" becomes "order_" plus 17 digits
    /// plus ".xml". The folder flags come from global settings, not from parameters.
    /// </summary>
    public static void BackupFile(FileInfo file, string backupFolder, string connection, string documentType)
    {
      EdiLogger.Info(string.Format("Backing up file \"{0}\"...", file.FullName));
      string path = backupFolder;
      if (EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForAccount)
      {
        path = Path.Combine(path, connection);
      }
      if (EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForDocumentType)
      {
        path = Path.Combine(path, documentType);
      }
      if (!IsInsideFolder(backupFolder, path))
      {
        EdiLogger.Error(string.Format("Can't copy file \"{0}\" to \"{1}\": folder is outside of \"{2}\".", file.FullName, path, backupFolder));
        return;
      }
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }
      string fileName = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(file.Name), DateTime.Now.ToString(_fileTimeStampFormat), file.Extension);
      string dest = Path.Combine(path, fileName);

      try
      { 
        // CopyTo does not overwrite, so a name clash within the same millisecond throws and is
        // only logged.
        file.CopyTo(dest);
        EdiLogger.Info(string.Format("Backing up file \"{0}\" to \"{1}\"... done", file.FullName, dest)); 
      }
      catch (Exception e)
      {
        EdiLogger.Error(string.Format("Can't copy file \"{0}\" to \"{1}\": {2}", file.FullName, dest, e.Message));
      }
    }

    /// <summary>
    /// Works like BackupFile, with the same layout and name, but moves the file, so the source is
    /// gone after success.
    /// </summary>
    public static void MoveBackupFile(FileInfo file, string backupFolder, string connection, string documentType)
    {
      EdiLogger.Info(string.Format("Backing up file \"{0}\"...", file.FullName));
      string path = backupFolder;
      if (EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForAccount)
      {
        path = Path.Combine(path, connection);
      }
      if (EdiLogic.Instance.Settings.Paths.UseSeperateFoldersForDocumentType)
      {
        path = Path.Combine(path, documentType);
      }
      if (!IsInsideFolder(backupFolder, path))
      {
        EdiLogger.Error(string.Format("Can't move file \"{0}\" to \"{1}\": folder is outside of \"{2}\".", file.FullName, path, backupFolder));
        return;
      }
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }
      string fileName = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(file.Name), DateTime.Now.ToString(_fileTimeStampFormat), file.Extension);
      string dest = Path.Combine(path, fileName);

      try
      {
        file.MoveTo(dest);
        EdiLogger.Info(string.Format("Moving file to backup \"{0}\" to \"{1}\"... done", file.FullName, dest));
      }
      catch (Exception e)
      {
        EdiLogger.Error(string.Format("Can't move file \"{0}\" to \"{1}\": {2}", file.FullName, dest, e.Message));
      }
    }

    /// <summary>
    /// Answers a status document in three steps. It returns a response that lists only the
    /// tracking-id of each document-status-item, and writes those items grouped by upper-cased
    /// document-type to "&lt;TYPE&gt;_OUT_&lt;timestamp&gt;.xml". It also writes the text of each
    /// document-status-attachment to "OUT_&lt;timestamp&gt;.xml", all under
    /// statusPath[/connection].
    /// </summary>
    public static string SaveOutStatuses(XmlDocument document, string connection, string statusPath, bool seperateFolders)
    {
      StringBuilder result = new StringBuilder("<document-status-response>");

      XmlNodeList statuses = document.GetElementsByTagName("document-status-item");
      XmlNodeList attachments = document.GetElementsByTagName("document-status-attachment");
      Dictionary<string, List<XmlNode>> statusesByType = new Dictionary<string, List<XmlNode>>();
      foreach (XmlNode status in statuses)
      {
        // An item without a document-type or tracking-id child throws here, outside any try, so
        // the whole call fails.
        string documentType = status["document-type"].InnerText.ToUpper();
        string trackingId = status["tracking-id"].InnerText;

        result.Append("<document-status-item>");
        result.Append("<tracking-id>");
        result.Append(trackingId);
        result.Append("</tracking-id>");
        result.Append("</document-status-item>");

        // Because the key was upper-cased, items typed "inv" and "INV" share one group and one
        // file.
        if (statusesByType.ContainsKey(documentType))
        {
          statusesByType[documentType].Add(status);
        }
        else
        {
          List<XmlNode> statusesOfType = new List<XmlNode>();
          statusesOfType.Add(status);
          statusesByType.Add(documentType, statusesOfType);
        }
      }
      result.Append("</document-status-response>");

      foreach (KeyValuePair<string, List<XmlNode>> item in statusesByType)
      {
        try
        {
          EdiLogger.Info(string.Format("Saving out statuses for \"{0}\" document type...", item.Key));
          XmlDocument doc = new XmlDocument();
          string temp = "";
          foreach (XmlNode node in item.Value)
          {
            // The tabs and newlines only format the output; LoadXml reparses the text, so inner
            // XML that is not well-formed throws and only this group is skipped.
            temp += "\t<document-status-item>\n" + node.InnerXml + "\n\t</document-status-item>\n";
          }
          doc.LoadXml("<document-status-response>" + temp + "</document-status-response>");
          string path = statusPath;
          if (seperateFolders)
          {
            path = Path.Combine(path, connection);
          }
          // Here the checked path includes the file name, which is still fine for IsInsideFolder.
          // A document type containing separators or ".." is caught by it.
          path = Path.Combine(path, string.Format("{0}_OUT_{1}.xml", item.Key, DateTime.Now.ToString(_fileTimeStampFormat)));
          if (!IsInsideFolder(statusPath, path))
          {
            EdiLogger.Error(string.Format("Can't save out statuses for \"{0}\" document type: \"{1}\" is outside of \"{2}\"", item.Key, path, statusPath));
            continue;
          }
          if (!Directory.Exists(Path.GetDirectoryName(path)))
          {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
          }
          doc.Save(path);
          EdiLogger.Info(string.Format("Saving out statuses for \"{0}\" document type... done", item.Key));
        }
        catch (Exception e)
        {
          EdiLogger.Error(string.Format("Can't save out statuses for \"{0}\" document type: {1}", item.Key, e.Message));
        }
      }

      foreach (XmlNode attachment in attachments)
      {
        try
        {
          EdiLogger.Info(string.Format("Saving out statuses attachment..."));
          string path = statusPath;
          if (seperateFolders)
          {
            path = Path.Combine(path, connection);
          }
          path = Path.Combine(path, string.Format("OUT_{0}.xml", DateTime.Now.ToString(_fileTimeStampFormat)));
          if (!IsInsideFolder(statusPath, path))
          {
            EdiLogger.Error(string.Format("Can't save out statuses attachment: \"{0}\" is outside of \"{1}\"", path, statusPath));
            continue;
          }
          if (!Directory.Exists(Path.GetDirectoryName(path)))
          {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
          }
          // FileMode.Create overwrites, so two attachments stamped in the same millisecond end up
          // as a single file.
          using (FileStream fileStream = File.Open(path, FileMode.Create, FileAccess.Write))
          {
            using (StreamWriter writer = new StreamWriter(fileStream))
            {
              writer.WriteLine(attachment.InnerText);
            }
          }
          EdiLogger.Info(string.Format("Saving out statuses attachment... done"));
        }
        catch (Exception e)
        {
          EdiLogger.Error(string.Format("Can't save out statuses attachment: {0}", e.Message));
        }
      }

      return result.ToString();
    }

    /// <summary>
    /// Moves file into errorsFolder as "&lt;name&gt;_&lt;timestamp&gt;&lt;ext&gt;" and writes
    /// errorMessage beside it as "&lt;name&gt;_&lt;timestamp&gt;_error.txt". The shared timestamp
    /// pairs the two files. The move is not inside a try, so its failure reaches the caller.
    /// </summary>
    public static void MoveToErrors(FileInfo file, string errorsFolder, string errorMessage)
    {
      if (!Directory.Exists(errorsFolder))
      {
        Directory.CreateDirectory(errorsFolder);
      }

      string fileName = Path.GetFileNameWithoutExtension(file.Name);
      string extension = file.Extension;
      Thread.Sleep(1);
      string timeStamp = DateTime.Now.ToString(_fileTimeStampFormat);
      string newFileName = Path.Combine(errorsFolder, string.Format("{0}_{1}{2}", fileName, timeStamp, extension));
      file.MoveTo(Path.Combine(errorsFolder, newFileName));
      EdiLogger.Info(string.Format("File \"{0}\" has been moved to \"{1}\".", file.FullName, errorsFolder));

      // Uses the same timestamp as the moved file so the two names line up.
      string errFileName = Path.Combine(errorsFolder, string.Format("{0}_{1}_error.txt", fileName, timeStamp));
      try
      {
        StreamWriter writer = new StreamWriter(errFileName, false);
        writer.Write(errorMessage);
        writer.Close();
        // The email is tried only after the error text was written, and a failure to send is
        // handled inside EdiMail.
        if (EdiLogic.Instance.Settings.SMTP.SendError)
        {
          EdiMail.SendEmail(EdiLogic.Instance.Settings.SMTP, errorMessage, new string[] { file.FullName });
        }
        EdiLogger.Info(string.Format("Error description for \"{0}\" has been created: \"{1}\".", file.Name, errFileName));
      }
      catch (Exception e)
      {
        EdiLogger.Error(string.Format("Can not write into error file \"{0}\": {1}.", errFileName, e.Message));
      }
    }

    /// <summary>
    /// Chooses the import folder for a received file by walking documentTypes in order and stopping
    /// at the first entry for documentType that applies. An entry with no mask and no path is
    /// skipped, and an entry whose mask does not match is passed over. The document type is
    /// compared with ordinal, case-sensitive ==.
    /// </summary>
    public static string GetImportPath(InDocumentTypeCollection documentTypes, string fileName, string documentType, string defaultImportPath, ref bool useSeperateFolders, ref bool useSeperateFoldersForAccount)
    {
      if (documentTypes != null)
      {
        foreach (InDocumentTypeSettings docType in documentTypes)
        {
          if (docType.DocumentType == documentType)
          {
            // With no mask, the entry applies to every file of this type, but only once it names a
            // path.
            if (string.IsNullOrEmpty(docType.Mask))
            {
              if (string.IsNullOrEmpty(docType.Path))
                continue;
              else
              {
                // A dedicated path is used as it is, so both ref flags are cleared and the Save*
                // methods do not add connection or type subfolders.
                useSeperateFolders = false;
                useSeperateFoldersForAccount = false;
                return docType.Path;
              }
            }
            else if (Regex.IsMatch(fileName, docType.Mask))
            {
              // Regex.IsMatch is not anchored, so a mask "INV" matches "XINV_1.xml". An invalid
              // mask throws ArgumentException to the caller.
              if (!string.IsNullOrEmpty(docType.Path))
              {
                useSeperateFolders = false;
                useSeperateFoldersForAccount = false;
                return docType.Path;
              }
                
              // A matching mask without a path ends the search with the default folder and leaves
              // the ref flags as the caller passed them.
              return defaultImportPath;
            }
          }
        }
      }
      return defaultImportPath;
    }
  }
}
