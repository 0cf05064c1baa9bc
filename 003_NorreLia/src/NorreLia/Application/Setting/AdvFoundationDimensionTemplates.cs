/*
 * Declares concrete setting types for foundation and slab dimensions, hatches and a block origin,
 * each built on a shared setting base class (aligned dimension, hatch or block) and told apart by
 * a fixed Display label. Four of the dimension types also implement IUnitEntity. They add a
 * LengthUnit string that a property grid can edit through LengthUnitConverter, backed by a private
 * field of the same class. The other types add nothing beyond their label, so all other state and
 * behaviour come from their base class.
 */
using Acad = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Mathematics;
using NorreLia.Drawing;
using NorreLia.Data;
using Autodesk.AutoCAD.EditorInput;
using System.ComponentModel;
using System.Diagnostics;
using UnitsNet;

//***********************************************************
namespace NorreLia.Application.Setting
//***********************************************************
{
    /// <summary>
    /// Slab rebar extension dimentions setting
    /// </summary>
    public sealed class AdvFoundationRebarExtensionDim:SettingAlignedDimension,IUnitEntity 
    {  public AdvFoundationRebarExtensionDim() : base() { }
      //Members
      //******************************
      public override string Display {
        // The label is a constant for each class, so two instances of the same setting type always
        // report the same text. The verbatim prefix changes nothing here because the literal holds
        // no backslashes.
        get { return @"Foundation/Slab Rebar Extension Dimention"; }
      }
        /// <summary>
        /// These attributes put LengthUnit under a "Unit" category with the caption "Length".
        /// Conversion between the stored string and the editor's values is left to
        /// LengthUnitConverter.
        /// </summary>
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get => lengthUnit; set => lengthUnit = value; }

         /// <summary>
         /// Hides the backing field from the debugger's variable windows, so only the LengthUnit
         /// property shows there.
         /// </summary>
         [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lengthUnit;
    }
    /// <summary>
    /// Slab shear bar extension dimentions setting
    /// </summary>
    public sealed class AdvFoundationShearBarExtensionDim : SettingAlignedDimension{public AdvFoundationShearBarExtensionDim() : base() { }
      //Members
        //******************************
      public override string Display {
        // This type does not implement IUnitEntity, so it carries no length unit of its own.
        get { return @"Foundation/Slab Shear Bar Extension Dimention"; }
      }
    }
    /// <summary>
    /// Slab connecting beam sh stirrup spacing
    /// </summary>
    public sealed class AdvFoundationPlanStrapStirrupZone : SettingAlignedDimension{public AdvFoundationPlanStrapStirrupZone() : base() { }
      //Members
        //******************************
      public override string Display {
        get { return @"Connecting Beams Stirrups Zone"; }
      }
    }
    /// <summary>
    /// Slab detail punch dimention
    /// </summary>
    public sealed class AdvFoundationDetailDimension : SettingAlignedDimension,IUnitEntity { public AdvFoundationDetailDimension() : base() { }
      //Members
        //******************************
        public override string Display {
          get { return @"Foundation/Slab Punch Detail Dimention"; }
        }
        /// <summary>
        /// This uses the same property pattern as the rebar extension dimension. Each class has its
        /// own instance field, so setting the unit on one dimension object leaves every other
        /// object unchanged.
        /// </summary>
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get => lengthUnit; set => lengthUnit = value; }
        /// <summary>
        /// The field has no initializer, so LengthUnit returns null until a value is assigned. Code
        /// that reads it must allow for that.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lengthUnit;
    }
    /// <summary>
    /// Slab section main rebar dimensions
    /// </summary>
    public sealed class AdvFoundationSecMainRebarDim : SettingAlignedDimension,IUnitEntity { public AdvFoundationSecMainRebarDim() : base() { }
      //Members
        //******************************
      public override string Display {
        get { return @"Foundation/Slab Section Main Rebar"; }
      }
        /// <summary>
        /// This is the same editable unit property again, with the same attributes, so it appears
        /// under the same category and caption in a property grid.
        /// </summary>
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get => lengthUnit; set => lengthUnit = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lengthUnit;
    }
    /// <summary>
    /// Foundation/Slab Forming Plan in Plan Dimension Setting
    /// </summary>
    public sealed class AdvFoundationForminPlanDim : SettingAlignedDimension,IUnitEntity { public AdvFoundationForminPlanDim() : base() { }
      //Members
      //******************************
      public override string Display {
        get { return @"Foundation/Slab Forming Plan Dimension"; }
      }
        /// <summary>
        /// Forming plan dimensions get the same per-instance length unit as the other unit-aware
        /// dimensions in this file.
        /// </summary>
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get => lengthUnit; set => lengthUnit = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lengthUnit;
    }
    /// <summary>
    /// Class over lean concrete lean layer area hatch
    /// </summary>
    public sealed class AdvFoundationMegrHatch : SettingHatch{public AdvFoundationMegrHatch() : base() { }
      //Members
      //******************************
      public override string Display {
        // The hatch settings in this file override only Display, so pattern, scale and any other
        // hatch state come from SettingHatch.
        get { return @"Foundation/Slab Lean Concrete Hatch"; }
      }
    }
    /// <summary>
    /// Foundation/slab plan hatch
    /// </summary>
    public sealed class AdvFoundationPlanHatch : SettingHatch{public AdvFoundationPlanHatch() : base() { }
      //Members
      //******************************
      public override string Display {
        get { return @"Foundation/Slab Plan Hatch"; }
      }
    }
    /// <summary>
    /// Foundation/slab ground hatch
    /// </summary>
    public sealed class AdvFoundationGroundHatch : SettingHatch
    {
        /// <summary>
        /// This class is laid out over more lines than its neighbours but has the same shape: a
        /// base constructor call and a fixed label.
        /// </summary>
        public AdvFoundationGroundHatch() : base() { }
        //Members
        //******************************
        public override string Display
        {
            get { return @"Foundation/Slab Ground Hatch"; }
        }
    }
    /// <summary>
    /// Foundation/slab columns hatch
    /// </summary>
    public sealed class AdvFoundationColumnHatch : SettingHatch
    {
        public AdvFoundationColumnHatch() : base() { }
        //Members
        //******************************
        public override string Display
        {
            get { return @"Foundation/Slab Columns Hatch"; }
        }
    }
    /// <summary>
    /// Setting of block title slab forming plan origin
    /// </summary>
    public sealed class AdvFoundationForminPlanOrigin : SettingBlock{ public AdvFoundationForminPlanOrigin() : base() { }
      //Members
      //******************************
      public override string Display {
        // This type is a block setting rather than a dimension or hatch. It still only supplies
        // its label and relies on SettingBlock for everything else.
        get { return @"Foundation/Slab Forming Plan Origin"; }
      }
    }
}
