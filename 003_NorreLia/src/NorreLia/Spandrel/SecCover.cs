/*
 * Holds five cover distances for a spandrel section (top, bottom, right, left and diagonal) as
 * get/set properties over private fields, each 0 until set.
 */
namespace NorreLia.Spandrel 
{
    public class SecCover
    {
        double top;
        double bottom;
        double right;
        double left;
        double diagonal;
        public SecCover()
        {
          
        }
        public double Top { get { return top; } set { this.top = value; } }

        public double Bottom { get { return bottom; } set { this.bottom = value; } }
        public double Right { get { return right; } set { this.right = value; } }

        public double Left { get { return left; } set { this.left = value; } }
        public double Diagonal { get { return diagonal; } set { this.diagonal = value; } }
        
    }
}
