/*
 * Declares the joist drawing settings as a small type hierarchy. The abstract JoistCircle,
 * JoistLines and JoistText group the concrete kinds by their bases, which are SettingCircle,
 * SettingPolyline and SettingText. Each sealed leaf only overrides Display with its label, so code
 * can select a setting either by its exact type or by its abstract group. JoistSectionDim is the
 * one class here that carries an editable LengthUnit through IUnitEntity.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Diagnostics;
using NorreLia.Data;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// DebuggerDisplay makes the debugger show an instance by its Display label instead of by its
    /// type name.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public abstract class JoistCircle : SettingCircle
    {
        public JoistCircle() : base() { }
    }
    /// <summary>
    /// Some labels are used by both a JoistCircle kind and a JoistLines kind, for example Main, Top
    /// and Temp Rebar. Display alone therefore does not tell a circle setting from a polyline one.
    /// </summary>
    public sealed class JoistSectionMainRebar : JoistCircle
    {
        public JoistSectionMainRebar() : base() { }
        public override string Display => "Joist Section Main Rebar";
    }
    public sealed class JoistSectionAddedRebar : JoistCircle
    {
        public JoistSectionAddedRebar() : base() { }
        public override string Display => "Joist Section Added Rebar";
    }
    public sealed class JoistSectionTopRebar : JoistCircle
    {
        public JoistSectionTopRebar() : base() { }
        public override string Display => "Joist Section Top Rebar";
    }
    public sealed class JoistSectionTieRebar : JoistCircle
    {
        public JoistSectionTieRebar() : base() { }
        public override string Display => "Joist Section Tie Rebar";
    }
    public sealed class JoistSectionTempRebar : JoistCircle
    {
        public JoistSectionTempRebar() : base() { }
        public override string Display => "Joist Section Temp Rebar";
    }
    /// <summary>
    /// This is the only dimension setting in this file. It derives from SettingAlignedDimension and
    /// exposes LengthUnit for unit editing.
    /// </summary>
    public sealed class JoistSectionDim : SettingAlignedDimension, IUnitEntity
    {
        public JoistSectionDim() : base() { }
        public override string Display => "Joist Section Dimention";
        /// <summary>
        /// LengthUnit has no initializer and stays null until set. The attributes only tell a
        /// property editor how to label, group and convert it.
        /// </summary>
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
        Category("Unit"),
        Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    /// <summary>
    /// Groups every polyline setting of the joist layout and section views, so a type check on
    /// JoistLines catches all eleven leaf classes below.
    /// </summary>
    public abstract class JoistLines : SettingPolyline
    {
        public JoistLines() { }
    }
    public sealed class JoistPlanBoundLine : JoistLines
    {
        public JoistPlanBoundLine() { }
        public override string Display => "Joist Layout Bounding Line";
    }
    public sealed class JoistPlanDoubleJoist : JoistLines
    {
        public JoistPlanDoubleJoist() { } 
        public override string Display => "Joist Layout Double Joist";
    }
    public sealed class JoistPlanTieBeam : JoistLines
    {
        public JoistPlanTieBeam() { }
        public override string Display => "Joist Layout Tie Beam";
    }
    public sealed class JoistSectinStirrup : JoistLines
    {
        public JoistSectinStirrup() { }
        public override string Display => "Joist Section Stirrup";
    }
    public sealed class JoistSectinMainbar : JoistLines
    {
        public JoistSectinMainbar() { }
        public override string Display => "Joist Section Main Rebar";
    }
    public sealed class JoistSectinJoistConc : JoistLines
    {
        public JoistSectinJoistConc() { }
        public override string Display => "Joist Section Joist Concrete";
    }
    public sealed class JoistSectinTopbar : JoistLines
    {
        public JoistSectinTopbar() { }
        public override string Display => "Joist Section Top Rebar";
    }
    public sealed class JoistSectinBlock : JoistLines
    {
        public JoistSectinBlock() { }
        public override string Display => "Joist Section Block";
    }
    public sealed class JoistSectinTempBar : JoistLines
    {
        public JoistSectinTempBar() { }
        public override string Display => "Joist Section Temp Rebar";
    }
    public sealed class JoistSectinCutLine : JoistLines
    {
        public JoistSectinCutLine() { }
        public override string Display => "Joist Section Cut Line";
    }
    public sealed class JoistSectinBody : JoistLines
    {
        public JoistSectinBody() { }
        public override string Display => "Joist Section Body";
    }
    /// <summary>
    /// The joist text settings share this abstract base, and JoistPosText is its only leaf in this
    /// file.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public abstract class JoistText : SettingText
    {
        public JoistText() { }
    }
    public sealed class JoistPosText : JoistText
    {
        public JoistPosText() { }
        public override string Display => "Joist Pos Text";
    }
   
}
