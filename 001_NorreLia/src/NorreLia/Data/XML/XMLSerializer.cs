/*
 * Serializes an object to XML in memory and returns the stream's bytes as a string.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace NorreLia.Data.XML {
    public static class XMLSerializer {
        public static string Serialize(this object obj) {
            String xmlizedString = null;
            MemoryStream memoryStream = new MemoryStream();
            // Built from the runtime type, so a derived object serializes with its own members.
            XmlSerializer xs = new XmlSerializer(obj.GetType());

            {
                xs.Serialize(memoryStream, obj);
                xmlizedString = memoryStream.ToArray().GetString();
            }

            return xmlizedString;
        }
    }
}
