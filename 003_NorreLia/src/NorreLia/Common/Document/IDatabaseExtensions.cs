/*
 * Private generic helper that returns default(TEntity) when it is not null, which is the case for
 * value types, and otherwise constructs a new TEntity.
 */
using System.Runtime.CompilerServices;
using NorreLia.Common.Database;

namespace NorreLia.Common.Document
{
    public static class IDatabaseExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TEntity Load<TEntity>(ulong[] ID, IDatabase database) where TEntity : IDBPoint, new()
        {
            TEntity entity = default(TEntity);
            if (entity != null)
                return entity;
            return new TEntity();
        }
    }
}
