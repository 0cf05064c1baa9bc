/*
 * Groups a diagram header item with an ordered list of items.
 */
using System.Collections.Generic;

namespace BuildingModel.DiagramModel
{
    public class DiagramObject
    {
        #region Properties

        public DiagramItem Header
        {
            get => _header;
            set => _header = value;
        }

        public List<DiagramItem> Items
        {
            get => _items;
            set => _items = value;
        }


        #endregion

        #region Fields
        private DiagramItem _header;
        private List<DiagramItem> _items;
        #endregion



        #region Constructors

        public DiagramObject()
        {
            // The list starts empty so Add works at once. Header stays null until it is set, and
            // the Items setter can still replace the list, even with null.
            _items = new List<DiagramItem>();
        }


        #endregion
    }
}
