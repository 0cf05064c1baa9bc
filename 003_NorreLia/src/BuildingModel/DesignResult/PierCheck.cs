/*
 * Holds pier design results built on one base class that owns a list of leg records and converts
 * them one by one. Two subclasses add their own values: a section name with a ratio, or bar,
 * spacing and percentage data. Conversion runs through the virtual ConvertUnits, so calling it on
 * any PierCheck reference converts the legs first and then whatever the actual subclass adds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BuildingModel.Loads;
using UnitsNet;
using BuildingModel.UnitConvertion;
using BuildingModel.Section;
using UnitConverter = BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.DesignResult
{
    public partial class PierCheck : IPierOutput, IUnitConvertible<PierCheck>
    {
        private List<sPierLeg> _pierLegs;
        /// <summary>
        /// The setter replaces the list outright; if null is assigned, the loop in ConvertUnits
        /// throws NullReferenceException.
        /// </summary>
        public List<sPierLeg> PierLegs
        {
            get { return _pierLegs; }
            set { _pierLegs = value; }
        }
        public virtual void ConvertUnits()
        {
            foreach (var leg in PierLegs)
                leg.ConvertUnits();
        }

        /// <summary>
        /// Starts with an empty list, so ConvertUnits on a fresh object converts nothing.
        /// </summary>
        public PierCheck() : base()
        {
            _pierLegs = new List<sPierLeg>();
        }
    }
    /// <summary>
    /// Inherits ConvertUnits unchanged, so DcRatio and PierSection are never converted.
    /// </summary>
    public class PierGeneralCheck : PierCheck
    {
        private string _pierSection;
        private double _dcRatio;

        public string PierSection
        {
            get { return _pierSection; }
            set { _pierSection = value; }
        }
        public double DcRatio
        {
            get { return _dcRatio; }
            set { _dcRatio = value; }
        }
        public PierGeneralCheck() : base() { }
    }
    public class PierUniformCheck : PierCheck
    {
        private Rebar _edgeBar;
        private Rebar _endBar;
        private double _endSpacing;
        private double _reinforcementPercentage;
        private double _currentPercentage;

        public Rebar EdgeBar
        {
            get { return _edgeBar; }
            set { _edgeBar = value; }
        }
        public Rebar EndBar
        {
            get { return _endBar; }
            set { _endBar = value; }
        }
        public double EndSpacing
        {
            get { return _endSpacing; }
            set { _endSpacing = value; }
        }
        public double ReinforcementPercentage
        {
            get { return _reinforcementPercentage; }
            set { _reinforcementPercentage = value; }
        }
        public double CurrentPercentage
        {
            get { return _currentPercentage; }
            set { _currentPercentage = value; }
        }
        /// <summary>
        /// Overrides the base method: through either reference the legs are converted by the base
        /// version, then EndSpacing is converted.
        /// </summary>
        public override void ConvertUnits()
        {
            base.ConvertUnits();
            // The percentages and bars are left as they are; only the spacing goes through the
            // length format L.
            EndSpacing = UnitConverter.Convert(EndSpacing, eUnitConvertionFormat.L);
        }

        public PierUniformCheck() : base() { }
    }
}
