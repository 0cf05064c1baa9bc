/*
 * Load pattern that keeps a gravity load type alongside the name and self-weight multiplier it
 * inherits.
 */
using System;

namespace BuildingModel.Loads
{
    public class Gravity:LoadPattern
    {
        private eGravityLoadType _type;
        public eGravityLoadType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
