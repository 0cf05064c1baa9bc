/*
 * Exposes a native AutoCAD point entity through the library's Entity wrapper. Position is
 * read-only and is converted to a library Point on each read, while Thickness passes straight
 * through to the native object.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using NorreLia.Data;
using CadObjectExtensions;

namespace NorreLia.Application
{
    public class DBPoint : Entity
    {
        #region 建構子
        public DBPoint()
        {
        }
        #endregion 建構子

        #region 公用屬性
        /// <summary>
        /// Returns null if the wrapped entity is not a point, and both properties then throw.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.DBPoint GetAcadPoint()
        {
            return this.GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.DBPoint;
        }
        internal void SetAcadPoint(Autodesk.AutoCAD.DatabaseServices.DBPoint value)
        {
            this.SetNativeEntity(value);
        }
        public Point Position
        {
            get { return this.GetAcadPoint().Position.ToPoint(); }
        }
        public double Thickness
        {
            get { return this.GetAcadPoint().Thickness; }
            set { this.GetAcadPoint().Thickness = value; }
        }

        #endregion 公用屬性
    }

}
