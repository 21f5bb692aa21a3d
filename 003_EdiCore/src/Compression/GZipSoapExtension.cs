/*
 * Gzips each outgoing SOAP request body and unpacks a gzipped answer, with an attribute that
 * attaches this to a web method. ChainStream puts a memory buffer between the serializer and the
 * wire, so the request is written into it and the answer is read back from it. ProcessMessage
 * moves data between that buffer and the wire stream. ChainStream has to come first, since it sets
 * both streams that ProcessMessage uses.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Web.Services.Protocols;

namespace EdiCore.Compression
{
    /// <summary>
    /// Marks a web method whose request body is sent gzipped (as the Content-Encoding header that
    /// EDIService.GetWebRequest adds says) and whose gzipped answer is unpacked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class GZipSoapExtensionAttribute : SoapExtensionAttribute
    {
        private int _priority;

        public override Type ExtensionType
        {
            get { return typeof(GZipSoapExtension); }
        }

        public override int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
    }

    public class GZipSoapExtension : SoapExtension
    {
        private Stream _wireStream;
        private MemoryStream _messageStream;

        /// <summary>
        /// The stream returned here is what the serializer writes to and the deserializer reads
        /// from, so both stages use the same buffer.
        /// </summary>
        public override Stream ChainStream(Stream stream)
        {
            _wireStream = stream;
            _messageStream = new MemoryStream();
            return _messageStream;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override object GetInitializer(Type serviceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.AfterSerialize:
                    // The request as written by the serializer is packed onto the wire.
                    _messageStream.Position = 0;
                    // The buffer was rewound first because the serializer leaves it at its end.
                    // Passing true keeps the wire stream open, and disposing the GZipStream writes
                    // out the gzip trailer.
                    using (GZipStream zip = new GZipStream(_wireStream, CompressionMode.Compress, true))
                    {
                        _messageStream.CopyTo(zip);
                    }
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    // The answer is unpacked when it starts with the gzip magic bytes, else copied.
                    MemoryStream received = new MemoryStream();
                    _wireStream.CopyTo(received);
                    received.Position = 0;
                    // An empty or one-byte answer fails the length check and is copied unchanged.
                    if (received.Length > 1 && received.GetBuffer()[0] == 0x1f && received.GetBuffer()[1] == 0x8b)
                    {
                        using (GZipStream zip = new GZipStream(received, CompressionMode.Decompress))
                        {
                            zip.CopyTo(_messageStream);
                        }
                    }
                    else
                    {
                        received.CopyTo(_messageStream);
                    }
                    // Rewound so the deserializer reads the answer from its start.
                    _messageStream.Position = 0;
                    break;
            }
        }
    }
}
