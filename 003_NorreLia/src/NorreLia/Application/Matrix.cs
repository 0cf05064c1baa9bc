/*
 * Wraps the host's 3D transformation matrix in a private field that only the constructors set, so
 * a Matrix does not change after creation. The static factories turn wrapper points, vectors,
 * lines and planes into host values, build the matching host matrix and wrap it through From. To
 * and Refrence hand the host matrix back to code inside the assembly.
 */
using System.Diagnostics;
using AcadMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d;
namespace NorreLia.Application
{
    public class Matrix
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AcadMatrix3d _Refrence;

        public Matrix(double[] data)
        {
            // The array goes straight to the host Matrix3d constructor, which decides the layout
            // and length it accepts.
            Refrence = new AcadMatrix3d(data);
        }


        private Matrix(AcadMatrix3d autoCADMatrix3d)
        {
            Refrence = autoCADMatrix3d;
        }

        internal AcadMatrix3d Refrence
        {
            get => _Refrence;
            private set => _Refrence = value;
        }

        internal static Matrix From(AcadMatrix3d autoCADMatrix3d)
        {
            var result = new Matrix(autoCADMatrix3d);

            return result;
        }

        internal static AcadMatrix3d To(Matrix matrix)
        {
            return matrix.Refrence;
        }

        public double[] ToArray()
        {
            return Refrence.ToArray();
        }

        public static Matrix Displacement(Vector vector)
        {
            var _vector = vector.Refrence;
            var result = AcadMatrix3d.Displacement(_vector);

            return From(result);
        }

        public static Matrix Mirroring(Line line)
        {
            // The mirror line becomes a temporary host Line3d. It is disposed once the matrix, a
            // value type, has been built and wrapped, so the result holds nothing that depends on
            // it.
            var _line = line.ToLine3d();
            AcadMatrix3d result = AcadMatrix3d.Mirroring(_line);

            {
                var _result = From(result);
                _line.Dispose();
                return _result;
            }
        }

        public static Matrix Mirroring(Point point)
        {
            var _point = point.Refrence;

            var result = AcadMatrix3d.Mirroring(_point);
            return From(result);
        }

        public static Matrix Scaling(double factor, Point center)
        {
            var _point = center.Refrence;

            var result = AcadMatrix3d.Scaling(factor, _point);
            return From(result);
        }

        /// <summary>
        /// Takes the center before the axis, while the host call takes the axis before the center;
        /// keep the argument order in mind when editing.
        /// </summary>
        public static Matrix Rotation(double angle, Point center, Vector axis)
        {
            var _center = center.Refrence;
            var _axis = axis.Refrence;

            var result = AcadMatrix3d.Rotation(angle, _axis, _center);
            return From(result);
        }

        public static Matrix Projection(Plane plane, Vector direction)
        {
            var _plane = plane.Refrence;
            var _direction = direction.Refrence;

            var result = AcadMatrix3d.Projection(_plane, _direction);
            return From(result);
        }
    }
}
