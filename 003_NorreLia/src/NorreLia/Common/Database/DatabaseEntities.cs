using NorreLia.Common.Database;
using System.Linq;

namespace NorreLia.Common.Database
{
    /// <summary>
    /// An area is a polyline with the name of the section it uses.
    /// </summary>
    public interface IDBArea : IDBPolyline
    {
        string AreaSectionName { get; set; }
    }
    public interface IDBAreaForcePoint : IDBPoint
    {
        ulong[] AreaJointForcesID { set; }
    }
    /// <summary>
    /// Write-only force set for one joint of an area; the values can be set but not read back.
    /// </summary>
    public interface IDBAreaJointForce
    {
        string ForceDefinitionName { set; }
        // Moment in 11-direction acting on the positive 11 face
        double M11 { set; }
        // Moment in 22-direction acting on the positive 22 face
        double M22 { set; }
        // Moment in 12-direction acting on the positive 11 face
        double M12 { set; }
        // Shear in 13-direction acting on the positive 13 face
        double V13 { set; }
        // Shear in 23-direction acting on the positive 23 face
        double V23 { set; }
    }
    public interface IDBAreaSection : IDBPropertyBase
    {
        double Thickness { get; set; }
    }
    public interface IDBElevationModifier : IDBPolyline
    {
        double Height { get; set; }
        string VConnectorPropertyName { get; set; }
    }
    /// <summary>
    /// The line refers to its end points by ID, not by coordinates.
    /// </summary>
    public interface IDBLine
    {
        ulong StartPointID { get; set; }
        ulong EndPointID { get; set; }
    }
    public interface IDBPoint
    {
        double X { get; set; }
        double Y { get; set; }
    }
    /// <summary>
    /// The shape is held as point IDs, plus segment IDs when HasSegments is true.
    /// </summary>
    public interface IDBPolyline
    {
        bool Closed { get; set; }
        bool ReadOnly { get; set; }
        bool HasSegments { get; }
        ulong[] PointsID { get; set; }
        ulong[] SegmentsID { get; set; }
    }
    public interface IDBPropertyBase
    {
        string Name { get; set; }
    }
    public interface IDBRegion
    {
        bool ReadOnly { get; set; }
        ulong[] PolylinesID { get; set; }
        double[] Normal { get; set; }
        double CrossZ { get; set; }
    }
    public interface IDBSameAreaSection
    {
        ulong[] AreasID { get; set; }
    }
    /// <summary>
    /// Every member is a list of IDs of related records, so the slab owns no geometry directly.
    /// </summary>
    public interface IDBSlab
    {
        ulong[] AreaElementsID { get; set; }
        ulong[] OpeningElementsID { get; set; }

        ulong[] ForceDefinitionsID { get; set; }
        //Specific locations on the area object at which user-defined forces are located
        ulong[] AreaForcesID { get; set; }

        ulong[] UserAreaElementsID { get; set; }
        ulong[] UserOpeningElementsID { get; set; }
        ulong[] AreaSectionID { get; set; }
        ulong[] VConnectorPropertiesID { get; set; }
        ulong[] ElevationModifiersID { get; set; }
        ulong[] VConnectorModifiersID { get; set; }
    }
    /// <summary>
    /// A slab body made of two surfaces, referred to by ID.
    /// </summary>
    public interface IDBSlabGeometry
    {
        ulong TopSurfaceID { get; set; }
        ulong BottomSurfaceID { get; set; }
    }
    public interface IDBSurface
    {
        ulong[] RegionsID { get; set; }
    }
    public interface IDBVConnectorProperty : IDBPropertyBase
    {
        //Horizontal projection of inclined lower portion
        double HorizontalLength { get; set; }
        //Angle of the slopped portion of the connector from the vertical
        double SlopeAngle { get; set; }
        //Length of the sloped portion of a connector segment attached to an area
        double SlopeLength { get; set; }
    }
    /// <summary>
    /// Stored kinds that add nothing to the record of the shape they are made of.
    /// </summary>
    public interface IDBAreaForce : IDBPolyline
    {
    }
    public interface IDBOpening : IDBPolyline
    {
    }
    public interface IDBRebar3DPoint : IDBPoint
    {
    }
    public interface IDBRebar3DSegment : IDBLine
    {
    }
    public interface IDBStripAxisPoint : IDBPoint
    {
    }
    public interface IDBVConnectorModifier : IDBLine
    {
    }
}
