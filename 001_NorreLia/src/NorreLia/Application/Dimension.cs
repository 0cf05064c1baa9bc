/*
 * Provides the shared base for dimension wrappers, mapping text, text direction, text rotation,
 * text style and linear scale onto the native AutoCAD dimension held by the Entity base.
 * Subclasses reach their specific native type by casting the result of GetAcadDimension. The text
 * style is exposed by name: a read resolves the stored id through a short open-close transaction,
 * and a write looks the name up in the owning database's style table. SetSystemVariables extends
 * the base setup by loading the current DIMLFAC value.
 */
using System;
using System.ComponentModel;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using NorreLia.Data;

namespace NorreLia.Application
{
    public abstract class Dimension : Entity
    {
        #region 建構子
        public Dimension()
        {
        }
        #endregion 建構子

        #region 公用屬性
        internal Autodesk.AutoCAD.DatabaseServices.Dimension GetAcadDimension()
        {
            return this.GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.Dimension;
        }
        internal void SetAcadDimension(Autodesk.AutoCAD.DatabaseServices.Dimension value)
        {
            this.SetNativeEntity(value);
        }
        public string Text
        {
            get { return this.GetAcadDimension().DimensionText; }
            set { this.GetAcadDimension().DimensionText = value; }
        }
        public virtual bool TextDirection
        {
            get { return this.GetAcadDimension().Dimtxtdirection; }
            set { this.GetAcadDimension().Dimtxtdirection = value; }
        }
        public double TextRotation
        {
            get { return this.GetAcadDimension().TextRotation; }
            set { this.GetAcadDimension().TextRotation = value; }
        }
        [Category("Text"), Description("Edit text style of text"), Editable(true), TypeConverter(typeof (Setting.TextStyleConverter))]
        public string Style
        {
            // An unset text style reads as an empty string; otherwise the text style name is
            // returned.
            get
            {
                Autodesk.AutoCAD.DatabaseServices.ObjectId textStyleId = this.GetAcadDimension().TextStyleId;
                if (textStyleId.IsNull) return String.Empty;
                // An open-close transaction is enough for this read-only lookup, and it is
                // disposed as soon as the name is returned.
                using (Transaction tr = textStyleId.Database.TransactionManager.StartOpenCloseTransaction())
                {
                    return ((TextStyleTableRecord)tr.GetObject(textStyleId, OpenMode.ForRead)).Name;
                }
            }
            set
            {
                // The loop runs at most once, and a name not found in the style table leaves the
                // current style unchanged without raising an error.
                while (true)
                {
                    TextStyle textStyle = this.GetDatabaseOrDefault().TextStyles[value];
                    bool isValued = textStyle != null;
                    if (!isValued) break;
                    this.GetAcadDimension().TextStyleId = textStyle.Id.GetNativeId();
                    return;
                }
            }
        }

        public double LinearScale
        {
            get { return this.GetAcadDimension().Dimlfac; }
            set { this.GetAcadDimension().Dimlfac = value; }
        }
       

        #endregion 公用屬性

        #region 公用方法
        
        internal override void SetSystemVariables()
        {
            base.SetSystemVariables();
            // Copies the drawing's current DIMLFAC into the dimension after the base setup; with
            // 2.0, a measured length of 10 is shown as 20.
            this.LinearScale = AutoCAD.SystemVariables["DIMLFAC"].ToDouble();

        }
        #endregion 公用方法

    }

}
