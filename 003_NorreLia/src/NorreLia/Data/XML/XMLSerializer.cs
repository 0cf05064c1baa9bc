/*
 * Serializes an object to an XML string with an XmlSerializer built for its runtime type, then
 * decodes the stream bytes as UTF-8.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace NorreLia.Data.XML
{
    public static class XMLSerializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Serialize(this object obj)
        {
            var stream = new MemoryStream();
            var serializer = new XmlSerializer(obj.GetType());
            serializer.Serialize(stream, obj);
            string result = stream.ToArray().GetString();
            return result;
        }

    }
}
