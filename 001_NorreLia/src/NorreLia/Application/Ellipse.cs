/*
 * Wraps a native AutoCAD ellipse kept in the base entity's native slot. It exposes that ellipse's
 * geometry through the library's own Point and Vector types, with every property reading or
 * writing the native object directly.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadObjectExtensions;

namespace NorreLia.Application
{
	public class Ellipse : Entity
	{
		/// <summary>
		/// Casts again on each access; if the stored entity is not a native ellipse, the result is
		/// null and every property throws NullReferenceException.
		/// </summary>
		internal Autodesk.AutoCAD.DatabaseServices.Ellipse NativeEllipse()
		{
			return (GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.Ellipse);
		}

		internal void SetNativeEllipse(Autodesk.AutoCAD.DatabaseServices.Ellipse value)
		{
			SetNativeEntity(value);
		}

		public Point Center
		{
			get
			{
				return (NativeEllipse().Center.ToPoint());
			}
			set
			{
				NativeEllipse().Center = (value.GetNativePoint());
			}
		}

		public bool IsNull
		{
			get
			{
				return (NativeEllipse().IsNull);
			}
		}

		public Vector MajorAxis
		{
			get
			{
				return (NativeEllipse().MajorAxis.ToVector());
			}
		}

		public Vector MinorAxis
		{
			get
			{
				return (NativeEllipse().MinorAxis.ToVector());
			}
		}

		public Vector Normal
		{
			get
			{
				return (NativeEllipse().Normal.ToVector());
			}
		}

		public double MajorRadius
		{
			get
			{
				return (NativeEllipse().MajorRadius);
			}
		}

		public double MinorRadius
		{
			get
			{
				return (NativeEllipse().MinorRadius);
			}
		}

		/// <summary>
		/// Minor radius divided by major radius, so MinorRadius equals MajorRadius times this
		/// value.
		/// </summary>
		public double RadiusRatio
		{
			get
			{
				return (NativeEllipse().RadiusRatio);
			}
			set
			{
				NativeEllipse().RadiusRatio = value;
			}
		}

		/// <summary>
		/// Native ellipse angles are measured in radians.
		/// </summary>
		public double StartAngle
		{
			get
			{
				return (NativeEllipse().StartAngle);
			}
			set
			{
				NativeEllipse().StartAngle = value;
			}
		}

		public double EndAngle
		{
			get
			{
				return (NativeEllipse().EndAngle);
			}
			set
			{
				NativeEllipse().EndAngle = value;
			}
		}
	}
}
