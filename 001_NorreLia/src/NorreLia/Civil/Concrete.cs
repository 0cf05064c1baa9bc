/*
 * A sealed subclass of Material that adds one settable double property, F_c.
 */
using System;
using static System.Math;

namespace NorreLia.Civil
{
    #region Concrete
    public sealed class Concrete : Material
    {
        public Concrete() { }

        public double F_c { get; set; }
    }
    #endregion
}
