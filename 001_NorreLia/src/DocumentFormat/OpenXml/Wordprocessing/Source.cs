/*
 * Wraps an open WordprocessingDocument together with a chosen run of child elements from its main
 * document part and a keepSections flag, and passes them to other internal code through getters.
 * Each constructor finds descendants named by a resource string in namespace w, takes their child
 * elements, and may skip or slice them. Close closes the wrapped document.
 */
using NorreLia.Application.Miscellaneous.ConcreteVolume;
using DocumentFormat.OpenXml.Packaging;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DocumentFormat.OpenXml.Wordprocessing
{
	public class Source
	{
		/// <summary>
		/// Set once by the static constructor from a resource string, so it is ready before any
		/// instance constructor builds element names.
		/// </summary>
		private static XNamespace w;
		private WordprocessingDocument doc;
		private IEnumerable<XElement> source;
		private bool keepSections;
		public Source(WordprocessingDocument source, bool keepSections)
		{
			this.doc = source;
			this.source = Extensions.Elements(((XContainer)source.MainDocumentPart.GetXDocument()).Descendants(w + Resources2.Strings.o5WcDVaajB(4920)));
			this.keepSections = keepSections;
		}
		public Source(WordprocessingDocument source, int start, bool keepSections)
		{
			this.doc = source;
			// If start exceeds the number of elements, Skip yields an empty sequence rather than
			// throwing.
			this.source = Extensions.Elements(((XContainer)source.MainDocumentPart.GetXDocument()).Descendants(w + Resources2.Strings.o5WcDVaajB(4920))).Skip(start);
			this.keepSections = keepSections;
		}
		public Source(WordprocessingDocument source, int start, int count, bool keepSections)
		{
			this.doc = source;
			// Skip and Take are deferred, so the query runs when GetElements is enumerated; for
			// example, start 2 and count 3 keeps the third to fifth child elements.
			this.source = Enumerable.Take<XElement>(Enumerable.Skip<XElement>(Extensions.Elements(((XContainer)source.MainDocumentPart.GetXDocument()).Descendants(w + Resources2.Strings.o5WcDVaajB(4920))), start), count);
			this.keepSections = keepSections;
		}
		public void Close()
		{
			this.doc.Close();
		}
		internal WordprocessingDocument GetDocument()
		{
			return this.doc;
		}
		internal IEnumerable<XElement> GetElements()
		{
			return this.source;
		}
		internal bool GetKeepSections()
		{
			return this.keepSections;
		}
		static Source()
		{
			Source.w = (XNamespace)Resources2.Strings.o5WcDVaajB(4932);
		}
	}
}
