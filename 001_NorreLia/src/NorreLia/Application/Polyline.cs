/*
 * Wraps an AutoCAD database polyline held by the Curve base, forwarding closed state, elevation,
 * thickness and global width to that entity and exposing vertex, segment and bulge collections
 * built over this wrapper. On top of that it derives a winding direction from the first three
 * vertices, rebuilds an open polyline from lines, arcs and other polylines, and rounds corners
 * between straight segments with arcs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using NorreLia.Data;
using NorreLia.Mathematics;

namespace NorreLia.Application
{
	[DebuggerDisplay("Polyline({Vertices.Length})")]
	public partial class Polyline : Curve
	{
		private void InitializeCollections()
		{
			this.Vertices = new Vertices(this);
			this.Segments = new Segments(this);
			this.Bulges = new Bulges(this);
		}

		/// <summary>
		/// The new empty entity is stored before the collections are created, and each collection
		/// is given this wrapper.
		/// </summary>
		private void CreateReference()
		{
			this.Refrence = new Autodesk.AutoCAD.DatabaseServices.Polyline();
			this.InitializeCollections();
		}

		public override bool Closed
		{
			get
			{
				return this.Refrence.Closed;
			}
			set
			{
				this.Refrence.Closed = value;
			}
		}

		public double Elevation
		{
			get
			{
				return this.Refrence.Elevation;
			}
			set
			{
				this.Refrence.Elevation = value;
			}
		}

		[Category("Polyline")]
		[Editable(false)]
		[Description("Edit thickness of polyline")]
		public double Thickness
		{
			get
			{
				return this.Refrence.Thickness;
			}
			set
			{
				this.Refrence.Thickness = value;
			}
		}

		[Category("Polyline")]
		[DisplayName("Global Width")]
		[Editable(false)]
		[Description("Edit global width of polyline")]
		public double ConstantWidth
		{
			get
			{
				return this.Refrence.ConstantWidth;
			}
			set
			{
				this.Refrence.ConstantWidth = value;
			}
		}

		/// <summary>
		/// The getter uses an as-cast, so it yields null if the base holds a curve of another type.
		/// </summary>
		public Autodesk.AutoCAD.DatabaseServices.Polyline Refrence
		{
			get
			{
				return base.GetAcadCurve() as Autodesk.AutoCAD.DatabaseServices.Polyline;
			}
			set
			{
				base.SetAcadCurve(value);
			}
		}

		public Bulges Bulges { get; private set; }

		public Segments Segments { get; private set; }

		public Vertices Vertices { get; private set; }

		/// <summary>
		/// Fewer than two vertices give Neutral, and exactly two give the direction of the first
		/// line. With three or more, only the first three vertices are copied into an open polyline
		/// and offset by Epsilon.MinimumValue: a longer offset means Negative, a shorter one
		/// Positive. Equal lengths fall back to the first line's direction.
		/// </summary>
		public override Polar Polar
		{
			get
			{
				bool flag = this.Vertices.Length < 3;
				Polar result;
				if (flag)
				{
					bool flag2 = this.Vertices.Length < 2;
					if (flag2)
					{
						result = Polar.Neutral;
					}
					else
					{
						Point a = this.Vertices[0];
						Point b = this.Vertices[1];
						Line line = new Line(a, b);
						Polar polar = line.Polar;
						line.Dispose();
						result = polar;
					}
				}
				else
				{
					Point a2 = this.Vertices[0];
					Point point = this.Vertices[1];
					Point point2 = this.Vertices[2];
					Polyline polyline = new Polyline(new Point[]
					{
						a2,
						point,
						point2
					});
					polyline.Closed = false;
					double length = polyline.Length;
					Polyline polyline2 = polyline.Offset(Epsilon.MinimumValue);
					double offsetLength = polyline2.Length;
					Polar polar;
					bool flag3 = length != offsetLength;
					if (flag3)
					{
						bool flag4 = offsetLength > length;
						if (flag4)
						{
							polar = Polar.Negative;
						}
						else
						{
							polar = Polar.Positive;
						}
					}
					else
					{
						Line line = new Line(a2, point);
						polar = line.Polar;
						line.Dispose();
					}
					polyline.Dispose();
					polyline2.Dispose();
					result = polar;
				}
				return result;
			}
		}

		/// <summary>
		/// Polylines are flattened into their segments. The first curve's start point is followed
		/// by the end point of each Line (bulge 0) or Arc (its bulge); other curve types add
		/// nothing. For example, line A to B then arc B to C gives points A, B, C and bulges 0 and
		/// the arc's bulge.
		/// </summary>
		public static Polyline From(Curve[] curves)
		{
			List<Curve> list = new List<Curve>();
			for (int i = 0; i < curves.Length; i++)
			{
				Curve curve = curves[i];
				Polyline polyline = curve as Polyline;
				bool flag = polyline != null;
				if (flag)
				{
					list.AddRange(polyline.Segments.ToArray());
				}
				else
				{
					list.Add(curve);
				}
			}
			int index = 0;
			List<Point> points = new List<Point>();
			List<double> bulges = new List<double>();
			foreach (Curve curve2 in list)
			{
				bool flag2 = index == 0;
				if (flag2)
				{
					points.Add(curve2.StartPoint);
				}
				Line line = curve2 as Line;
				bool flag3 = line != null;
				if (flag3)
				{
					points.Add(line.EndPoint);
					bulges.Add(0.0);
				}
				Arc arc = curve2 as Arc;
				bool flag4 = arc != null;
				if (flag4)
				{
					points.Add(arc.EndPoint);
					bulges.Add(arc.Bulge);
				}
				index++;
			}
			// The result is always open, and bulges are assigned by position after it is built.
			Polyline result = new Polyline(points.ToArray(), false);
			for (int j = 0; j < bulges.Count; j++)
			{
				result.Bulges[j] = bulges[j];
			}
			return result;
		}

		/// <summary>
		/// The corner at vertex index lies between segments index-1 and index; on a closed
		/// polyline, vertex 0 pairs the last segment with the first. Only two Line segments are
		/// filleted: the corner vertex is replaced by the two points where the lines meet the arc,
		/// and Flex bends the segment between them through the arc's midpoint.
		/// </summary>
		public void Fillet(int index, double radius)
		{
			Vertices vertices = this.Vertices;
			Segments segments = this.Segments;
			int previous = index - 1;
			int next = index;
			bool flag = index == 0 && this.Closed;
			if (flag)
			{
				previous = segments.Length - 1;
				next = 0;
			}
			Line line = segments[previous] as Line;
			Line line2 = segments[next] as Line;
			bool flag2 = line != null && line2 != null;
			if (!flag2)
			{
				return;
			}
			Arc arc = Compass.BuildArc(line, line2, radius) as Arc;
			bool flag3 = arc != null;
			if (flag3)
			{
				vertices.RemoveVertex(index);
				vertices.InsertVertex(index, line.Intersect(arc)[0]);
				vertices.InsertVertex(index + 1, line2.Intersect(arc)[0]);
				this.Bulges.Flex(index, arc.MidPoint);
				arc.Dispose();
			}
			line.Dispose();
			line2.Dispose();
		}

		public void Fillet(double radius)
		{
			Vertices vertices = this.Vertices;
			// Length is re-read on each pass. A fillet at i adds a vertex, so at i+1 the previous
			// segment is the new arc, which is skipped, and the next original corner comes after
			// it.
			for (int i = 0; i < vertices.Length; i++)
			{
				this.Fillet(i, radius);
			}
		}

		/// <summary>
		/// Returns this same instance when no segment is null; otherwise it returns a new open
		/// polyline rebuilt from the remaining segments.
		/// </summary>
		public Polyline GetRemovedNullSegments()
		{
			Segments segments = this.Segments;
			Polyline result = this;
			bool flag = segments.Any((Curve s) => s == null);
			if (flag)
			{
				Curve[] curves = segments.Where((Curve s) => s != null).ToArray();
				result = Polyline.From(curves);
			}
			return result;
		}
	}
}
