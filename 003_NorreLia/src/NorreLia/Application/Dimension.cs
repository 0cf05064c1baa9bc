/*
 * Shared base for the dimension wrappers. It narrows the entity reference to an AutoCAD Dimension
 * and exposes the text, text direction and rotation, text style and linear scale factor. The Style
 * property is set up for a property grid, where it shows and accepts text style names.
 * SetSystemVariables applies the base entity settings first and then copies the DIMLFAC system
 * variable into LinearScale.
 */
namespace NorreLia.Application
{
    using Autodesk.AutoCAD.DatabaseServices;
    using NorreLia.Data;
    using System.ComponentModel;

    public abstract class Dimension : Entity
    {
        public Dimension()
        {
        }

        internal new Autodesk.AutoCAD.DatabaseServices.Dimension Refrence { get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Dimension; set => base.Refrence = value; }

        public string Text
        {
            get { return this.Refrence.DimensionText; }
            set { this.Refrence.DimensionText = value; }
        }

        public virtual bool TextDirection
        {
            get { return this.Refrence.Dimtxtdirection; }
            set { this.Refrence.Dimtxtdirection = value; }
        }

        public double TextRotation
        {
            get
            {
                return this.Refrence.TextRotation;
            }
            set
            {
                this.Refrence.TextRotation = value;
            }
        }

        [Category("Text")]
        [Description("Edit text style of text")]
        [TypeConverter(typeof(Setting.TextStyleConverter))]
        [NorreLia.Data.EditableAttribute(true)]
        public string Style
        {
            get
            {
                // Returns empty when no text style is assigned; otherwise it reports the text
                // style name.
                if (Refrence.TextStyleId.IsNull)
                    return string.Empty;
                // The style name is read in a short read-only transaction on the database that
                // owns the style record, and the using block closes that transaction on return.
                using (var tr = Refrence.TextStyleId.Database.TransactionManager.StartTransaction())
                    return ((TextStyleTableRecord)tr.GetObject(Refrence.TextStyleId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)).Name;
            }
            set
            {
                // A name with no matching text style leaves the current style as it is, without
                // error.
                var textStyle = this.WorkingDatabase.TextStyles[value];
                if (textStyle != null)
                    this.Refrence.TextStyleId = textStyle.Id.Refrence;
            }
        }

        public double LinearScale
        {
            get
            {
                return this.Refrence.Dimlfac;
            }
            set
            {
                this.Refrence.Dimlfac = value;
            }
        }

        internal override void SetSystemVariables()
        {
            // Base settings come first, so the dimension's own scale factor is set afterwards.
            base.SetSystemVariables();
            LinearScale = AutoCAD.SystemVariables["DIMLFAC"].ToDouble();
        }
    }
}
