using System;

namespace NorreLia.Core.ModelingTools
{
    /// <summary>
    /// این کلاسس تلورانس‌هایی که برای تشخیص گروه‌های میلگرد و تبدیل‌شون به مش استفاده می‌شه رو نگهداری می‌کنه
    /// </summary>
    public class RebarGroupTolerances
    {
        /// <summary>
        /// حداقل تصویرِ جهتِ بردارهای مختلف روی جهت کلی گروه
        /// </summary>
        public double minRotationProjection;
        /// <summary>
        /// حداقل تصویر بردارهای گروه میلگرد مختلف روی بردارهای مختلف بردار گروه
        /// </summary>
        public double minSegmentRotationProjection;

        /// <summary>
        /// حداکثر اختلاف طول پاره‌های میلگردهای یک گروه
        /// </summary>
        public double maxSegmentLengthDifference;

        /// <summary>
        /// حداکثر اختلاف طول میلگردهای مختلف یک گروه
        /// </summary>
        public double maxLengthDifference;

        /// <summary>
        /// حداکثر فاصله بین مراکز جرم میلگردهای مختلف یک گروه
        /// </summary>
        public double maxCMDistance;
        public RebarGroupTolerances()
        {
            // A direction counts as matching when its projection is at least cos 5°, about 0.9962.
            minRotationProjection = Math.Cos(Mathematics.Extension.ToRadian(5));
            // Segments get a looser limit, cos 7°, about 0.9925.
            minSegmentRotationProjection = Math.Cos(Mathematics.Extension.ToRadian(7));
            maxSegmentLengthDifference = 0.1;
            maxLengthDifference = 0.5;
            maxCMDistance = 0.8;
        }

    }
}
