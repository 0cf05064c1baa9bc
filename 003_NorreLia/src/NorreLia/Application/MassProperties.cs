/*
 * Wraps an AutoCAD Solid3dMassProperties value passed in by Solid and exposes its volume, which is
 * read through the stored value on each access.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
   public class MassProperties
   {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      Solid3dMassProperties refrence;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal MassProperties(Solid3dMassProperties refrence)
      {
         this.Refrence = refrence;
      }
      internal Solid3dMassProperties Refrence
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get => refrence;
         [MethodImpl(MethodImplOptions.NoInlining)]
         set => refrence = value;
      }
      public double Volume
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return Refrence.Volume;
         }
      }
   }
}
