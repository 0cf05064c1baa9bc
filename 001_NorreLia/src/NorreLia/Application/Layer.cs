/*
 * Layer presents a drawing layer's color, description and four visibility flags by forwarding
 * every get and set to the LayerTableRecord taken from the inherited Refrence member. Nothing is
 * cached here: each access casts Refrence again, so reads and writes go straight to the underlying
 * record. The class adds no checks of its own, so any limits on these values come from
 * LayerTableRecord itself.
 */
using Autodesk.AutoCAD.DatabaseServices;
using IA = System.Runtime.CompilerServices.MethodImplAttribute;
using II = System.Runtime.CompilerServices.MethodImplOptions;

namespace NorreLia.Application
{
    public sealed class Layer : DBRecord
    {
        [IA(II.NoInlining)]
        private LayerTableRecord GetLayerTableRecord()
        {
            // The as cast yields null when Refrence is not a LayerTableRecord, and every property
            // below then throws NullReferenceException.
            return this.Refrence as LayerTableRecord;
        }
        public Color Color
        {
            [IA(II.NoInlining)]
            get
            {
                // Each read builds a new Color around the record's color, so two reads return
                // different instances.
                return new Color(GetLayerTableRecord().Color);
            }
            [IA(II.NoInlining)]
            set
            {
                // The record is fetched before value is read, so a null value throws
                // NullReferenceException without changing the layer.
                GetLayerTableRecord().Color = value.AutoCadColor;
            }
        }
        public string Description
        {
            [IA(II.NoInlining)]
            get
            {
                return GetLayerTableRecord().Description;
            }
            [IA(II.NoInlining)]
            set
            {
                GetLayerTableRecord().Description = value;
            }
        }
        /// <summary>
        /// This and the following flags pass straight through to the same-named record properties.
        /// </summary>
        public bool IsFrozen
        {
            [IA(II.NoInlining)]
            get
            {
                return GetLayerTableRecord().IsFrozen;
            }
            [IA(II.NoInlining)]
            set
            {
                GetLayerTableRecord().IsFrozen = value;
            }
        }
        public bool IsHidden
        {
            [IA(II.NoInlining)]
            get
            {
                return GetLayerTableRecord().IsHidden;
            }
            [IA(II.NoInlining)]
            set
            {
                GetLayerTableRecord().IsHidden = value;
            }
        }
        public bool IsLocked
        {
            [IA(II.NoInlining)]
            get
            {
                return GetLayerTableRecord().IsLocked;
            }
            [IA(II.NoInlining)]
            set
            {
                GetLayerTableRecord().IsLocked = value;
            }
        }
        public bool IsOff
        {
            [IA(II.NoInlining)]
            get
            {
                return GetLayerTableRecord().IsOff;
            }
            [IA(II.NoInlining)]
            set
            {
                GetLayerTableRecord().IsOff = value;
            }
        }
    }
}
