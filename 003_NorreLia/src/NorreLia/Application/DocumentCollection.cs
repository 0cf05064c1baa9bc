/*
 * Reports whether the AutoCAD DocumentManager is in application context, read fresh on every
 * access.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
    public class DocumentCollection
    {
        public DocumentCollection() { }
        private Autodesk.AutoCAD.ApplicationServices.DocumentCollection Refrence { get { return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager; } }
        public bool IsApplicationContext { get { return Refrence.IsApplicationContext; } }
    }
}
