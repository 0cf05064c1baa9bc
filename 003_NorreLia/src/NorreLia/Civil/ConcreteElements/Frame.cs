using ETABSv1;

namespace NorreLia.Civil.ConcreteElements
{
    /// <summary>
    /// An abstract class representing stucture frame
    /// </summary>
    public abstract class Frame
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Frame"/> class.
        /// </summary>
        public Frame()
        {

        }
        /// <summary>
        /// Name of frame
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Start point <see href="NorreLia.Geometric.Point"/>
        /// </summary>
        public NorreLia.Geometric.Point StartPoint { get; set; }
        /// <summary>
        /// End point <see href="NorreLia.Geometric.Point"/>
        /// </summary>
        public NorreLia.Geometric.Point EndPoint { get; set; }
        /// <summary>
        /// Section <see href="Section"/>
        /// </summary>
        public Section Section { get; set; }
        /// <summary>
        /// Section Category <see href="SectionCategory"/>
        /// </summary>
        public SectionCategory Category { get { return _Category; } }
        /// <summary>
        /// Subclasses set this in their constructor. A plain Frame leaves it null, so Category
        /// returns null.
        /// </summary>
        protected SectionCategory _Category;
        /// <summary>
        /// TwoPointName
        /// </summary>
        public string[] TwoPointName { get; set; }
        /// <summary>
        /// TwoPointCoordinate
        /// </summary>
        public double[] TwoPointCoordinate { get; set; }
    }
    /// <summary>
    /// A simple <see href="Frame"/> class representing column frame class
    /// </summary>
    public class ColumnFrame : Frame
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnFrame"/> class.
        /// </summary>
        public ColumnFrame()
        {
            // The category must be set before anything reads Category, because the hiding property
            // casts _Category back to ColumnSectionCategory.
            this._Category = new ColumnSectionCategory();
        }
        /// <summary>
        /// Column Shape, It has two type:<br/> 
        /// Circular<br/>
        /// Rectangular <see href="ColumnShape"/>
        /// </summary>
        public ColumnShape Shape { get; set; }
        /// <summary>
        /// Column Section <see href="ColumnSection"/>
        /// </summary>
        public new ColumnSection Section { get; set; }
        /// <summary>
        /// Column Section Category <see href="ColumnSectionCategory"/>
        /// </summary>
        public new ColumnSectionCategory Category { get { return _Category as ColumnSectionCategory; } private set { _Category = value; } }
    }
}
