/*
 * Wraps an AutoCAD single-line text entity. Content reads and writes the native TextString
 * directly, so the wrapper keeps no text of its own.
 */
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Text : Entity
    {
        public Text() :
            base()
        {
            Refrence = new DatabaseServices.DBText();
        }

        protected internal new DatabaseServices.DBText Refrence
        {
            get => base.Refrence as DatabaseServices.DBText;
            set => base.Refrence = value;
        }

        public string Content
        {
            get => Refrence.TextString;
            set => Refrence.TextString = value;
        }
    }
}
