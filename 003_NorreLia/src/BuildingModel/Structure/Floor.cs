/*
 * Represents a floor area with diaphragm, meshing options, a property index and a balcony flag.
 * Unit conversion covers its mass per area and its assigned uniform and temperature loads.
 */
using BuildingModel.Assignments;
using BuildingModel.AnalysisResult;
using BuildingModel.Structure;
using BuildingModel.LoadAssign;
using MathNet.Spatial.Euclidean;
using System;
using System.Text;
using BuildingModel.UnitConvertion;
using UnitsNet;
using UnitsNet.Units;
using BuildingModel.Material;
using System.Xml.Serialization;
using UnitConverter = BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Structure
{
    public class Floor : Area, IUnitConvertible<Floor>
    {
        private bool _isBalcon;
        public Diaphragm Diaphragm { get; set; }
        public sFloorMeshingOptions FloorMeshingOptions { get; set; }
        public int PropertyIndex { get; set; }
        public bool HasOverlapWith(Floor other)
        {
            return false;
        }

        public bool IsBalcon
        {
            get => this._isBalcon;
            set => this._isBalcon = value;
        }

        #region IUnitsConvertible implementation
        /// <summary>
        /// Mass per area uses the force-per-area format. Each uniform load and each temperature
        /// load then converts itself. The entries are not null-checked, unlike the stations in
        /// Column.
        /// </summary>
        public void ConvertUnits()
        {
            this.MassPerArea = UnitConverter.Convert(this.MassPerArea, eUnitConvertionFormat.F_L2);
            foreach (var u in UniformLoads)
            {
                u.ConvertUnits();
            }
            foreach (var t in this.TemperatureLoads)
            {
                t.ConvertUnits();
            }
        }
        #endregion
    }
}
