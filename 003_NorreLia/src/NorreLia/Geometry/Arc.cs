/*
 * An arc from StartPoint to EndPoint through a middle point. Its center is found lazily, where the
 * perpendicular bisectors of the two chords meet, and it stays cached until MidPoint is replaced.
 * Radius and length are taken from that center. With no middle point, or when the bisectors do not
 * meet, the center is null and the arc is measured like a straight line.
 */
namespace NorreLia.Geometry;

public class Arc : Line
{
    private Point _midPoint;

    private Point _centerPoint;

    public Point MidPoint
    {
        get => _midPoint;

        set
        {
            // Drop the cached center so the next read recomputes it from the new middle point.
            _centerPoint = null;
            _midPoint = value;
        }
    }

    public Point CenterPoint
    {
        get
        {
            // Gives null when there is no middle point, or the cached center once one has been
            // found.
            if (_midPoint == null || _centerPoint != null)
                return _centerPoint;
            var firstChord = new Line(StartPoint, _midPoint);
            var mP = firstChord.GetMidPoint();
            // The bisector runs from the chord's midpoint to a point one unit along the chord's
            // normal, so it is only a short segment.
            var firstBisector = new Line(mP, (firstChord.GetNormal() + mP.ToVector()).ToPoint());

            var secondChord = new Line(_midPoint, EndPoint);
            mP = secondChord.GetMidPoint();
            var secondBisector = new Line(mP, (secondChord.GetNormal() + mP.ToVector()).ToPoint());

            // The bisectors are one unit long, so the meeting point is sought on their extensions.
            _centerPoint = firstBisector.GetIntersection(secondBisector, IntersectLineExtension.ExtendBoth);

            return _centerPoint;
        }
    }

    public Arc()
    {
    }

    public Arc(Point startPoint, Point endPoint)
        : base(startPoint, endPoint)
    {
    }

    public Arc(Point startPoint, Point endPoint, Point midPoint)
        : base(startPoint, endPoint)
    {
        _midPoint = midPoint;
    }

    public double GetRadius()
    {
        // A null center means the points lie on a line, which has infinite radius.
        return CenterPoint == null
            ? double.PositiveInfinity
            : StartPoint.DistanceTo(CenterPoint);
    }

    public double GetLength()
    {
        // With no center, fall back to the straight distance from start to end.
        if (CenterPoint == null)
            return ILineExtensions.GetLength(this);
        var startRadius = new Line(CenterPoint, StartPoint).ToVector();
        var angle = startRadius.GetAngleBetween(new Line(CenterPoint, EndPoint).ToVector());
        // A middle point past the end point, counter-clockwise from the start, means the arc runs
        // clockwise, so it sweeps the rest of the circle.
        if (startRadius.GetAngleBetween(new Line(CenterPoint, _midPoint).ToVector()) > angle)
            angle = 2 * System.Math.PI - angle;
        // Arc length is the swept angle times the radius.
        return angle * GetRadius();
    }
}
