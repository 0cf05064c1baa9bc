using System;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application {
    // خصوصیات زمان سنجی کلاس
    public class ProgressParameter {
        private object argument;
        private int count;
        private int current;

        // استفاده در زمان ایجاد این کلاس
        internal ProgressParameter() { }

        // آرگومان تابع
        public object Argument {
            get => argument;
            set => argument = value;
        }
        // تعداد موارد
        public int Count {
            get => count;
            set => count = value;
        }

        // مورد فعلی
        public int Current {
            get => current;
            set => current = value;
        }

        // درصد فعلی
        public double Percent {
            // Uses integer division before the value becomes double, so the fraction is dropped:
            // Current 1 of Count 3 gives 33, not 33.33. A Count of zero throws
            // DivideByZeroException rather than returning infinity.
            get => Current * 100 / Count;
        }
    }

}

namespace Tables {
    // لیست مدارک
    internal sealed class RecordTable : NorreLia.Application.DBTable {
        // دستیابی به مدارک با ایندکسر
        public new Records.RegAppRecord this[string name] {
            get { return base[name] as Records.RegAppRecord; }
            set { base[name] = value; }
        }
    }
}

namespace Records {
    // XData مدرک بند برنامه و حالت ثبت
    internal sealed class RegAppRecord : NorreLia.Application.DBRecord {
        // دستیابی داخلی به مدرک
        private Autodesk.AutoCAD.DatabaseServices.RegAppTableRecord Record {
            get { return Refrence as Autodesk.AutoCAD.DatabaseServices.RegAppTableRecord; }
        }
    }
}

namespace NorreLia.Application {
    public static class Valdanex {

        /// <summary>
        /// Path is read once here, and the static constructor fails if the registry value is
        /// absent.
        /// </summary>
        static Valdanex() {
            Path = global::NorreLia.Microsoft.Windows.Registry.Get(InstallKey, Resources2.Strings.o5WcDVaajB(2186)).ToString();
            Utilities = new Utilities();
            Messages = new Quarelix90Messages();
        }

        /// <summary>
        /// This registry check runs again on every access of InstallKey, NorreLia and ProductName.
        /// </summary>
        private static bool IsRegistryValueMissing {
            get {
                return global::NorreLia.Microsoft.Windows.Registry.Get(global::NorreLia.Microsoft.Windows.Registry.Software + Resources2.Strings.o5WcDVaajB(2070), Resources2.Strings.o5WcDVaajB(2116)) == null;
            }
        }

        private static string InstallKey {
            get {
                string n = null;
                if (IsRegistryValueMissing)
                    n = global::NorreLia.Microsoft.Windows.Registry.Software + Resources2.Strings.o5WcDVaajB(2144);
                else
                    n = global::NorreLia.Microsoft.Windows.Registry.Software + Resources2.Strings.o5WcDVaajB(2070);
                return n;
            }
        }

        // آدرس تنظیمات ثبت شده برنامه
        public static string NorreLia {
            get {
                string n = null;
                if (IsRegistryValueMissing)
                    n = @"SOFTWARE\NorreLia\AutoCAD";
                else
                    n = @"SOFTWARE\NorreLia\Signature";
                return n;
            }
        }

        // نام برنامه
        public static string ProductName {
            get {
                string n = null;
                if (IsRegistryValueMissing)
                    n = "AutoCAD";
                else
                    n = "Signature";
                return n;
            }
        }

        // دادن لینک وب دسترسی به سامانه اصلی من به تنطیمات برنامه
        public static string Link {
            get {
                // This comparison is tied to the literal "AutoCAD" that ProductName returns.
                return ProductName == "AutoCAD" ? "http://autocad.product.example" : "http://signature.product.example";
            }
        }

        // مسیر برنامه
        public static string Path { get; private set; }

        // اعلان مرکز تمام توابع محاسباتی برنامه
        public static Utilities Utilities { get; private set; }

        // دریافت اطلاعات
        public static Data.Pair<object> Get(string method, byte[] data) {
            // A null data array is passed on as null rather than as an empty array; each byte is
            // converted to int before decoding.
            return global::ResourceCodec.ResourceDecoder.LoadEncodedPair(method, data == null ? null : data.Select(b => global::NorreLia.Data.Extension.ToInt(b)).ToArray());
        }

        // دریافت اطلاعات
        public static Data.Pair<object> Get(string method) {
            return Valdanex.Get(method, null);
        }

        // محاسبه ضریب داده ها
        public static int MultipleCheck(byte[] data) {
            // Log of a zero byte is negative infinity, and bytes 1 and 2 give logs that floor to
            // 0; only bytes of 3 or more contribute. For example 3, 10 and 255 floor to 1, 2 and
            // 5.
            var list = data.Select(i => Math.Log(global::NorreLia.Data.Extension.ToDouble(i)));
            // Zero factors are dropped so they cannot collapse the product; if every byte is
            // dropped the product stays at 1.
            var listint = list.Select(l => global::NorreLia.Data.Extension.ToInt(Math.Floor(l))).Where(i => i != 0).ToList();
            int multiple = 1;
            // The product is plain int arithmetic, unchecked by default, so a long input can wrap
            // and even turn negative, in which case the square root is NaN.
            listint.ForEach(l => multiple *= l);

            // For factors 1, 2 and 5 the product is 10 and the square root is about 3.16.
            return global::NorreLia.Data.Extension.ToInt(Math.Sqrt(multiple));
        }

        public static List<int> IntArrayCheck(byte[] data) {
            return null;
        }

        // گردآوری کلیه پیغام های مورد نیاز برنامه
        public static Quarelix90Messages Messages { get; private set; }
    }
}
