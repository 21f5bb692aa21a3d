/*
 * Serializable setting holding the text encoding name, UTF-8 by default.
 */
using System.Text;
using System.Xml.Serialization;

using EdiCore.Utils;

namespace EdiCore.Settings
{
  public class EncodingSettings
  {
    [XmlElement("Encoding")]
    public string XmlEncoding = Encoding.UTF8.BodyName;
  }
}
