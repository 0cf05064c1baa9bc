/*
 * Extends RebarMesh with a drawing color and a line weight, which the parameterless constructor
 * sets to gray and 0.1.
 */
using System.Drawing;
using NorreLia.Common.Core.Slab.ModelingTools;

namespace NorreLia.UserInterface.myDiagram
{
    public class MyRebarMesh:RebarMesh
    {
        public MyRebarMesh()
        {
            _meshColor = Color.Gray;
            _lineWeight = 0.1f;
        }

        private Color _meshColor;
        public Color MeshColor
        {
            get { return _meshColor; }
            set { _meshColor = value; }
        }




        private float _lineWeight;

        public float LineWeight
        {
            get { return _lineWeight; }
            set { _lineWeight = value; }
        }
    }
}
