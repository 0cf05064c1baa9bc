/*
 * Creates an AutoCAD section object from a line of points and a vertical direction, and sets it up
 * as a plane.
 */
using Lanrarix.Geometry.Global;
using System.Collections.Generic;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Section : Entity
    {
        public Section(IEnumerable<Geometry.Global.Point> points, Geometry.Global.Vector verticalDir)
        {
            var pointsCollection = points.ToCollection();
            Refrence = new DatabaseServices.Section(pointsCollection, verticalDir.Refrence);
            // The plane state and the heights of 0.1 above and below the section line are set
            // after construction, because the native constructor takes only the points and the
            // direction.
            Refrence.State = DatabaseServices.SectionState.Plane;
            Refrence.SetHeight(DatabaseServices.SectionHeight.HeightAboveSectionLine, 0.1);
            Refrence.SetHeight(DatabaseServices.SectionHeight.HeightBelowSectionLine, 0.1);
        }
        private Section() :
            base()
        { }

        protected internal new DatabaseServices.Section Refrence
        {
            get => base.Refrence as DatabaseServices.Section;
            set => base.Refrence = value;
        }
    }
}
