/*
 * Wraps an AutoCAD database ellipse. It is built from a center, a unit normal, a major axis
 * vector, a minor-to-major radius ratio and start and end parameters, or left empty by the
 * parameterless constructor. The properties read from the wrapped ellipse; the center, ratio and
 * angles can also be written.
 */
namespace NorreLia.Application
{
    public class Ellipse : Entity
    {
        public Ellipse(Point center, Vector unitNormal, Vector majorAxes, double radiusRatio, double startAngle,
            double endAngle)
        {
            var central = center.Refrence;
            var normal = unitNormal.Refrence;
            var axes = majorAxes.Refrence;
            // The major axis vector gives both the direction and the major radius: an axis of
            // (4,0,0) with ratio 0.5 yields major radius 4 and minor radius 2. Angles of 0 and 2π
            // give a closed ellipse.
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.Ellipse(central, normal, axes, radiusRatio, startAngle,
                endAngle);
        }

        public Ellipse()
        {
        }

        /// <summary>
        /// Reads as null when no AutoCAD ellipse is held, as after the parameterless constructor,
        /// so the properties need a reference first.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.Ellipse Refrence { get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Ellipse; set => base.Refrence = value; }

        public Point Center
        {
            get
            {
                return Refrence.Center.ToPoint();
            }
            set
            {
                Refrence.Center = value.Refrence;
            }
        }

        public bool IsNull
        {
            get
            {
                return Refrence.IsNull;
            }
        }

        public Vector MajorAxis
        {
            get
            {
                return Refrence.MajorAxis.ToVector();
            }
        }

        public Vector MinorAxis
        {
            get
            {
                return Refrence.MinorAxis.ToVector();
            }
        }

        public Vector Normal
        {
            get
            {
                return Refrence.Normal.ToVector();
            }
        }

        public double MajorRadius
        {
            get
            {
                return Refrence.MajorRadius;
            }
        }

        public double MinorRadius
        {
            get
            {
                return Refrence.MinorRadius;
            }
        }

        public double RadiusRatio
        {
            get
            {
                return Refrence.RadiusRatio;
            }
            set
            {
                Refrence.RadiusRatio = value;
            }
        }

        public double StartAngle
        {
            get
            {
                return Refrence.StartAngle;
            }
            set
            {
                Refrence.StartAngle = value;
            }
        }

        public double EndAngle
        {
            get
            {
                return Refrence.EndAngle;
            }
            set
            {
                Refrence.EndAngle = value;
            }
        }
    }
}
