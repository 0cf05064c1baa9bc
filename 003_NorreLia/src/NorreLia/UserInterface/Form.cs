/*
 * Stores this form's parameter text in one of two places. If a drawing is open, it goes in the NOD
 * parameters under DictionaryKey; if not, it goes in a text file named from that key. The
 * constructor installs LoadFunction and SaveFunction as the Parameters delegates, so every read
 * and write through Parameters follows the same choice of storage.
 */
using System.ComponentModel;

using NorreLia;
using NorreLia.Application;

namespace NorreLia.UserInterface
{
    public class Form : FormBase
    {
        private NorreLia.Application.Document document;

        #region ------- Constructors -------

        public Form()
        {
            this.ShowIcon = true;
            // These delegates are what route parameter loads and saves to the storage chosen by
            // IsDocumentLoaded.
            this.Parameters.SaveFunction = new SaveFunction(this.SaveFunction);
            this.Parameters.LoadFunction = new LoadFunction(this.LoadFunction);
        }
        #endregion

        #region ------- Properties -------

        [Browsable(false)]
        [DefaultValue(false)]
        public NorreLia.Application.Document Document
        {
            get { return this.document; }
            set { this.document = value; }
        }

        public Database Database
        {
            get { return this.Document.Database; }
        }


        public Editor Editor 
        {
            get { return this.Document.Editor; }
        }

        private bool IsDocumentLoaded
        {
            // The check uses the static AutoCAD document, not this form's Document field. So when
            // a drawing is open but Document is null, loads return empty and saves do nothing.
            get { return NorreLia.Application.AutoCAD.Document != null; }
        }
        #endregion

        #region ------- Functions -------
        private string filename
        {
            // For example, a DictionaryKey of "Beam" reads and writes "Beam.txt".
            get { return this.DictionaryKey + ".txt"; }
        }

        private string LoadFunction()
        {
            if (IsDocumentLoaded)
            {
                if (this.Document != null)
                {
                    string c = Document.Database.NOD.Parameters[this.DictionaryKey];
                    // A missing dictionary entry falls through to string.Empty, so callers never
                    // get null.
                    if (c != null) return c;
                }
                return string.Empty;
            }
            else
            {
                string result = string.Empty;
                // If there is no file yet, the result stays empty.
                if (IO.File.Exists(filename)) result = IO.File.Read(filename);
                return result;
            }            
        }

        private void SaveFunction(string result)
        {
            if (IsDocumentLoaded)
            {
                if (this.Document != null)
                    Document.Database.NOD.Parameters[DictionaryKey] = result;
            }
            else
                IO.File.Write(filename, result);
        }

        #endregion
    }
}
