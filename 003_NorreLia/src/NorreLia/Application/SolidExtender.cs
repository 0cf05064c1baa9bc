/*
 * Folds a sequence of solids into the first one using the chosen boolean action, and disposes each
 * later solid once it has been combined. An empty sequence returns null.
 */
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
   public static class SolidExtender
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Solid Booliean(this IEnumerable<Solid> source, BooleanAction opration, Progress progress)
      {
         var items = source.ToArray();
         Solid first = null;
         var totalCount = items.Length;
         for (var I = 0; I < totalCount; I++)
         {
            var solid = items[I];
            if (I == 0)
               first = solid;
            if (I != 0)
            {
               first.Booliean(opration, solid);
               solid.Dispose();
            }
            if (progress != null)
            {
               // DoEvents lets AutoCAD process pending events before each progress report. Current
               // is the zero-based index, so the first solid is reported as 0 of Count.
               AutoCAD.DoEvents();
               progress(new ProgressParameter() { Argument = solid, Count = totalCount, Current = I });
            }
         }
         return first;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Solid Booliean(this IEnumerable<Solid> source, BooleanAction opration)
      {
         return source.Booliean(opration, null);
      }
   }
}
