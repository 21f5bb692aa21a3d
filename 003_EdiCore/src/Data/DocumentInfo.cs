/*
 * Holds a document's header fields as strings and rebuilds them from an XML node with
 * XmlSerializer, which maps each child element of document-info onto the property carrying that
 * element name. Every backing field starts as an empty string, so an element missing from the XML
 * leaves its property empty rather than null. Deserialize logs its start and end through EdiLogger
 * and returns null when anything fails.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using EdiCore.Utils;

namespace EdiCore.Data
{
    [XmlRoot("document-info")]
    public class DocumentInfo
    {
        private string _partnerILN = "";

        [XmlElement("partner-iln")]
        public string PartnerILN
        {
            get { return _partnerILN; }
            set { _partnerILN = value; }
        }

        private string _trackingId = "";

        [XmlElement("tracking-id")]
        public string TrackingId
        {
            get { return _trackingId; }
            set { _trackingId = value; }
        }

        private string _documentType = "";

        [XmlElement("document-type")]
        public string DocumentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }

        private string _version = "";

        [XmlElement("document-version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _standard = "";

        [XmlElement("document-standard")]
        public string Standard
        {
            get { return _standard; }
            set { _standard = value; }
        }

        private string _test = "";

        [XmlElement("document-test")]
        public string Test
        {
            get { return _test; }
            set { _test = value; }
        }

        private string _status = "";

        [XmlElement("document-status")]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _number = "";

        [XmlElement("document-number")]
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        private string _date = "";

        [XmlElement("document-date")]
        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private string _controlNumber = "";

        [XmlElement("document-control-number")]
        public string ControlNumber
        {
            get { return _controlNumber; }
            set { _controlNumber = value; }
        }

        private string _receiveDate = "";

        [XmlElement("receive-date")]        
        public string ReceiveDate
        {
            get { return _receiveDate; }
            set { _receiveDate = value; }
        }

        private string _fileName = "";
        
        /// <summary>
        /// IsNullable lets the serializer accept an element marked xsi:nil, which sets FileName to
        /// null instead of keeping the empty default.
        /// </summary>
        [XmlElement(ElementName = "file-name", IsNullable = true)]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _receiver = "";

        [XmlElement(ElementName = "receiver", IsNullable=true)]
        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }

        /// <summary>
        /// Takes the node's outer XML as text and parses it with a new serializer for this type, so
        /// the node must itself be the document-info element; any other root name makes Deserialize
        /// throw, and the method then returns null.
        /// </summary>
        public static DocumentInfo Deserialize(XmlNode node)
        {
            DocumentInfo info = null;
            try
            {
                EdiLogger.Info("Deserializing document info...");
                // A null node throws here inside the try, so it also ends in a null result with
                // only a debug entry.
                StringReader reader = new StringReader(node.OuterXml);
                XmlSerializer serializer = new XmlSerializer(typeof(DocumentInfo));
                info = (DocumentInfo)serializer.Deserialize(reader);
                reader.Close();
                EdiLogger.Info("Deserializing document info... done");
            }
            catch (Exception ex)
            {
                // This goes to the debug log, which EdiLogger writes only while IsDebug is on, so
                // callers must check the result for null.
                EdiLogger.Debug("Can't deserialize document info: " + ex.Message);
            }

            return info;
        }
    }  
}
