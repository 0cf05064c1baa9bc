/*
 * Holds a line as a start and end Point, both set by the constructor and changeable afterwards.
 */
namespace NorreLia.Miscellaneous
{
    using NorreLia.Geometric;
    
    public class Line
    {
        public Line(Point StartPoint, Point EndPoint)
        {
            // The parameters share the properties' names, so this. is required; without it each
            // parameter would assign to itself.
            this.StartPoint = StartPoint;
            this.EndPoint = EndPoint;
        }

        public NorreLia.Geometric.Point StartPoint { get; set; }

        public NorreLia.Geometric.Point EndPoint { get; set; }
    }
}
