namespace NorreLia.Core.ModelingTools
{
    /// <summary>
    /// این کلاس، تلورانس‌هایی که برای صاف‌سازی میلگردها استفاده می‌شوند را نگه‌داری می‌کند.
    /// </summary>
    public class RebarSmoothnessTolerances
    {
        /// <summary>
        /// برای هر پاره میلگرد که طولش با احتساب کوچکترین طولِ پاره‌‌های میلگرد جزئی از این عامل این فاکتور از طول ترین
        /// میلگرد در نظر گرفته شده باشد، بازدید می‌شود.
        /// </summary>
        public double ignoreLengthFactor;
        public RebarSmoothnessTolerances()
        {
            // The default factor is 10.
            ignoreLengthFactor = 10;
        }
    }
}
