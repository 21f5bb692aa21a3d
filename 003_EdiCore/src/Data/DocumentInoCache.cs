/*
 * Stores received-document entries in an XML file through XmlSerializer and offers lookups and
 * removal by tracking id and by receiver. Serialize overwrites the file and logs a failure as an
 * error. Deserialize replaces Documents with the list read from the file, or with an empty list
 * when reading fails, and logs that failure only at debug level. Both methods catch every
 * exception, so a caller never sees an I/O or XML error. All comparisons use exact, case-sensitive
 * string equality.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;

using EdiCore.Utils;

namespace EdiCore.Data
{
    /// <summary>
    /// Received documents whose status could not be changed to read; they are retried on the next
    /// pass. Kept in status_cache.xml.
    /// </summary>
    [XmlRoot("DocumentCache")]
    public class DocumentInoCache
    {
        /// <summary>
        /// Each entry is written as a document-info element inside the Documents element.
        /// </summary>
        [XmlArrayItem("document-info")]
        public DocumentInfoCollection Documents = new DocumentInfoCollection();

        public void Serialize(string filePath)
        {
            try
            {
                // Passing false overwrites the file, so it holds only the current list and never
                // an appended copy.
                StreamWriter stream = new StreamWriter(filePath, false);
                XmlSerializer serializer = new XmlSerializer(typeof(DocumentInoCache));
                try
                {
                    serializer.Serialize(stream, this);
                }
                finally
                {
                    // The stream is closed in finally, so a serialization error still releases the
                    // file before the outer catch logs it.
                    stream.Close();
                }
            }
            catch (Exception e)
            {
                EdiLogger.Error("Can't serialize document cache: " + e.Message);
            }
        }

        /// <summary>
        /// A missing or unreadable file leaves an empty cache.
        /// </summary>
        public void Deserialize(string filePath)
        {
            try
            {
                StreamReader stream = new StreamReader(filePath);
                XmlSerializer serializer = new XmlSerializer(typeof(DocumentInoCache));
                DocumentInoCache cache;
                try
                {
                    cache = (DocumentInoCache)serializer.Deserialize(stream);
                }
                finally
                {
                    stream.Close();
                }
                // The ?? keeps Documents non-null even if the deserialized object carries a null
                // collection.
                Documents = cache.Documents ?? new DocumentInfoCollection();
            }
            catch (Exception e)
            {
                EdiLogger.Debug("Can't deserialize document cache: " + e.Message);
                // A missing file is the usual first-run case, so it empties the cache without
                // raising an error.
                Documents = new DocumentInfoCollection();
            }
        }
    }

    public class DocumentInfoCollection : Collection<DocumentInfo>
    {
        public bool HasTrackingId(string trackingId)
        {
            foreach (DocumentInfo info in Items)
            {
                // The comparison is ordinal and case-sensitive, so "abc" does not match "ABC".
                if (info.TrackingId == trackingId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The documents received by the account iln.
        /// </summary>
        public DocumentInfo[] GetDocumentsForILN(string iln)
        {
            List<DocumentInfo> result = new List<DocumentInfo>();
            foreach (DocumentInfo info in Items)
            {
                if (info.Receiver == iln)
                    result.Add(info);
            }
            // A receiver with no entries gives an empty array, not null.
            return result.ToArray();
        }

        public void RemoveByTrackingId(string trackingId)
        {
            // Iterating backwards means RemoveAt never shifts an entry that is still to be
            // checked, so every entry with that id is removed.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].TrackingId == trackingId)
                    RemoveAt(i);
            }
        }
    }
}
