/*
 * Models a structural column as a frame member that carries a list of stations, where each station
 * holds analysis forces and an optional design result. The rebar, eccentricity and load-diagram
 * methods all read from these stations. The constructor makes the stations list empty, so the
 * derived values are only meaningful once stations and their results have been filled in. Unit
 * conversion cascades from the column into each station.
 */
using BuildingModel.AnalysisResult;
using BuildingModel.Assignments;
using BuildingModel.DesignResult;
using BuildingModel.GeometryExtensions;
using BuildingModel.Loads;
using BuildingModel.Material;
using BuildingModel.Overwrite;
using BuildingModel.Section;
using BuildingModel.Tools;
using BuildingModel.UnitConvertion;
using MathNet.Spatial.Euclidean;
using MathNet.Spatial.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using UnitsNet;
using UnitsNet.Units;
using UnitConverter = BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Structure
{
    public class Column : Frame, IComparable<Column>, IUnitConvertible<Column>, ICloneable
    {
        /// <summary>
        /// Pier name as a plain string; nothing in this class reads it.
        /// </summary>
        private string _pier;
        private eCheckDesign _checkOrDesign;
        /// <summary>
        /// Owned by the column and created empty in the constructor. Clone shares this list with
        /// the copy instead of duplicating it.
        /// </summary>
        private List<ColumnStation> _stations;
        private BuildingModel.DesignResult.Joint _jointDesignResult;
        private ColumnOverwriteACI _columnOverwriteACI;

        /// <summary>
        /// Largest longitudinal rebar area among the stations as a percentage of the analysis
        /// section area. For example, 2000 over 250000 gives 0.8. With no stations it returns 0
        /// before dividing.
        /// </summary>
        public double GetCurrentRebarPercentage()
        {
            if (this.Stations.Count == 0)
                return 0;
            var ratio = this.GetCurrentRebarArea();
            return ratio / this.AnalysisSection.Area * 100;
        }

        /// <summary>
        /// Takes the maximum longitudinal rebar area over all stations and skips stations without a
        /// design result. If no station has a result, the value is 0.
        /// </summary>
        public double GetCurrentRebarArea()
        {
            var max = 0.0;
            foreach (var s in Stations)
            {
                if (s.DesignResult != null)
                    max = Math.Max(max, s.DesignResult.AsLongitudinalRebar);
            }
            return max;
        }


        /// <summary>
        /// Plan distance between the two I-end nodes. Z is ignored, so columns stacked on different
        /// stories measure as distance 0.
        /// </summary>
        public double DistanceTo(Column other)
        {
            return Math.Sqrt(Math.Pow(this.NodeI.LocX - other.NodeI.LocX, 2) +
                Math.Pow(this.NodeI.LocY - other.NodeI.LocY, 2));
        }

        /// <summary>
        /// Folds both local-axis-2 angles into a range of 180 degrees, so an axis and its reverse
        /// count as one direction. Axes within 45 degrees of each other, or within 45 of wrapping
        /// past 180, match. For example, 10 and 170 differ by 160, which is at least 135, so the
        /// result is true. 10 and 100 differ by 90, so the result is false.
        /// </summary>
        public bool IsAtSameDirectionWith(Column other)
        {
            var axis1 = this.LocalAxis2Angle;
            var axis2 = other.LocalAxis2Angle;
            if (axis1 < 0)
                axis1 += 360;
            if (axis2 < 0)
                axis2 += 360;
            axis1 %= 180;
            axis2 %= 180;
            if (Math.Abs(axis1 - axis2) <= 45 || Math.Abs(axis1 - axis2) >= 135)
                return true;
            else return false;
        }

        /// <summary>
        /// Looks for the station with the largest longitudinal rebar whose governing PMM
        /// combination, or load case if there is no combination, has a matching force row.
        /// Combination names are searched before load-case names.
        /// </summary>
        public double GetEccentricity()
        {
            String comb = "";
            double max = 0, p = 0, v2 = 0, v3 = 0;
            foreach (ColumnStation s in this.Stations)
            {
                if (s.DesignResult != null)
                {
                    if (s.DesignResult.AsLongitudinalRebar > max)
                    {
                        comb = (s.DesignResult.PmmCombo != null) ?
                        s.DesignResult.PmmCombo.Name :
                        s.DesignResult.PmmLoadCase.Name;
                        var f = s.Forces.Find(x => x.Combo != null && x.Combo.Name == comb);
                        if (f == null)
                            f = s.Forces.Find(x => x.LoadCase != null && x.LoadCase.Name == comb);
                        // Skipping here leaves max unchanged, so a later station with less rebar
                        // but a matching force row can still be chosen.
                        if (f == null)
                            continue;
                        p = f.P;
                        v2 = f.M2;
                        v3 = f.M3;
                        max = s.DesignResult.AsLongitudinalRebar;
                    }
                }
            }

            // The resultant moment is the 2-norm of M2 and M3. It is divided by the axial force
            // with its sign flipped.
            var m = Mathematic.Norm2(v2, v3);
            p = -p;
            var ecc = m / p;
            return ecc;
        }

        /// <summary>
        /// Balance eccentricity from the rebar ratio, the section's longitudinal rebar strength and
        /// a section-dependent linear rule; any section that is neither rectangular nor circular
        /// returns 0.
        /// </summary>
        public double GetBalanceEccentricity()
        {
            double fc = 0, fy = 0;
            if (this.AnalysisSection.Material is BuildingModel.Material.Concrete conMat)
            {
                fc = conMat.Fc;
                fy = (this.AnalysisSection as BuildingModel.Section.Column)?.LongitudinalRebarMaterial?.Fy ?? 0;
            }
            // Numerically this reduces to fy / (0.6 * fc).
            double a = 0.85 * fy / 0.85 / 0.6 / fc;
            double p = this.GetCurrentRebarPercentage() / 100;
            double h = 0;
            double e = 0;
            // The rectangular rule uses the larger of width and depth as h. The circular rule uses
            // the diameter.
            if (this.AnalysisSection is RectangleColumn rc)
            {
                h = Math.Max(rc.Width, rc.Depth);
                e = (0.2 + 0.77 * p * a) * h;

            }
            else if (this.AnalysisSection is CircleColumn cc)
            {
                h = cc.Diameter;
                e = (0.24 + 0.39 * p * a) * h;
            }
            return e;
        }

        /// <summary>
        /// Fits a quadratic through the first three stations' values for the given load pattern and
        /// evaluates it at each requested location. It needs at least three stations with distinct
        /// locations, and each must have a force row whose load-case name matches; otherwise
        /// indexing throws.
        /// </summary>
        public double[] GetLoadDiagramValues(ILoadPattern iload, double[] xLocations, eForceType forceType)
        {
            double x1 = this.Stations[0].Loc;
            double x2 = this.Stations[1].Loc;
            double x3 = this.Stations[2].Loc;

            var y1 = this.Stations[0].Forces.Where(f => f.LoadCase != null && f.LoadCase.Name == iload.Name).Select(f => f.GetValue(forceType)).ToList()[0];
            var y2 = this.Stations[1].Forces.Where(f => f.LoadCase != null && f.LoadCase.Name == iload.Name).Select(f => f.GetValue(forceType)).ToList()[0];
            var y3 = this.Stations[2].Forces.Where(f => f.LoadCase != null && f.LoadCase.Name == iload.Name).Select(f => f.GetValue(forceType)).ToList()[0];

            // a, b and c are the x², x and constant coefficients of the parabola through (x1,y1),
            // (x2,y2), (x3,y3). For example, points (0,0), (1,1), (2,4) give a=1, b=0, c=0.
            var a = (y1 * x2 - y2 * x1 - y1 * x3 + y3 * x1 + y2 * x3 - y3 * x2) / (x1 - x2) / (x1 - x3) / (x2 - x3);
            var b = -(y1 * x2 * x2 - y2 * x1 * x1 - y1 * x3 * x3 + y3 * x1 * x1 + y2 * x3 * x3 - y3 * x2 * x2) / (x1 - x2) / (x1 - x3) / (x2 - x3);
            var c = -(-y3 * x1 * x1 * x2 + y2 * x1 * x1 * x3 + y3 * x1 * x2 * x2 - y2 * x1 * x3 * x3 - y1 * x2 * x2 * x3 + y1 * x2 * x3 * x3) / (x1 - x2) / (x1 - x3) / (x2 - x3);

            var param = new double[] { a, b, c };

            var values = new double[xLocations.Length];
            for (int i = 0; i < xLocations.Length; i++)
            {
                values[i] = Mathematic.PolynomialValue(param, xLocations[i]);

            }
            return values;
        }

        public string Pier
        {
            get => this._pier;
            set => this._pier = value;
        }

        public eCheckDesign CheckOrDesign
        {
            get => this._checkOrDesign;
            set => this._checkOrDesign = value;
        }

        public List<ColumnStation> Stations
        {
            get => this._stations;
            set => this._stations = value;
        }

        public BuildingModel.DesignResult.Joint JointDesignResult
        {
            get => this._jointDesignResult;
            set => this._jointDesignResult = value;
        }

        public ColumnOverwriteACI ColumnOverwriteACI
        {
            get => this._columnOverwriteACI;
            set => this._columnOverwriteACI = value;
        }

        /// <summary>
        /// Shallow copy: the stations list, joint result and overwrite object are shared with the
        /// original.
        /// </summary>
        public object Clone()
        {
            var clone = this.MemberwiseClone() as Column;
            return clone;
        }

        /// <summary>
        /// Culture-sensitive comparison of labels.
        /// </summary>
        public int CompareTo(Column other)
        {
            return String.Compare(this.Label, other.Label);
        }

        #region IUnitsConvertible implementation
        public void ConvertUnits()
        {
            // Mass per length is converted with the force-per-length format before the stations
            // convert their own data. Null stations are skipped.
            this.MassPerLength = UnitConverter.Convert(this.MassPerLength, eUnitConvertionFormat.F_L);
            foreach (var s in Stations)
            {
                s?.ConvertUnits();
            }
        }
        #endregion

        public Column()
        {
            this._stations = new List<ColumnStation>();
            // A fresh overwrite object, so ColumnOverwriteACI is non-null on a newly built column.
            this._columnOverwriteACI = new ColumnOverwriteACI();
        }
    }
}
