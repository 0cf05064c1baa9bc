/*
 * Holds one point along a column, carrying its design result and a back reference to the owning
 * column. The force rows come from the base station type.
 */
using BuildingModel.UnitConvertion;
using MathNet.Spatial.Euclidean;
using MathNet.Spatial.Units;
using UnitsNet;
using UnitsNet.Units;

namespace BuildingModel.Structure
{
    public class ColumnStation : Station, IUnitConvertible<ColumnStation>
    {
        private Column _column;
        private BuildingModel.DesignResult.Column _designResult;

        public BuildingModel.DesignResult.Column DesignResult
        {
            get => this._designResult;
            set => this._designResult = value;
        }
        public Column Column
        {
            get => this._column;
            set => this._column = value;
        }

        #region IUnitsConvertible implementation
        /// <summary>
        /// Converts the design result if present, then each non-null force row.
        /// </summary>
        public void ConvertUnits()
        {
            this.DesignResult?.ConvertUnits();
            foreach (var f in this.Forces)
            {
                f?.ConvertUnits();
            }
        }
        #endregion
    }
}
