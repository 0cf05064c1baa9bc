/*
 * Wraps an open WordprocessingDocument together with a chosen run of its body's child elements and
 * a flag for keeping sections, which other code reads through internal getters. ImageData copies
 * an image part's bytes and content type into memory so two images can be compared byte for byte
 * and the bytes written into another image part. Source's constructors only build the element
 * query, and Close closes the wrapped document.
 */
using System.IO;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace DocumentFormat.OpenXml.Wordprocessing
{
    public class Source
    {
        static XNamespace ns = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        WordprocessingDocument m_Source;
        /// <summary>
        /// A deferred LINQ query over the XDocument fetched in the constructor: it runs again each
        /// time Contents is enumerated, so it sees that XDocument as it is at that moment.
        /// </summary>
        IEnumerable<XElement> m_Contents;
        bool m_KeepSections;
        public Source(WordprocessingDocument source, bool keepSections)
        {
            m_Source = source;
            // Descendants finds every body element in the main namespace, and Elements yields the
            // direct children of each one.
            m_Contents = source.MainDocumentPart.GetXDocument().Descendants(ns + "body").Elements();
            m_KeepSections = keepSections;
        }
        public Source(WordprocessingDocument source, int start, bool keepSections)
        {
            m_Source = source;
            m_Contents = source.MainDocumentPart.GetXDocument().Descendants(ns + "body").Elements().Skip(start);
            m_KeepSections = keepSections;
        }
        public Source(WordprocessingDocument source, int start, int count, bool keepSections)
        {
            m_Source = source;
            // Example: with 10 body children, start 3 and count 4 give children 3 to 6
            // (zero-based); a start past the end or a count of 0 gives nothing.
            m_Contents = source.MainDocumentPart.GetXDocument().Descendants(ns + "body").Elements().Skip(start).Take(count);
            m_KeepSections = keepSections;
        }
        public void Close()
        {
            m_Source.Close();
        }
        internal WordprocessingDocument Document
        {
            get
            {
                return m_Source;
            }
        }
        internal IEnumerable<XElement> Contents
        {
            get
            {
                return m_Contents;
            }
        }
        internal bool KeepSections
        {
            get
            {
                return m_KeepSections;
            }
        }
    }
    internal class ImageData
    {
        byte[] m_Image;
        string m_ContentType;
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        string m_ResourceID;
        public ImageData(DocumentFormat.OpenXml.Packaging.ImagePart part)
        {
            m_ContentType = part.ContentType;
            using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
            {
                m_Image = new byte[stream.Length];
                int offset = 0, read;
                // Stream.Read may return fewer bytes than asked, so reading loops until the buffer
                // is full or Read returns 0; any bytes never read stay zero.
                while (offset < m_Image.Length && (read = stream.Read(m_Image, offset, m_Image.Length - offset)) > 0)
                    offset += read;
            }
        }
        public void WriteImage(ImagePart part)
        {
            // FileMode.Create replaces whatever content the target part already had.
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.ReadWrite))
            {
                stream.Write(m_Image, 0, m_Image.GetUpperBound(0) + 1);
            }
        }
        public string ResourceID
        {
            get
            {
                return m_ResourceID;
            }
            set
            {
                m_ResourceID = value;
            }
        }
        /// <summary>
        /// Checks content type, then length, then each byte, and stops at the first difference; the
        /// resource ID is not compared. Example: two 1024-byte images of the same type that differ
        /// at index 500 return false after 501 byte checks.
        /// </summary>
        public bool Compare(ImageData arg)
        {
            if (m_ContentType != arg.m_ContentType)
                return false;
            if (m_Image.GetLongLength(0) != arg.m_Image.GetLongLength(0))
                return false;
            long end = m_Image.GetLongLength(0);
            for (long i = 0; i < end; i++)
                if (m_Image[i] != arg.m_Image[i])
                    return false;
            return true;
        }
    }
}
