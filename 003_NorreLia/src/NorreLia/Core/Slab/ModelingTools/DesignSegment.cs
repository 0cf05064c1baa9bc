/*
 * Models a straight design line across a slab and turns the slab forces on each side of it into
 * required top and bottom steel areas. Each side, Before and After, has its own direction, area
 * force and area section. A probe point just off the line on that side, wrapped in a point
 * selector, decides which force element and which areas belong to that side. Callers set Direction
 * and Cover, call TakeAreaForces and TakeAreaSection, and only then read DetailDesign, which runs
 * getSideDetailDesign for each side and calculateSteelArea for each strip force. Side points,
 * selectors and the design result are built on first use and cached, so later changes to the
 * inputs do not reach them.
 */
using NorreLia.Common.Basic;
using NorreLia.Common.Core.Slab.ModelingTools;
using NorreLia.Common.Geometry;
using NorreLia.Common.PropertyContainers;
using NorreLia.Core.ModelingTools;
using NorreLia.Core.PropertyContainers;
using NorreLia.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class DesignSegment : Line
    {
        public PairOfValuesBA<Vector> Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _direction; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _direction = value; }
        }
        public PairOfValuesTB<double> Cover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cover; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _cover = value; }
        }
        /// <summary>
        /// Built on first read and cached. It throws while direction, forces, section or cover is
        /// still null. A side whose section is null yields null, and a side that has a section but
        /// no force yields an empty list.
        /// </summary>
        public PairOfValuesBA<List<DetailDesignData>> DetailDesign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_detailDesign != null)
                {
                    return _detailDesign;
                }
                if (_direction != null && _areaForces != null && _areaSection != null && _cover != null)
                {
                    _detailDesign = new PairOfValuesBA<List<DetailDesignData>>
                    {
                        Before = getSideDetailDesign(this, _areaForces.Before, _direction.Before, _cover, _areaSection.Before),
                        After = getSideDetailDesign(this, _areaForces.After, _direction.After, _cover, _areaSection.After)
                    };
                    return _detailDesign;
                }
                throw new Exception("همه اطلاعات هنوز داده نشده است");
            }
        }
        public PairOfValuesBA<AreaForce> AreaForces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _areaForces; }
        }
        public PairOfValuesBA<AreaSection> AreaSection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _areaSection; }
        }
        #region private
        private PairOfValuesBA<Vector> _direction;
        private PairOfValuesBA<AreaForce> _areaForces;
        private PairOfValuesBA<AreaSection> _areaSection;
        private PairOfValuesTB<double> _cover;

        /// <summary>
        /// Places one probe point at side offset 1.1 and one at -1.1, swapping the signs by the
        /// sign of the &amp; product of the line normal with Direction.Before. Which point counts
        /// as Before therefore depends on Direction.Before, so that vector must be set before first
        /// use.
        /// </summary>
        private PairOfValuesBA<Point> sidePoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_sidePoints != null)
                {
                    return _sidePoints;
                }
                if ((((ILine)this).GetNormal() & _direction.Before) > 0)
                {
                    _sidePoints = new PairOfValuesBA<Point>
                    {
                        Before = ((ILine)this).GetSidePoint(1.1),
                        After = ((ILine)this).GetSidePoint(-1.1),
                    };
                }
                else
                {
                    _sidePoints = new PairOfValuesBA<Point>
                    {
                        Before = ((ILine)this).GetSidePoint(-1.1),
                        After = ((ILine)this).GetSidePoint(1.1),
                    };
                }
                return _sidePoints;
            }
        }
        private PairOfValuesBA<Point> _sidePoints;
        /// <summary>
        /// Both TakeAreaForces and TakeAreaSection filter through these cached selectors, so both
        /// judge each side by the same probe point.
        /// </summary>
        private PairOfValuesBA<SelectByPoint> sideSelectors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_sideSelectors != null)
                {
                    return _sideSelectors;
                }
                _sideSelectors = new PairOfValuesBA<SelectByPoint>
                {
                    Before = new SelectByPoint(sidePoints.Before, true),
                    After = new SelectByPoint(sidePoints.After, true)
                };

                return _sideSelectors;
            }
        }
        private PairOfValuesBA<SelectByPoint> _sideSelectors;

        private PairOfValuesBA<List<DetailDesignData>> _detailDesign;
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignSegment(Point startPoint, Point endPoint) : base(startPoint, endPoint)
        {
            // Only the pair is created here; its vectors stay unset until Direction is assigned,
            // and sidePoints reads Direction.Before.
            _direction = new PairOfValuesBA<Vector>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TakeAreaForces(List<AreaForce> areaForces)
        {
            // Each side may match at most one force element; when none matches, that side's force
            // is null, which getSideDetailDesign turns into an empty list.
            var selectedAreaForces = new PairOfValuesBA<List<AreaForce>>
            {
                Before = areaForces.FindAll(item => sideSelectors.Before.IsSelected(item)),
                After = areaForces.FindAll(item => sideSelectors.After.IsSelected(item))
            };
            if (selectedAreaForces.Before.Count > 1 || selectedAreaForces.After.Count > 1)
            {
                // The message appends the probe point of each side that matched more than one
                // element.
                throw new Exception("دو المان نیرویی در یک محل پیدا شد!" +
                    ((selectedAreaForces.Before.Count > 1) ? " @Point:" + sidePoints.Before.ToString() : "") +
                    ((selectedAreaForces.After.Count > 1) ? " @Point:" + sidePoints.After.ToString() : ""));
            }
            _areaForces = new PairOfValuesBA<AreaForce>
            {
                Before = selectedAreaForces.Before.Count == 1 ? selectedAreaForces.Before[0] : null,
                After = selectedAreaForces.After.Count == 1 ? selectedAreaForces.After[0] : null
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TakeAreaSection(SameAreaSection sameAreaSection)
        {
            var selectedAreas = new PairOfValuesBA<List<Area>>
            {
                Before = sameAreaSection.Areas.ToList().FindAll(item => sideSelectors.Before.IsSelected(item)),
                After = sameAreaSection.Areas.ToList().FindAll(item => sideSelectors.After.IsSelected(item))
            };
            // Several areas on one side are accepted only while they all share the first area's
            // AreaSection; otherwise this throws.
            if ((selectedAreas.Before.Count > 1 ||
                selectedAreas.After.Count > 1) &&
                (selectedAreas.Before.Any(item => item.AreaSection != selectedAreas.Before[0].AreaSection) ||
                selectedAreas.After.Any(item => item.AreaSection != selectedAreas.After[0].AreaSection)))
            {
                throw new Exception("دو مقطع در یک محل پیدا شد! این خطا هیچوقت نباید اتفاق بیافتد.");
            }
            // An odd count of matching areas gives the first area's section, and an even count,
            // including none, leaves that side null, which later makes that side's design list
            // null.
            _areaSection = new PairOfValuesBA<AreaSection>()
            {
                Before = selectedAreas.Before.Count % 2 == 1 ? selectedAreas.Before[0].AreaSection : null,
                After = selectedAreas.After.Count % 2 == 1 ? selectedAreas.After[0].AreaSection : null
            };
        }

        /// <summary>
        /// Result of one strip force on one side: the force definition it came from and the steel
        /// area at the top and bottom faces. Only the face in tension is assigned.
        /// </summary>
        public class DetailDesignData
        {
            public ForceDefinition ForceDefinition;
            public PairOfValuesTB<double> RebarArea;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DetailDesignData()
            {
                RebarArea = new PairOfValuesTB<double>();
            }
        }
        /// <summary>
        /// Builds one DetailDesignData for each strip force the area force returns for this segment
        /// and direction. A zero or positive M is designed at the bottom face with the bottom
        /// cover. A negative M goes to the top face with the top cover and -M, so
        /// calculateSteelArea is always given a non-negative moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<DetailDesignData> getSideDetailDesign(DesignSegment designSegment, AreaForce areaForces, Vector direction, PairOfValuesTB<double> cover, AreaSection areaSection)
        {
            var sideDetailDesign = new List<DetailDesignData>();
            if (areaSection == null)
            {
                return null;
            }
            if (areaForces == null)
            {
                return sideDetailDesign;
            }
            var stripForces = areaForces.GetStripForces(designSegment, direction);
            foreach (var stripForce in stripForces)
            {
                var detailDesignData = new DetailDesignData { ForceDefinition = stripForce.Key };
                if (stripForce.Value.M >= 0)
                {
                    detailDesignData.RebarArea.Bottom = calculateSteelArea(areaSection, cover.Bottom, stripForce.Value.M);
                }
                else
                {
                    detailDesignData.RebarArea.Top = calculateSteelArea(areaSection, cover.Top, -stripForce.Value.M);
                }
                sideDetailDesign.Add(detailDesignData);
            }

            return sideDetailDesign;
        }
        /// <summary>
        /// Solves m·ρ² − ρ + k = 0 for the steel ratio, where k = mu / (0.9·d²·Fy), m = Fy /
        /// (1.7·Fc) and d = thickness − cover, and returns max(ρ, ρmin)·d. It returns −2 for a
        /// negative discriminant and −1 when ρ exceeds ρmax, so negative results are markers, not
        /// areas.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double calculateSteelArea(AreaSection areaSection, double cover, double mu)
        {
            double Fy = UserSettings.CurrentUserSettings.MaterialProperties.Fy;
            double Fc = UserSettings.CurrentUserSettings.MaterialProperties.Fc;
            double d = areaSection.Thickness - cover;
            double φ = 0.9;
            double M = mu / φ;
            double m = 1 / 1.7 * Fy / Fc;

            double n = -1;
            double k = M / (Math.Pow(d, 2) * Fy);
            // al falls linearly from 0.85, dropping by 0.2 for each further 2.8e6 of Fc above
            // 2.8e6, and is clamped to the range 0.65 to 0.85. For example, Fc = 4.2e6 gives 0.85
            // − 0.2·0.5 = 0.75.
            double al = Math.Min(Math.Max(0.85 - (0.85 - 0.65) * (Fc - 2.8e6) / 2.8e6, 0.65), 0.85);
            double ρb = 0.85 * al * Fc / Fy * 6e7 / (6e7 + Fy);
            double ρmin = 141000 / Fy;
            double ρmax = 0.75 * ρb;

            double D = Math.Pow(n, 2) - 4 * m * k;
            if (D < 0)
            {
                return -2;
            }
            // With n = −1 this is the smaller root (1 − √(1 − 4mk)) / (2m). For m = 20 and k =
            // 0.005, D = 0.6 and ρ ≈ (1 − 0.7746) / 40 ≈ 0.00564.
            double ρ = (-n - Math.Sqrt(D)) / (2 * m);
            if (ρ > ρmax)
            {
                return -1;
            }

            return Math.Max(ρ, ρmin) * d;
        }
    }
}
