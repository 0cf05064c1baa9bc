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
    /// Foundation/Slab Leaders Settings - Base Class
    /// </summary>
    public abstract class AdvFoundationLeader : SettingLeader { public AdvFoundationLeader() : base() { } }
    /// <summary>
    /// Advanced Foundation MainBar leader templates setting class 
    /// </summary>
    public sealed class AdvFoundationMainBarLeader : AdvFoundationLeader{ public AdvFoundationMainBarLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // Every leader entry derives from AdvFoundationLeader, so a setting added there reaches
        // all of them. Each entry only changes its label.
        get { return @"Foundation/Slab Main Rebar Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Added Bar leader templates setting class
    /// </summary>
    public sealed class AdvFoundationAddedBarLeader : AdvFoundationLeader{ public AdvFoundationAddedBarLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // Each leader label must differ from the others so the entries can be told apart in the
        // settings list.
        get { return @"Foundation/Slab Added Rebar Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Shear Bar leader templates setting class
    /// </summary>
    public sealed class AdvFoundationShearBarLeader : AdvFoundationLeader{ public AdvFoundationShearBarLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // Shear bar leaders use the "Foundation/Slab" prefix like the main and added bar leaders.
        get { return @"Foundation/Slab Shear Bar Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Section Elevation leader templates setting class
    /// </summary>
    public sealed class AdvFoundationSectionElevationLeader : AdvFoundationLeader{ public AdvFoundationSectionElevationLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label is for the leader used on section elevation views.
        get { return @"Foundation/Slab Section Elevation Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation Section Lift rebar leader templates setting class
    /// </summary>
    public sealed class AdvFoundationLiftRebarLeader : AdvFoundationLeader{ public AdvFoundationLiftRebarLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // The label is a plain literal rather than a verbatim one, which gives the same text. It
        // names only Foundation, with no "/Slab".
        get { return "Foundation Lift Rebar Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation slab corner reinforcement
    /// </summary>
    public sealed class AdvFoundationCornerRebarLeader : AdvFoundationLeader{ public AdvFoundationCornerRebarLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label names only Slab, with no "Foundation/" prefix.
        get { return "Slab Corner Rebar Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation slab drop reinforcement
    /// </summary>
    public sealed class AdvFoundationDropRebarLeader : AdvFoundationLeader{ public AdvFoundationDropRebarLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // This label also names only Slab, with no "Foundation/" prefix.
        get { return "Slab Drop Rebar Leader"; }
      }
    }
    /// <summary>
    /// Advanced Foundation location leader templates setting class
    /// </summary>
    public sealed class AdvFoundationLocationLeader : AdvFoundationLeader{ public AdvFoundationLocationLeader() : base() { }
      //Members
      //******************************
      public override string Display {
        // This is the last leader entry. Its label uses the shared "Foundation/Slab" prefix.
        get { return @"Foundation/Slab Location Leader"; }
      }
    }
  //********************************************************
  }
//********************************************************
