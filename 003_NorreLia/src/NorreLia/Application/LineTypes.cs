/*
 * Wraps the AutoCAD linetype table and its records: LineTypes tags itself with the LinetypeTable
 * type, and each new LineType starts out holding a fresh LinetypeTableRecord as its reference.
 */
namespace NorreLia.Application
{
    using Autodesk.AutoCAD.DatabaseServices;

    public sealed class LineTypes : DBTable
    {
        public LineTypes()
        {
            RefrencesType = typeof(Autodesk.AutoCAD.DatabaseServices.LinetypeTable);
        }

        public LineType this[string name]
        {
            // The as cast yields null, not an exception, when the base entry is not a LineType.
            get { return base[name] as LineType; }
            set { base[name] = value; }
        }
    }

    public sealed class LineType : DBRecord
    {
        public LineType()
        {
            RefrencesType = typeof(Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord);
            Refrence = new Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord();
        }

        private Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord AutoCADLineType
        {
            get { return Refrence as Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord; }
        }
    }
}
