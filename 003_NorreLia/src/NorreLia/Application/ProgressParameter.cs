/*
 * Holds a caller argument with a count and current position, deriving a completion percentage from
 * them.
 */
namespace NorreLia.Application
{
    public class ProgressParameter
    {
        private object _Argument;
        private int _Count;
        private int _Current;
        internal ProgressParameter() { }
        public object Argument { get => _Argument; set => _Argument = value; }

        public int Count { get => _Count; set => _Count = value; }

        public int Current { get => _Current; set => _Current = value; }

        public double Percent
        {
            get
            {
                // Integer maths truncates before widening: Current 3 and Count 8 give 300 / 8 =
                // 37, and Count 0 throws DivideByZeroException.
                var percent = Current * 100 / Count;
                return percent;
            }
        }
    }
}
