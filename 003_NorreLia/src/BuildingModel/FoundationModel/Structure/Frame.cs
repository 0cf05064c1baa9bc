using BuildingModel.FoundationModel.Assignments;
using System.Web.UI.WebControls;

namespace BuildingModel.FoundationModel.Structure
{
    /// <summary>
    /// A line element between NodeI and NodeJ. None of its fields are set here, so both nodes and
    /// the insertion point are null until assigned.
    /// </summary>
    public class Frame
    {
        //Label
        private string _label;
        public string Label { get { return _label; } set { _label = value; } }
        //NodeI
        private Node _nodeI;
        public Node NodeI { get { return _nodeI; } set { _nodeI = value; } }
        //NodeJ
        private Node _nodeJ;
        public Node NodeJ { get { return _nodeJ; } set { _nodeJ = value; } }
        //InsertionPoint
        private InsertionPoint _insertionPoint;
        public InsertionPoint InsertionPoint { get { return _insertionPoint; } set { _insertionPoint = value; } }

    }
}
