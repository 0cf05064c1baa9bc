using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorreLia.Geometry;


namespace NorreLia.Core.Slab.ModelingTools
{
    /// <summary>
    /// قبلا برای هر استریپ جداگانه نیرو به اسلب اعمال می شد که باعث بالا رفتن تعداد نیرو هایی می شد که اعمال می شد.
    /// در این کلاس رشته هایی به عرض یک پا در یک دستگاه مختصات مستقل تعریف کرده و بر روی این سرفیس به عنوان رجیون هایی با نیروهای مشخص و فرضی در نواحی اطراف هر رشته قرار داده می شود
    /// بعد از محاسبه نیروهای گرهی در هر نقطه نیروهای کنترل استریپ بر اساس دستگاه مسنقل خطوط مرکزی استریپ های مورد نظر تعیین می شود.
    /// تعداد عمده این نواحی بضرب تعداد کل فواصل استریپ های نرم افزار مربوطه یا استریپ های ضخیم به تعداد سطح مقاطع و به تعداد ترکیبات مختلف بار می باشد که به طور قابل توجهی هم حجم فایل خروجی و هم زمان تحلیل را بیشتر می کند. علاوه بر آن برای هر تحلیل این سرفیس ها باز تولید می شوند که ایضا بار پردازشی خود را دارد در حالی که این مزیت را ندارد که از فواصل یکسان استفاده شود
    /// </summary>
    public class AreaForce : Polyline<AreaForcePoint, Line>
    {
        /// <summary>
        /// The force definitions come from shared values, not from the constructor argument, which
        /// is not stored.
        /// </summary>
        private readonly ReadOnlyCollection<ForceDefinition> forceDefinitions; 
        
        public AreaForce(ForceDefinition forceDefinition, AreaForcePoint[] points)
            : base(points, true, true)
        {
            forceDefinitions = Core.Temporary.SharedValues.ForceDefinitions;
        }

        /// <summary>
        /// Returns forces at an exact vertex directly; otherwise inverse-distance weighting of all
        /// vertices. Example: distances 1 and 3 give weights 1 and 1/3, so the result is (F1 +
        /// F2/3)/(4/3).
        /// </summary>
        private static Dictionary<ForceDefinition, AreaJointForce> ForceAt(AreaForce areaForce, Point point)
        {
            var pointComp = IPointExtensions.GetEqualityComparer<Point>();
            var returnForcesDictionary = new Dictionary<ForceDefinition, AreaJointForce>(areaForce.forceDefinitions.Count);
            foreach (var item in areaForce.Points)
            {
                // This exact-match check must run first; otherwise a zero distance would make the
                // weight infinite.
                if (pointComp.Equals(point, item))
                {
                    foreach (var forceDefinition in areaForce.forceDefinitions)
                    {
                        returnForcesDictionary.Add(forceDefinition, item[forceDefinition]);

                    }

                    return returnForcesDictionary;
                }
            }

            foreach (var forceDefinition in areaForce.forceDefinitions)
            {
                returnForcesDictionary.Add(forceDefinition, new AreaJointForce());
            }

            double distanceFactorSum = 0;
            foreach (var item in areaForce.Points)
            {
                var distanceFactor = 1 / point.DistanceTo(item);
                distanceFactorSum += distanceFactor;
                foreach (var forceDefinition in areaForce.forceDefinitions)
                {
                    returnForcesDictionary[forceDefinition] =  returnForcesDictionary[forceDefinition] + item[forceDefinition] * distanceFactor;
                }
            }

            foreach (var forceDefinition in areaForce.forceDefinitions)
            {
                returnForcesDictionary[forceDefinition] = returnForcesDictionary[forceDefinition] / distanceFactorSum;
            }

            return returnForcesDictionary;
        }
        

        /// <summary>
        /// این متد نیروهای ستونی هر استریپ را در امتداد ورودی متد باز می گرداند.دقت کنید که خروجی نیروها ، نیروهای تنش اند چون فرض می کتیم جهت ورودی جهت محور 1 دستگاه است!
        /// </summary>
        /// <param name="direction">همیشه باید در پاسخ به سمت بالای خطوط کناری باشد. ورودی مربوط به مشخص کردن سمت نیروها است</param>
        public static Dictionary<ForceDefinition, StripForce> GetStripForces(AreaForce areaForce, Line line, Vector direction)
        {
            var retValue = new Dictionary<ForceDefinition, StripForce>(areaForce.forceDefinitions.Count);
            var forces = ForceAt(areaForce, line.GetMidPoint());

            // The strip axis is perpendicular to the given direction, rotated a quarter turn
            // counter-clockwise.
            var vector = direction.GetUnit().Rotate(Direction.Counterclockwise);

            double xComp = vector.X;
            double yComp = vector.Y;

            double xds = Math.Pow(xComp, 2);
            double yds = Math.Pow(yComp, 2);
            // Moment transformation Mn = M11·c² + M22·s² + 2·M12·c·s, with c and s the components
            // of the unit strip axis. Example: axis at 45° gives 0.5·M11 + 0.5·M22 + M12.
            double xyds = 2 * yComp * xComp;

            // With both factors zero, the shear part of every StripForce is always zero.
            int xi = 0;
            int yi = 0;

            foreach (var item in forces)
            {
                retValue.Add(item.Key, new StripForce(
                    item.Value.M11 * xds + item.Value.M22 * yds + item.Value.M12 * xyds, 
                    item.Value.V13 * xi  + item.Value.V23 * yi));
            }

            return retValue;
        }
    }
    public static class AreaForceExtensions
    {
        /// <summary>
        /// این متد نیروهای ستونی هر استریپ را در امتداد ورودی متد باز می گرداند.دقت کنید که خروجی نیروها ، نیروهای تنش اند چون فرض می کتیم جهت ورودی جهت محور 1 دستگاه است!
        /// </summary>
        /// <param name="direction">همیشه باید در پاسخ به سمت بالای خطوط کناری باشد. ورودی مربوط به مشخص کردن سمت نیروها است</param>
        public static Dictionary<ForceDefinition, StripForce> GetStripForces(this AreaForce areaForce, Line line, Vector direction)
        {
            return AreaForce.GetStripForces(areaForce, line, direction);
        }
    }
}
