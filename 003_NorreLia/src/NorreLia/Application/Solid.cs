/*
 * Wraps an AutoCAD Solid3d and offers sections, extrusions, mass properties and boolean operations
 * against another wrapped solid. The Refrence property stores the Solid3d in the base Entity and
 * casts it back on each read. Booliean retries a failed AutoCAD boolean: it restores both solids
 * from copies taken before the attempt and shifts the other solid slightly before trying again.
 */
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using NorreLia.Mathematics;
using System;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
   public class Solid : Entity
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Solid()
      {
         Refrence = new Solid3d();
      }
      internal new Solid3d Refrence
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // The as cast gives null if the base entity holds something other than a Solid3d.
            return base.Refrence as Solid3d;
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set
         {
            base.Refrence = value;
         }
      }
      public MassProperties MassProperties
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            // A new wrapper is created on every read.
            return new MassProperties(Refrence.MassProperties);
         }
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public Region GetSection(Plane plane)
      {
         var section = Refrence.GetSection(plane.Refrence);
         var sec = new Region(section);
         return sec;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Booliean(BooleanAction opration, Solid other)
      {
         var handle = Refrence.ObjectId.ToString();
         int i = 0;
         var isdone = false;
         while (!isdone)
         {
            // Copies are taken before each attempt because a failed attempt is retried from them.
            var thisCopy = this.Copy();
            var otherCopy = other.Copy();
            try
            {
               var oprationType = opration.ConvertEnum<BooleanOperationType>();
               Refrence.BooleanOperation(oprationType, other.Refrence);
               isdone = true;
               thisCopy.Dispose();
               otherCopy.Dispose();
            }
            catch (Exception ex)
            {
               // Both wrappers are repointed at the copies taken before the attempt, so the retry
               // starts from the geometry as it was before that attempt.
               Refrence = thisCopy.Refrence;
               other.Refrence = otherCopy.Refrence;
               int MaxCount = 5;
               // The shift scales with the cube root of the other solid's volume, a length on the
               // scale of that solid, multiplied by an Epsilon factor that depends on the
               // remaining count MaxCount − i.
               var loc = other.MassProperties.Volume.Pow(1.0 / 3.0) * Epsilon.By(Convert.ToUInt32(MaxCount - i)).ToDouble();

               if (i == MaxCount)
                  loc /= 5;
               // Moving by (loc, −loc, loc) offsets the other solid diagonally before the loop
               // tries again.
               other.Move(loc, -loc, loc);
               if (i > MaxCount)
               {
                  throw new Exception("Error in AutoCAD Boolean Opration");
               }
            }
            finally { i++; }
         }
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Extrude(Region region, double height, double taperAngle)
      {
         Refrence.Extrude(region.Refrence, height, taperAngle);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Extrude(Region region, Curve path, double taperAngle)
      {
         // A failed extrusion throws to the caller.
         Refrence.ExtrudeAlongPath(region.Refrence, path.Refrence, taperAngle);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Extrude(Region region, Curve path)
      {
         Extrude(region, path, 0);
      }
   }
}
