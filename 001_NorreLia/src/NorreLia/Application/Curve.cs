namespace NorreLia.Application
{
    using Autodesk.AutoCAD.Geometry;
    using CadObjectExtensions;
    using Mathematics;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using acadDatabaseServices = Autodesk.AutoCAD.DatabaseServices;

    /// <summary>
    /// Class to represent a curve.
    /// </summary>
    [DebuggerDisplay("({StartPoint.X},{StartPoint.Y}),({EndPoint.X},{EndPoint.Y})")]
    public abstract class Curve : Entity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        /// <summary>
        /// Initializes a new instance of the Curve class.
        /// </summary>
        public Curve()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        /// <summary>
        /// Gets a cast of inner curve.
        /// </summary>
        internal acadDatabaseServices.Curve GetAcadCurve()
        {
            // The result is null when the native entity is not a host curve, and every member
            // below dereferences it without a check.
            return this.GetNativeEntity() as acadDatabaseServices.Curve;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        /// <summary>
        /// Sets the inner curve.
        /// </summary>
        /// <param name="value">It is the curve to be set as the inner one.</param>
        internal void SetAcadCurve(acadDatabaseServices.Curve value)
        {
            // The stored native entity becomes the source for all the geometry members of this
            // wrapper.
            this.SetNativeEntity(value);
        }

        /// <summary>
        /// Gets the curve area.
        /// </summary>
        public double Area
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAcadCurve().Area;
            }
        }

        /// <summary>
        /// Gets or sets the curve start point.
        /// </summary>
        public Point StartPoint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return WrapperExtensions.ToPoint(this.GetAcadCurve().StartPoint);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.GetAcadCurve().StartPoint = value.GetNativePoint();
            }
        }

        /// <summary>
        /// Gets or sets the curve end point.
        /// </summary>
        public Point EndPoint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return WrapperExtensions.ToPoint(this.GetAcadCurve().EndPoint);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.GetAcadCurve().EndPoint = value.GetNativePoint();
            }
        }

        /// <summary>
        /// Gets the curve start param.
        /// </summary>
        public double StartParam
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAcadCurve().StartParam;
            }
        }

        /// <summary>
        /// Gets the curve end param.
        /// </summary>
        public double EndParam
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAcadCurve().EndParam;
            }
        }

        /// <summary>
        /// Gets or sets that indicate if the area is closed.
        /// </summary>
        public virtual bool Closed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetAcadCurve().Closed;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Gets the mid point of curve.
        /// </summary>
        public Point MidPoint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Half the path length gives the midpoint measured along the curve, not the
                // midpoint of the chord between the end points.
                double length = this.Length / 2.0;
                return this.PointAt(length);
            }
        }

        /// <summary>
        /// Gets the curve length.
        /// </summary>
        public double Length
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The length is the distance along the path from the start to the end point.
                return this.LengthAt(this.EndPoint);
            }
        }

        /// <summary>
        /// Gets the length at the curve until specified point.
        /// </summary>
        /// <param name="point">It is the point in the curve from the path used to get the length.</param>
        /// <returns>Return the lenght at the curve path until the specified point.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double LengthAt(Point point)
        {
            double result = this.GetAcadCurve().GetDistAtPoint(point.GetNativePoint());
            return result;
        }

        /// <summary>
        /// Gets the point at specified length.
        /// </summary>
        /// <param name="length">It is the length to get the point.</param>
        /// <returns>Return the point at the curve path with the specified length.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point PointAt(double length)
        {
            Point3d pointInAcad = this.GetAcadCurve().GetPointAtDist(length);
            return WrapperExtensions.ToPoint(pointInAcad);
        }

        /// <summary>
        /// Extends the curve in start and end points to the specified distance.
        /// </summary>
        /// <param name="distance">It is the distance that will be expanded.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Extend(double distance)
        {
            // The host takes the new start or end parameter, so the distance is turned into
            // parameters by the curve's parameter span per unit of length.
            var curve = this.GetAcadCurve();
            var rate = (curve.EndParam - curve.StartParam) / curve.GetDistanceAtParameter(curve.EndParam);
            curve.Extend(curve.StartParam - distance * rate);
            curve.Extend(curve.EndParam + distance * rate);
        }

        /// <summary>
        /// Extends the curve in the start or end point to the specified point.
        /// </summary>
        /// <param name="toPoint">It is the point that the curve will be extended.</param>
        /// <param name="extendStart">Indicates if the extend is in the start point.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Extend(Point toPoint, bool extendStart)
        {            
            Point3d toAcadPoint = toPoint.GetNativePoint();
            // The flag chooses which end moves: true extends the start, false extends the end.
            this.GetAcadCurve().Extend(extendStart, toAcadPoint);
        }

        /// <summary>
        /// Extends the curve in the end point to the specified point.
        /// </summary>
        /// <param name="toPoint">It is the point that the curve will be extended.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Extend(Point toPoint)
        {
            // This overload always extends the end point.
            this.Extend(toPoint, false);
        }

        /// <summary>
        /// Gets the nearest point in curve path. 
        /// It can be usefull in some scenarios where the point is on curve path, but it lives some inconsistency in decimals of points coordinates.
        /// </summary>
        /// <param name="point">It is the point that will be used to get the nearest point.</param>
        /// <returns>Returns the neares point in curve path.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point Nearest(Point point)
        {
            // Passing false keeps the curve's own extent, so the result is never a point on an
            // extension beyond the start or end.
            Point3d nearestPoint = this.GetAcadCurve().GetClosestPointTo(point.GetNativePoint(), false);
            return WrapperExtensions.ToPoint(nearestPoint);
        }

        /// <summary>
        /// Changes the path of curve of start point to end point and end point to start point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Inverse()
        {
            // Only lines and polylines are reversed. Any other curve type is left unchanged, with
            // no error.
            Line line = this as Line;
            Polyline polylinesData = this as Polyline;
            if (line != null || polylinesData != null)
            {
                this.GetAcadCurve().ReverseCurve();
            }
        }

        /// <summary>
        /// Gets the curve first derivative at specified point.
        /// </summary>
        /// <param name="point">Point in the curve to get the first derivate.</param>
        /// <returns>Return the vector of derivative.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector Derivative(Point point)
        {
            return this.Derivative(DerivativeDegree.First, point);                       
        }

        /// <summary>
        /// Gets the curve derivative at specified point.
        /// </summary>
        /// <param name="degree">It is the derivative degree First or Second.</param>
        /// <param name="point">Point in the curve to get the first derivate.</param>
        /// <returns>Return the vector of derivative.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector Derivative(DerivativeDegree degree, Point point)
        {
            Vector vector = default(Vector);
            bool isFirstDerivative = degree == DerivativeDegree.First;
            bool isSecondDerivative = degree == DerivativeDegree.Second;
            Vector3d derivate = default(Vector3d);
            Vector3d secondDerivate = default(Vector3d);

            if (isFirstDerivative)
            {
                derivate = this.GetAcadCurve().GetFirstDerivative(point.GetNativePoint());
                vector = WrapperExtensions.ToVector(derivate);
                return vector;
            }


            if (isSecondDerivative)
            {
                secondDerivate = this.GetAcadCurve().GetSecondDerivative(point.GetNativePoint());
                vector = WrapperExtensions.ToVector(secondDerivate);
                return vector;
            }

            // Any degree other than First or Second returns a zero vector instead of throwing.
            vector = Vector.Zero;
            return vector;
        }

        /// <summary>
        /// Gets the curve first derivative at specified length.
        /// </summary>
        ///<param name="length">It is the point in the curve to get the derivate.</param>
        /// <returns>Return the vector of derivative.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector Derivative(double length)
        {
            return this.Derivative(DerivativeDegree.First, length);
        }
        
        /// <summary>
        /// Gets the curve derivative at specified length.
        /// </summary>
        /// <param name="degree">It is the derivative degree First or Second.</param>
        /// <param name="length">It is the point in the curve to get the derivate.</param>
        /// <returns>Return the vector of derivative.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector Derivative(DerivativeDegree degree, double length)
        {
            Vector vector = default(Vector);
            bool isFirstDerivative = degree == DerivativeDegree.First;
            bool isSecondDerivative = degree == DerivativeDegree.Second;

            Vector3d derivate = default(Vector3d);
            Vector3d secondDerivate = default(Vector3d);

            if (isFirstDerivative)
            {
                // This overload converts the length along the path to the curve parameter the host
                // expects.
                derivate = this.GetAcadCurve().GetFirstDerivative(this.GetAcadCurve().GetParameterAtDistance(length));
                vector = WrapperExtensions.ToVector(derivate);
                return vector;
            }


            if (isSecondDerivative)
            {
                secondDerivate = this.GetAcadCurve().GetSecondDerivative(this.GetAcadCurve().GetParameterAtDistance(length));
                vector = WrapperExtensions.ToVector(secondDerivate);
                return vector;
            }

            // Any degree other than First or Second returns a zero vector instead of throwing.
            vector = Vector.Zero;
            return vector;
        }

        /// <summary>
        /// Gets the Region object that represents the curve shape.
        /// </summary>
        /// <returns>It represents the shape of the curve.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Region ToRegion()
        {
            // The region is built from this curve's current shape, so later edits to the curve are
            // not reflected in a region already created.
            Region returnValue = new Region(this);
            return returnValue;
        }

        /// <summary>
        /// Splits the curve by using the point collection.
        /// </summary>
        /// <param name="points">Collection of points.</param>
        /// <returns>Return a collection of curves.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Curve[] Split(Point[] points)
        {
            Curve[] acadCurves;
                
            // An empty array returns a single copy, so the caller always gets new curves and never
            // this instance.
            bool validPoints = points.Length > 0;

            if (false == validPoints)
            {
                acadCurves = new[] { this.Copy() };
                return acadCurves;
            }

            var acadPoints = WrapperExtensions.ToPoint3dCollection(points);
            // Only Curve objects from the returned collection are kept. Any other object type the
            // host returns is skipped.
            var splitedCurves = this.GetAcadCurve().GetSplitCurves(acadPoints) as acadDatabaseServices.DBObjectCollection;
            var curves = splitedCurves.OfType<acadDatabaseServices.Curve>().ToList();
            var curveCollection = new List<Curve>();

            curves.ForEach((acadCurve) =>
            {
                // Each resulting native curve is wrapped, reusing an existing wrapper if there is
                // one. The pieces keep the order the host returns them in.
                curveCollection.Add(WrapperExtensions.GetOrCreateWrapper(acadCurve) as Curve);
            });

            acadCurves = curveCollection.ToArray();

            return acadCurves;
        }

        /// <summary>
        /// Splits the curve by using the double collection.
        /// </summary>
        /// <param name="values">Collection of doubles.</param>
        /// <returns>Return a collection of curves.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Curve[] Split(double[] values)
        {
            Curve[] acadCurves;

            // An empty array returns a single copy of this curve rather than an empty result.
            bool validPoints = values.Length > 0;

            if (false == validPoints)
            {
                acadCurves = new[] { this.Copy() };
                return acadCurves;
            }

            // The values are passed to the host unchanged as the split collection.
            var acadPoints = new Autodesk.AutoCAD.Geometry.DoubleCollection(values);
            var splitedCurves = this.GetAcadCurve().GetSplitCurves(acadPoints) as acadDatabaseServices.DBObjectCollection;
            var curves = splitedCurves.OfType<acadDatabaseServices.Curve>().ToList();
            var curveCollection = new List<Curve>();
            curves.ForEach((acadCurve) =>
            {
                curveCollection.Add(WrapperExtensions.GetOrCreateWrapper(acadCurve) as Curve);
            });

            acadCurves = curveCollection.ToArray();
            return acadCurves;
        }

        /// <summary>
        /// Splits the curve by using the double.
        /// </summary>
        /// <param name="value">Double that will be used to split the curve.</param>
        /// <returns>Return a collection of curves.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Curve[] Split(double value)
        {
            var points = new List<double>();
            Curve[] acadCurves;
            // The split interval is measured along the curve, so the whole length is used as the
            // reference.
            double curveLength = this.LengthAt(this.EndPoint);
            // This is how many whole intervals of size value fit into the curve; the loop below
            // turns it into the last index of the split marks.
            double qtePoints = curveLength / value;

            // When the length is an exact multiple of value, the last mark would land on the end
            // point and give an empty piece, so one mark is dropped. For example, length 10 and
            // value 3 gives 3.33, truncated to 3, so the marks are 0, 3, 6 and 9. Length 9 and
            // value 3 gives exactly 3, lowered to 2, so the marks are 0, 3 and 6.
            if ((int)qtePoints != qtePoints)
            {
                qtePoints = (int)qtePoints;
            }
            else
            {
                qtePoints = (int)qtePoints - 1;
            }

            int count = (int)qtePoints;
            // The loop is inclusive and starts at zero, so the first mark is always at the start
            // of the curve.
            for (int i = 0; i <= count; i++)
            {
                points.Add(this.GetAcadCurve().GetParameterAtDistance(value * i));
            }

            double[] arrayPoints = points.ToArray();
            acadCurves = this.Split(arrayPoints);
            return acadCurves;
        }

        /// <summary>
        /// Splits the curve by using a spliting curve. If the parameter useTaggentPoints is true, the tangent points will be considered as split points.
        /// </summary>
        /// <param name="spliter">Curve used as spliter.</param>
        /// <param name="useTaggentPoints">Boolean to indicate if the tangent points will be considered as split points.</param>
        /// <returns>Return a collection of curves.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Curve[] Split(Curve spliter, bool useTaggentPoints)
        {
            Point[] splitPoints = this.Intersect(spliter);
            Curve[] acadCurves;
            // When tangent points are not wanted, intersections where both curves share the same
            // slope are dropped, so they do not cut the curve.
            bool isValidIntersection = !useTaggentPoints;

            if (isValidIntersection)
            {
                // Tangency is tested with IsTangent, which compares chord slopes within a
                // tolerance, so near-tangent crossings are also removed.
                splitPoints = splitPoints.ToList().Where((p) => !this.IsTangent(spliter, p)).ToArray();
            }

            // If every intersection was filtered out, or there were none, the empty-array branch
            // of Split returns a copy of this curve.
            acadCurves = this.Split(splitPoints);
            return acadCurves;
        }

        /// <summary>
        /// Splits the curve by using a spliting curve.
        /// </summary>
        /// <param name="spliter">Curve used as spliter.</param>
        /// <returns>Return a collection of curves.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Curve[] Split(Curve spliter)
        {
            return this.Split(spliter, false);
        }

        /// <summary>
        /// Gets the point side in curve.
        /// </summary>
        /// <param name="point">It is the point that will be compared with the curve.</param>
        /// <returns>Return the side of curve of specified point.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Side GetSide(Point point)
        {
            // The curve is offset by the smallest tolerance, so the offset copy lies just to one
            // side of this curve. Which side that is depends on Offset.
            Curve offsetCurve = this;
            offsetCurve = offsetCurve.Offset(Epsilon.MinimumValue);

            Point nearestPoint = this.Nearest(point);
            // This uses an exact point comparison. A point that is only close to the curve is
            // still judged against the offset copy below.
            if (point == nearestPoint)
            {
                return Side.On;
            }

            // The segment from the point to its nearest point on this curve can only cross the
            // offset copy if the point lies on the offset side.
            Line line = new Line(point, nearestPoint);
            bool Intersect = line.Intersect(offsetCurve).Length > 0;

            if (Intersect)
            {
                // For closed curves the offset side is reported as Outside. For open curves it is
                // reported as Up, and the other side as Inside or Down.
                return this.Closed ? Side.Outside : Side.Up;
            }

            Side value;

            if (this.Closed)
                value = Side.Inside;
            else
                value = Side.Down;

            return value;
        }

        /// <summary>
        /// Gets the intersection points with another curve where both curves are tangent.
        /// </summary>
        /// <param name="tangentCurve">Curve to verify intersection.</param>
        /// <returns>Return the tangent points.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Point[] TangentPoints(Curve tangentCurve)
        {
            // Only intersection points where the slopes of both curves match within tolerance are
            // kept. Plain crossings are excluded.
            Point[] intersections = this.Intersect(tangentCurve).ToList().Where((p) => this.IsTangent(tangentCurve, p)).ToArray();
            return intersections;
        }

        /// <summary>
        /// Verifies if the point with the curve given is tangent.
        /// </summary>
        /// <param name="tangentCurve">Curve to verify.</param>
        /// <param name="tangentPoint">Tangent point in the curve.</param>
        /// <returns>Return true if the curve is tangent in the specified point.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsTangent(Curve tangentCurve, Point tangentPoint)
        {
            // Both slopes are measured at the same point, so the point must lie on both curves for
            // the distances along each curve to be meaningful.
            double a = this.SlopeAt(tangentPoint), b = tangentCurve.SlopeAt(tangentPoint);
            // Approximate is used instead of equality, because each slope comes from a chord of
            // finite length and carries a small error.
            return a.Approximate(b);
        }

        /// <summary>
        /// Gets the slope at specified point.
        /// </summary>
        /// <param name="point">It is the point that will be used to get the slope.</param>
        /// <returns>Return the slope value.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double SlopeAt(Point point)
        {
            // The slope is taken from a chord between this point and a second point a tiny step
            // away along the curve, not from the derivative.
            double lenghtAtPoint = this.LengthAt(point);
            Point pointA = point;
            int operation = 1;

            // At the start point there is no curve behind the point, so the step goes forward
            // instead of backward. Everywhere else pointB sits Epsilon.MinimumValue before the
            // point along the path.
            if (point == this.StartPoint)
            {
                operation = -1;
            }

            Point pointB = this.PointAt(lenghtAtPoint - (operation * Epsilon.MinimumValue));
            // The chord runs from pointB towards the given point. When the step goes forward, its
            // direction is flipped relative to the curve, and Line.Slope decides whether that
            // matters.
            Line line = new Line(pointB, pointA);
            double slope = line.Slope;
            // The temporary line is disposed here because it wraps a native entity and is not
            // needed after its slope is read.
            line.Dispose();

            return slope;
        }

        public virtual Polar Polar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A curve that is not planar reports Neutral polarity. Every planar curve reports
                // Positive unless a derived type overrides this.
                bool notPlanar = !this.IsPlanar;

                if (notPlanar)
                {
                    return NorreLia.Application.Polar.Neutral;
                }

                return NorreLia.Application.Polar.Positive;
            }
        }

        public virtual CurveDirection Direction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The base curve reports no direction. Derived types may override this.
                return CurveDirection.Neutral;
            }
        }
    }
}
