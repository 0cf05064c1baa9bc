/*
 * Wraps a native AutoCAD block table record. The public constructor creates and names a new native
 * record, Append adds an entity and notifies both the transaction wrapper and the entity, and
 * ToSet collects wrapped ids for everything the record holds.
 */
using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using LanraRix.Data;

namespace Lanrarix.Application
{
    public class BlockTableRecord : SymbolTableRecord
    {
        #region Constructors
       
        /// <summary>
        /// Creates and names the native object only; nothing here adds it to a block table or to a
        /// transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public BlockTableRecord(string name) : base()
        {           
            Refrence = new Autodesk.AutoCAD.DatabaseServices.BlockTableRecord();

            Refrence.Name = name;
        }
    

        [MethodImpl(MethodImplOptions.NoInlining)]
        BlockTableRecord() : base()
        { }
    
        #endregion

        #region Properties

        Autodesk.AutoCAD.DatabaseServices.BlockTableRecord Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base.Refrence = value;
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// The order matters: the native entity is appended to the native record before the wrapper
        /// goes to the transaction and before the entity's OnAppend hook receives this record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public void Append(Transaction transaction, Entity entity)
        {
            Refrence.AppendEntity(entity.Refrence);

            transaction.Add(entity);

            entity.OnAppend(transaction, this);
        }

        /// <summary>
        /// Walks the native record's entity ids and wraps each one through ToXObject; a record with
        /// no entities yields an empty set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Set<ObjectId> ToSet()
        {
            Set<ObjectId> result = new Set<ObjectId>();
                        
            var enumerator = Refrence.GetEnumerator();
            while(enumerator.MoveNext())
            {
                Autodesk.AutoCAD.DatabaseServices.ObjectId nativeId = enumerator.Current;
            
                ObjectId objectId = nativeId.ToXObject<ObjectId>();

                result.Add(objectId);
            }
            
            return result;
        }
        
        #endregion
    }
}
