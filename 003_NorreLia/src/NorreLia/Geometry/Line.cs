/*
 * A line-segment entity holds two Point endpoints and exposes them both as Point and as IPoint
 * through ILine, while IDBLine stores each endpoint in the database as a ulong ID.
 */
using NorreLia.Common.Geometry;
using NorreLia.Common.Database;
using System.Runtime.CompilerServices;

namespace NorreLia.Geometry
{
	public class Line : EntityBase, ILine, IDBLine
	{
		public Point StartPoint { [MethodImpl(MethodImplOptions.NoInlining)] get { return _startPoint; } }
		public Point EndPoint { [MethodImpl(MethodImplOptions.NoInlining)] get { return _endPoint; } }

		IPoint ILine.StartPoint { [MethodImpl(MethodImplOptions.NoInlining)] get { return _startPoint; } }
		IPoint ILine.EndPoint { [MethodImpl(MethodImplOptions.NoInlining)] get { return _endPoint; } }

        /// <summary>
        /// Every read saves the start point through Document.Database.Save and returns the ID it
        /// yields.
        /// </summary>
        ulong IDBLine.StartPointID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Document.Database.Save(_startPoint);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Replaces the endpoint with a new Point filled from the database by ID, instead
                // of loading into the current one.
                _startPoint = new Point();
                Document.Database.Load(value, _startPoint);
            }
        }
        
        ulong IDBLine.EndPointID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Document.Database.Save(_endPoint);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _endPoint = new Point();
				Document.Database.Load(value, _endPoint);
            }
        }

        /// <summary>
        /// Stay null after the parameterless constructor until the IDBLine ID setters fill them.
        /// </summary>
        private Point _startPoint, _endPoint;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Line()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Line(Point startPoint, Point endPoint)
		{
            _startPoint = startPoint;
			_endPoint = endPoint;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return this._startPoint.ToString() + " - " + this._endPoint.ToString();
		}
	}
}
