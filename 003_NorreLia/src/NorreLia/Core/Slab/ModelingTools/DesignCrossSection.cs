using NorreLia.Core.ModelingTools;
using NorreLia.Common.Core.Slab.ModelingTools;
using NorreLia.Geometry;
using static NorreLia.Geometry.ILineExtensions;
using static NorreLia.Geometry.IPointExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using static NorreLia.Geometry.VectorExtensions;
using NorreLia.Common.Basic;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class DesignCrossSection : Point
    {
        /// <summary>
        /// The section line's midpoint must equal this point; the SectionLine setter enforces it.
        /// </summary>
        Line _sectionLine;
        /// <summary>
        /// جهت بردارها از داخل مقطع به بیرون می باشند
        /// </summary>
        public PairOfValuesBA<PairOfValuesSE<Vector>> _direction;
        double _position;
        PairOfValuesTB<double> _cover;
        SameAreaSection _sameAreaSection;
        double _maximumLength;
        public List<AreaForce> _areaForces;
        PairOfValuesTB<List<RebarMesh>> _rebarMeshes;
        PairOfValuesTB<int[]> _meshQuantity;

        /// <summary>
        /// Computed on first read and cached, so the meshes and RebarArea must be final before the
        /// first read.
        /// </summary>
        public PairOfValuesTB<int[]> MeshQuantity
        {
            get
            {
                if (_meshQuantity != null) return _meshQuantity;
                var quantity = new PairOfValuesTB<List<int>>()
                {
                    Top = new List<int>(),
                    Bottom = new List<int>()
                };

                var area = new PairOfValuesTB<double>()
                {
                    Top = RebarArea.Top,
                    Bottom = RebarArea.Bottom
                };

                // Meshes are filled in list order. Each one is asked for a count against the area
                // still uncovered, then its full TotalArea is subtracted. Later meshes are skipped
                // once the remainder drops below zero.
                foreach (var mesh in RebarMeshes.Top)
                {
                    quantity.Top.Add(mesh.GetQuantity(area.Top));
                    area.Top -= mesh.TotalArea;
                    if (area.Top < 0) break;
                }

                // Same fill as the top, but the loop also stops when the remainder reaches exactly
                // zero.
                foreach (var mesh in RebarMeshes.Bottom)
                {
                    quantity.Bottom.Add(mesh.GetQuantity(area.Bottom));
                    area.Bottom -= mesh.TotalArea;
                    if (area.Bottom <= 0) break;
                }

                _meshQuantity = new PairOfValuesTB<int[]>()
                {
                    Top = quantity.Top.ToArray(),
                    Bottom = quantity.Bottom.ToArray()
                };

                return _meshQuantity;
            }
        }

        public Line SectionLine
        {
            get
            {
                return _sectionLine;
            }
            set
            {
                // Points are compared with the library's Point comparer, not by reference.
                if (!GetEqualityComparer<Point>().
                    Equals(value.GetMidPoint(), this))
                    throw new Exception("نقطه وسط خط با نقطه اصلی مقطع تطابق ندارد");
                _sectionLine = value;
            }
        }

        /// <summary>
        /// جهت بردارها از داخل مقطع به بیرون می باشند
        /// </summary>
        public PairOfValuesBA<PairOfValuesSE<Vector>> Direction
        {
            get
            {
                return _direction;
            }
        }

        public PairOfValuesTB<double> Cover
        {
            get
            {
                return _cover;
            }
            set
            {
                _cover = value;
            }
        }

        public PairOfValuesTB<List<RebarMesh>> RebarMeshes
        {
            get
            {
                return _rebarMeshes;
            }
            set
            {
                _rebarMeshes = value;
            }
        }

        public SameAreaSection SameAreaSection
        {
            get
            {
                return _sameAreaSection;
            }
            set
            {
                _sameAreaSection = value;
            }
        }

        public double Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        /// <summary>
        /// برای تعیین حداکثر طول هر قسمت از مقطع برای طراحی می باشد
        /// اگر خط مقطع بزرگتر باشد به قسمت های کوچکتر توسط این پارامتر تقسیم می شود
        /// و به هر قسمت کوچک ترین یک مقطع طراحی مجزا واگذار خواهد شد
        /// </summary>
        public double MaximumLength
        {
            get
            {
                return _maximumLength;
            }
            set
            {
                _maximumLength = value;
            }
        }

        PairOfValuesTB<double> _rebarArea;

        /// <summary>
        /// area is positive
        /// </summary>
        public PairOfValuesTB<double> RebarArea
        {
            // Computed on first read and cached, so all inputs must be set before the first read.
            get
            {
                if (_rebarArea != null) return _rebarArea;
                //بعضی از متغیرها هنوز ست نشده اند
                if (_sectionLine == null || _direction == null ||
                    _areaForces == null || _cover == null ||
                    _sameAreaSection == null)
                {
                    throw new Exception("همه اطلاعات هنوز داده نشده است");
                }

                PairOfValuesBA<int> mainBarCount = new PairOfValuesBA<int>();
                mainBarCount.Before = designPolyline.Segments[0].DetailDesign.Before?.Count ?? 0;
                mainBarCount.After = designPolyline.Segments[0].DetailDesign.After?.Count ?? 0;

                Dictionary<ForceDefinition, PairOfValuesBA<PairOfValuesTB<double>>> dictionary =
                    new Dictionary<ForceDefinition, PairOfValuesBA<PairOfValuesTB<double>>>();

                Dictionary<ForceDefinition, PairOfValuesBA<double>> totalLength =
                    new Dictionary<ForceDefinition, PairOfValuesBA<double>>();

                // For each load case and each side (before/after), this sums area × segment
                // length, plus the length of the segments that carry that case.
                foreach (DesignSegment segment in designPolyline.Segments)
                {
                    double length = segment.GetLength();
                    //// وزن دادن به میلگردها بر اساس طول هر قسمت طراحی
                    // + بررسی یک کیس ترکیبی که بعضی از قسمت های آن فاقد میلگرد می باشند
                    if (segment.DetailDesign.Before != null)
                        foreach (DesignSegment.DetailDesignData data in segment.DetailDesign.Before)
                        {
                            // A load case first seen on either side gets entries for both sides,
                            // so the later division and Max calls find both.
                            if (!dictionary.ContainsKey(data.ForceDefinition))
                            {
                                totalLength.Add(data.ForceDefinition,
                                    new PairOfValuesBA<double>());
                                dictionary.Add(data.ForceDefinition,
                                    new PairOfValuesBA<PairOfValuesTB<double>>()
                                    {
                                        Before = new PairOfValuesTB<double>(),
                                        After = new PairOfValuesTB<double>()
                                    });
                            }
                            totalLength[data.ForceDefinition].Before += length;


                            dictionary[data.ForceDefinition].Before.Bottom +=
                                data.RebarArea.Bottom * length;
                            dictionary[data.ForceDefinition].Before.Top +=
                                data.RebarArea.Top * length;
                        }


                    //// وزن دادن به میلگردها بر اساس طول هر قسمت طراحی
                    // + بررسی یک کیس ترکیبی که بعضی از قسمت های آن فاقد میلگرد می باشند
                    if (segment.DetailDesign.After != null)
                        foreach (DesignSegment.DetailDesignData data in segment.DetailDesign.After)
                        {
                            if (!dictionary.ContainsKey(data.ForceDefinition))
                            {
                                totalLength.Add(data.ForceDefinition,
                                    new PairOfValuesBA<double>());
                                dictionary.Add(data.ForceDefinition,
                                    new PairOfValuesBA<PairOfValuesTB<double>>()
                                    {
                                        Before = new PairOfValuesTB<double>(),
                                        After = new PairOfValuesTB<double>()
                                    });
                            }
                            totalLength[data.ForceDefinition].After += length;


                            dictionary[data.ForceDefinition].After.Bottom +=
                                data.RebarArea.Bottom * length;
                            dictionary[data.ForceDefinition].After.Top +=
                                data.RebarArea.Top * length;
                        }

                }

                // The full line length is used, not the sum of the covered lengths, so the result
                // is spread over the whole section.
                double totalCrossSectionLength = SectionLine.GetLength();

                //// بررسی یک حالت خاص که اصلا میلگرد در نقطه وجود نداشته
                // و هنوز موقع طراحی از بتن دقیق استفاده شده
                // برای بعد از تغییر نیروها
                foreach (var item in totalLength)
                {
                    // A side with no data for a case has a weighted sum of 0. Setting its length
                    // to 1 avoids dividing by zero and leaves that side at 0.
                    if (item.Value.Before == 0)
                        item.Value.Before = 1;
                    if (item.Value.After == 0)
                        item.Value.After = 1;
                }

                //// بررسی اینکه در هر کیس بار چه مقدار در کل خط مقطع میلگرد داشته
                // بر طول کل خط مقطع بخش بندی می کنیم میلگردی هم که تعریفی برای آن نشده
                // را موزون می کنیم
                foreach (KeyValuePair<ForceDefinition, PairOfValuesBA<PairOfValuesTB<double>>> item in dictionary)
                {
                    item.Value.Before.Bottom *=
                        totalCrossSectionLength / totalLength[item.Key].Before;
                    item.Value.Before.Top *=
                        totalCrossSectionLength / totalLength[item.Key].Before;
                    item.Value.After.Bottom *=
                        totalCrossSectionLength / totalLength[item.Key].After;
                    item.Value.After.Top *=
                        totalCrossSectionLength / totalLength[item.Key].After;
                }

                // With no load cases the areas are all zero. Otherwise each face and side takes
                // the largest value over all cases.
                PairOfValuesBA<PairOfValuesTB<double>> max = dictionary.Count == 0 ?
                    new PairOfValuesBA<PairOfValuesTB<double>>()
                    {
                        Before = new PairOfValuesTB<double>() { Top = 0, Bottom = 0 },
                        After = new PairOfValuesTB<double>() { Top = 0, Bottom = 0 }
                    } :
                    new PairOfValuesBA<PairOfValuesTB<double>>()
                    {
                        Before = new PairOfValuesTB<double>()
                        {
                            Bottom = dictionary.Values.Max(item => item.Before.Bottom),
                            Top = dictionary.Values.Max(item => item.Before.Top)
                        },
                        After = new PairOfValuesTB<double>()
                        {
                            Bottom = dictionary.Values.Max(item => item.After.Bottom),
                            Top = dictionary.Values.Max(item => item.After.Top)
                        }
                    };

                // The governing area per face is the larger of the before and after sides.
                _rebarArea = new PairOfValuesTB<double>
                {
                    Bottom = Math.Max(max.Before.Bottom, max.After.Bottom),
                    Top = Math.Max(max.Before.Top, max.After.Top)
                };

                return _rebarArea;
            }
        }

        /// <summary>
        /// تحلیل مقطع
        /// </summary>
        public DesignCrossSection(double x, double y) : base(x, y)
        {
            // The start and end vectors of each side are left unset here. They must be assigned
            // before designPolyline is built.
            _direction = new PairOfValuesBA<PairOfValuesSE<Vector>>()
            {
                Before = new PairOfValuesSE<Vector>(),
                After = new PairOfValuesSE<Vector>()
            };
        }

        /// <summary>
        /// Only area forces that the section line crosses are kept. SectionLine must be set first.
        /// </summary>
        public void TakeAreaForces(List<AreaForce> areaForces)
        {
            SelectByCrossingLine selectByCrossingLine = new SelectByCrossingLine(_sectionLine);
            _areaForces = areaForces.FindAll(item => selectByCrossingLine.IsSelected(item));
        }

        /// <summary>
        /// این تابع قسمت های طراحی خط مقطع را با توجه به قسمت های تخت و پیچیده بودن آن ایجاد می کند
        /// </summary>
        static DesignPolyline generateDesignSegments(DesignCrossSection crossSection)
        {
            DesignPolyline retPolyline = new DesignPolyline();
            // This starts as a single segment from the start to the end of the section line.
            retPolyline.AddPoint(crossSection.SectionLine.StartPoint);
            retPolyline.AddPoint(crossSection.SectionLine.EndPoint);

            // The polyline is split at every area-force boundary and then at every same-area
            // boundary, so each segment lies inside one region.
            crossSection._areaForces.ForEach(item => retPolyline.Split(item.Segments.ToArray()));
            crossSection._sameAreaSection.Areas.ToList().
                ForEach(item => retPolyline.Split(item.Segments.ToArray()));

            // The length split runs last, so the pieces made by the region splits are also kept
            // within the maximum length.
            retPolyline.Split(crossSection._maximumLength);


            //// تعیین جهت هر قسمت برای بارهای ترکیبی
            // مثال اگر ما یک نقطه داشته باشیم که پیچیده باشد
            // و بر روی آن نقطه بارهای ترکیبی تعریف کرده باشیم
            // برای هر کدام از این بارهای ترکیبی در خط مقطع جهت جداگانه ای 
            // گرفته شده است و این جهت ها در هم ضرب و یک جهت متوسط
            // برای هر قسمت ساخته می شود
            double totalLength = 0;
            double totalSectionLength = crossSection.SectionLine.GetLength();

            foreach (DesignSegment item in retPolyline.Segments)
            {
                double length = item.GetLength();
                // Each segment takes the distance along the line of its own midpoint.
                double position = totalLength + length / 2;
                item.Cover = crossSection.Cover;
                // The direction is a linear blend of the unit start and end vectors, weighted by
                // that midpoint. Example: on a line of 10, a segment from 0 to 2 has its midpoint
                // at 1, so the blend is 0.9 × start + 0.1 × end. The result is not re-normalised.
                item.Direction.Before = ((crossSection.Direction.Before.Start.GetUnit()) *
                    (totalSectionLength - position) +
                    (crossSection.Direction.Before.End.GetUnit()) *
                    position) / totalSectionLength;
                item.Direction.After = ((crossSection.Direction.After.Start.GetUnit()) *
                    (totalSectionLength - position) +
                    (crossSection.Direction.After.End.GetUnit()) *
                    position) / totalSectionLength;
                // Each segment picks its own forces and area section from those already selected
                // for the whole section.
                item.TakeAreaForces(crossSection._areaForces);
                item.TakeAreaSection(crossSection._sameAreaSection);

                totalLength += length;
            }

            return retPolyline;
        }

        DesignPolyline _designPolyline;
        public DesignPolyline designPolyline
        {
            get
            {
                // Built once, on first access, from the section's current inputs.
                if (_designPolyline != null) return _designPolyline;
                _designPolyline = generateDesignSegments(this);
                return _designPolyline;
            }
        }

        public override string ToString()
        {
            return "Steel Area = " + RebarArea?.ToString();
        }
    }
}
