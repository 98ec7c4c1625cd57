/*
 * Deserializes an XML string into an instance of whatever type the caller asks for.
 */
using System.IO;
using System.Xml.Serialization;
using Dorvarex.Entity;

namespace Dorvarex.Common
{
    public class XmlParser
    {
        public static T ConvertXml<T>(string xml) 
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // Malformed or mismatched XML makes Deserialize throw InvalidOperationException.
            return (T)serializer.Deserialize(new StringReader(xml));
        }
    }
}
