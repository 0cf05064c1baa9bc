/*
 * Classifies direction vectors as running along the X or Y axis by their unsigned angle to the X
 * axis. A 3D unit vector is first projected onto the XY plane by dropping Z. IsAtDirection then
 * accepts X when the angle is within tol of 0 or 180 degrees, and accepts Y when the angle lies
 * between tol and 180 - tol.
 */
using BuildingModel.Structure;
using MathNet.Spatial.Euclidean;
using MathNet.Spatial.Units;

namespace BuildingModel.GeometryExtensions
{
    public static class Vector
    {
        public static bool IsAtDirectionOnXYPlane(this UnitVector3D vector3D,eAxis axis, double tol = 45)
        {
            Vector2D vector2D = new Vector2D(vector3D.X, vector3D.Y);
            return vector2D.IsAtDirection(axis, tol);
        }
        public static bool IsAtDirection(this Vector2D vector, eAxis axis, double tol)
        {
            // The angle is always measured from X, even when axis is Y; only the accepted range
            // changes. Any axis other than X or Y returns false.
            double angle = vector.AngleToAxis(eAxis.X).Degrees;
            if (axis == eAxis.X)
            {
                if (angle <= tol || angle >= 180 - tol)
                {
                    return true;
                }
            }
            else if (axis == eAxis.Y)
            {
                // Here tol is measured from the X axis, not from 90 degrees. With tol 10, angles
                // from 10 to 170 count as Y, whereas Lines.IsAtDirectionY with tolerance 10
                // accepts only 80 to 100.
                if (angle >= tol && angle <= 180 - tol)
                {
                    return true;
                }
            }
            return false;
        }
        public static Angle AngleToAxis(this Vector2D vector,eAxis axis)
        {
            if (axis == eAxis.X)
            {
                return vector.AngleTo(new Vector2D(1, 0));
            }
            else if (axis == eAxis.Y)
            {
                return vector.AngleTo(new Vector2D(0, 1));
            }
            else
            {
                // Any axis other than X or Y yields an angle of 0 degrees.
                return Angle.FromDegrees(0);
            }
        }
    }
}
