/*
 * Computes the slab outline as a Region and caches it until Reset. The steps run in a fixed order:
 * union the area elements, subtract the openings, union the user areas, then subtract the user
 * openings. Because of this order, a user area can refill a base opening, but a user opening cuts
 * through both base and user areas. SameAreaSection uses BorderLine to clip its section regions.
 */
using NorreLia.Geometry;
using System.Collections.ObjectModel;
using System.Linq;

namespace NorreLia.Core.ModelingTools
{
    public class SlabArea
    {
        private Region _borderLine;
        readonly ReadOnlyCollection<Area> areaElements;
        readonly ReadOnlyCollection<Opening> openingElements;
        readonly ReadOnlyCollection<Area> userAreaElements;
        readonly ReadOnlyCollection<Opening> userOpeningElements;

        public Region BorderLine
        {
            get
            {
                if (_borderLine != null) return _borderLine;
                else
                {
                    _borderLine = new Region(null, 0);

                    foreach (Area areaElement in areaElements)
                    {
                        _borderLine.Union(areaElement.Points.ToArray());
                    }

                    foreach (Opening openingElement in openingElements)
                    {
                        _borderLine.Subtract(openingElement.Points.ToArray());
                    }

                    foreach (Area userAreaElement in userAreaElements)
                    {
                        _borderLine.Union(userAreaElement.Points.ToArray());
                    }

                    foreach (Opening openingElement in userOpeningElements)
                    {
                        _borderLine.Subtract(openingElement.Points.ToArray());
                    }


                    return _borderLine;
                }
            }
        }

        /// <summary>
        /// The collections are stored by reference. Later changes to them show up only after Reset.
        /// </summary>
        public SlabArea(ReadOnlyCollection<Area> areaElements, ReadOnlyCollection<Opening> openingElements, ReadOnlyCollection<Area> userAreaElements, ReadOnlyCollection<Opening> userOpeningElements)
        {
            this.areaElements = areaElements;
            this.openingElements = openingElements;
            this.userAreaElements = userAreaElements;
            this.userOpeningElements = userOpeningElements;
        }

        /// <summary>
        /// Forces BorderLine to be rebuilt on its next read. SameAreaSection keeps its own cache,
        /// which this does not clear.
        /// </summary>
        public void Reset()
        {
            _borderLine = null;
        }
    }
}
