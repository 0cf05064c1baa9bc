using Acad = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Mathematics;
using NorreLia.Drawing;
using NorreLia.Data;
using Autodesk.AutoCAD.EditorInput;

//***********************************************************
namespace NorreLia.Application.Setting
//***********************************************************
{
    /// <summary>
    /// Foundation/Slab Polline Settings - Base Class
    /// </summary>
    public abstract class AdvFoundationBody : SettingPolyline { public AdvFoundationBody() : base() { } }
    /// <summary>
    /// Foundation/Slab Rebar Settings - Base Class
    /// </summary>
    public abstract class AdvFoundationRebar : SettingPolyline { public AdvFoundationRebar() : base() { } }
    /// <summary>
    /// Advanced Foundation Beam Line
    /// </summary>
    public sealed class AdvFoundationPlanBeamLine : AdvFoundationBody{ public AdvFoundationPlanBeamLine() : base() { }
      //Members
      //******************************
      public override string Display {
        // AdvFoundationBody entries are outline polylines, while AdvFoundationRebar entries are
        // bar polylines. Both base classes add nothing over SettingPolyline, so the split only
        // groups the entries by type.
        get { return @"Foundation/Slab Beam Line"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan internal opanning
    /// </summary>
    public sealed class AdvFoundationPlanOpening : AdvFoundationBody{ public AdvFoundationPlanOpening() : base() { }
      //Members
      //******************************
      public override string Display {
        // The opening entry and the opening offset entry below are separate settings, so each can
        // be styled on its own.
        get { return @"Foundation/Slab Opening"; }
      }
    }
    /// <summary>
    /// Advanced Foundation 3D-View Boundary
    /// </summary>
    public sealed class AdvFoundationPlan3DView : AdvFoundationBody{ public AdvFoundationPlan3DView() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the boundary polyline of the 3D view.
        get { return @"Foundation/Slab 3D-View"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan internal opanning offset
    /// </summary>
    public sealed class AdvFoundationPlanOpeningOffset : AdvFoundationBody{ public AdvFoundationPlanOpeningOffset() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the offset outline around an opening, kept apart from the opening
        // itself.
        get { return @"Foundation/Slab Opening Offset"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Lift Body
    /// </summary>
    public sealed class AdvFoundationPlanLiftBody : AdvFoundationBody{ public AdvFoundationPlanLiftBody() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the lift body outline. The lift's outer area has its own entry further
        // down.
        get { return @"Foundation/Slab Lift Body"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Main Bar
    /// </summary>
    public sealed class AdvFoundationMainBar : AdvFoundationRebar{ public AdvFoundationMainBar() : base() { }
      //Members
      //******************************
      public override string Display {
        // Rebar labels follow the same wording as the matching leader entries, such as "Main
        // Rebar" and "Main Rebar Leader".
        get { return @"Foundation/Slab Main Rebar"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Added Bar
    /// </summary>
    public sealed class AdvFoundationAddedBar : AdvFoundationRebar{ public AdvFoundationAddedBar() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label matches the added rebar leader entry.
        get { return @"Foundation/Slab Added Rebar"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Lift Bar
    /// </summary>
    public sealed class AdvFoundationLiftBar : AdvFoundationRebar{ public AdvFoundationLiftBar() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label names only Foundation, with no "/Slab", to match the lift rebar leader label.
        get { return @"Foundation Lift Rebar"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Corner Bar
    /// </summary>
    public sealed class AdvFoundationCornerBar : AdvFoundationRebar{ public AdvFoundationCornerBar() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label names only Slab, to match the corner rebar leader label.
        get { return @"Slab Corner Rebar"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan Slab Shape
    /// </summary>
    public sealed class AdvFoundationPlanSlabBody : AdvFoundationBody{ public AdvFoundationPlanSlabBody() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the main concrete outline of the foundation or slab.
        get { return @"Foundation/Slab Concrete Body"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan Column Shape
    /// </summary>
    public sealed class AdvFoundationPlanColumnBody : AdvFoundationBody{ public AdvFoundationPlanColumnBody() : base() { }
      //Members
      //******************************
      public override string Display {
        // This is the column outline. Column hatching is a separate hatch entry.
        get { return @"Foundation/Slab Column Body"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan Wall Shape
    /// </summary>
    public sealed class AdvFoundationPlanWall : AdvFoundationBody{ public AdvFoundationPlanWall() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the wall outline on the plan.
        get { return @"Foundation/Slab Wall"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Slab Drop Body
    /// </summary>
    public sealed class AdvFoundationPlanDropBody : AdvFoundationBody{ public AdvFoundationPlanDropBody() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label names only Slab. Drop rebar has a leader entry but no rebar line entry here.
        get { return @"Slab Drop Body"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Slab Cap Body
    /// </summary>
    public sealed class AdvFoundationPlanCapBody : AdvFoundationBody{ public AdvFoundationPlanCapBody() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label names only Slab.
        get { return @"Slab Cap Body"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan Elevation Symbol
    /// </summary>
    public sealed class AdvFoundationPlanElevationSymbol : SettingPolyline{ public AdvFoundationPlanElevationSymbol() : base() { }
      //Members
      //******************************
      public override string Display {
        // This entry and the following shear bar and punch entries derive from SettingPolyline
        // directly, not from AdvFoundationBody or AdvFoundationRebar. They therefore do not
        // receive anything later added to those base classes.
        get { return @"Foundation/Slab Elevation Symbol"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan shear bar Crossties
    /// </summary>
    public sealed class AdvFoundationPlanShearBarCrossties : SettingPolyline{ public AdvFoundationPlanShearBarCrossties() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the crossties drawn with the shear bars.
        get { return @"Foundation/Slab Shear Bar Crossties"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan shear bar
    /// </summary>
    public sealed class AdvFoundationPlanShearBars : SettingPolyline{ public AdvFoundationPlanShearBars() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the shear bar lines themselves.
        get { return @"Foundation/Slab Shear Bars"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Plan shear bar guide line
    /// </summary>
    public sealed class AdvFoundationPlanShearBarGuideLine : SettingPolyline{ public AdvFoundationPlanShearBarGuideLine() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the guide line along which the shear bars are placed.
        get { return @"Foundation/Slab Shear Bar Guideline"; }
      }
    }
    /// <summary>
    /// Advanced Foundation punch detail circle
    /// </summary>
    public sealed class AdvFoundationPlanPunchDetailCircle : SettingPolyline { public AdvFoundationPlanPunchDetailCircle() : base() { }
        //Members
        //******************************
        public override string Display {
        // This circle marks the punch detail, which is measured by the punch detail dimension
        // entry.
        get { return @"Foundation/Slab Punch Detail Circle"; }
      }
    }
    /// <summary>
    /// Adv Foundation Plan connecting beam stirrup
    /// </summary>
    public sealed class AdvFoundationPlanStrapStirrup : AdvFoundationBody{ public AdvFoundationPlanStrapStirrup() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label has no "Foundation/Slab" prefix. It pairs with the stirrup zone dimension
        // entry.
        get { return @"Connecting Beams Stirrups"; }
      }
    }
    /// <summary>
    /// Adv Foundation Plan Beam Body
    /// </summary>
    public sealed class AdvFoundationPlanBeamBody : AdvFoundationBody{ public AdvFoundationPlanBeamBody() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the outline of the slab beams.
        get { return @"Slabs Beams Body"; }
      }
    }
    /// <summary>
    /// Adv Foundation Lift body out
    /// </summary>
    public sealed class AdvFoundationLiftBodyOut : AdvFoundationBody{ public AdvFoundationLiftBodyOut() : base() { }
      //Members
      //******************************
      public override string Display {
        // This is the outer area of the lift, kept apart from the lift body outline.
        get { return @"Foundation Lift Outer Area"; }
      }
    }

    /// <summary>
    /// Advanced Foundation Section Elevation Horizontal Rebar
    /// </summary>
    public sealed class AdvFoundationSecHorBar : AdvFoundationRebar{ public AdvFoundationSecHorBar() : base() { }
      //Members
      //******************************
      public override string Display {
        // Horizontal section bars have their own entry, apart from the section rebar entry.
        get { return @"Foundation/Slab Section Horizintal Rebar"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Section sign
    /// </summary>
    public sealed class AdvFoundationSecSign : AdvFoundationBody{ public AdvFoundationSecSign() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the section sign. It is grouped with the outline entries even though
        // it marks a cut.
        get { return @"Foundation/Slab Section Sign"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Section Elevation Vertical Rebar
    /// </summary>
    public sealed class AdvFoundationSecBar : AdvFoundationRebar{ public AdvFoundationSecBar() : base() { }
      //Members
      //******************************
      public override string Display {
        // This is the section rebar entry. The section main rebar dimension entry is its matching
        // dimension entry.
        get { return @"Foundation/Slab Section Rebar"; }
      }
    }
  //********************************************************
  }
//********************************************************
