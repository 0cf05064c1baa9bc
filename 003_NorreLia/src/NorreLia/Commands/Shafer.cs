/*
 * Wraps a native licensing and usage-analytics library through P/Invoke: each instance method
 * turns .NET strings into UTF-8 byte arrays, calls the matching native entry point and returns its
 * integer status. A caller first runs init, which builds an XML configuration, opens the library
 * and validates it. ApplicationStart then opens an application transaction whose ID is kept in
 * ApplicationTxnID until ApplicationEnd stops it and closes the library; ApplicationEndNSL only
 * closes it. Native strings come back as pointers that each wrapper copies with
 * Marshal.PtrToStringAnsi and then releases with NSLFree. Most NSL-side wrappers subtract
 * SecurityOffset, derived in init from a random value also handed to the library, while NSA-side
 * wrappers return codes unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;

namespace NorreLia.Commands
{
    /// <summary>
    /// Both fields start at zero from the constructor; everything else is static, so
    /// GetErrorMessage, GetLibVersion, ToStringEnums and the two code-to-text helpers work without
    /// an instance or a prior init.
    /// </summary>
    class Shafer
    {

        /// <summary>
        /// Values zero and above are non-error states and negative values are errors, grouped into
        /// a -1 to -7 run and a -110 to -116 run; each member's Description attribute is the text
        /// ToStringEnums returns for it, so editing a Description changes displayed text but not
        /// the numeric value.
        /// </summary>
        public enum LicenseStatus
        {
            [Description("Undetermined")]
            PROD_UNDETERMINED = 0,

            [Description("Authorized")]
            PROD_AUTHORIZED = 1,

            [Description("InTrial")]
            PROD_INTRIAL = 2,

            [Description("ActivatedConcurrent")]
            PROD_CONCURRENT = 3,

            /* Errors */
            [Description("Product has expired")]
            PROD_PRODEXPIRED = -1,

            [Description("Backtime Counter Tripped")]
            PROD_BTCOUNTER = -2,

            [Description("Feature not Authorised")]
            PROD_FAETURESWICHEDOFF = -3,

            [Description("Feature/Product not Found")]
            PROD_PRODFEATNOTFOUND = -4,

            [Description("License doesn't verify")]
            PROD_LICENSE_DOESNT_VERIFY = -5,

            [Description("Returned license to server")]
            PROD_RETURNED_LICENSE = -6,

            [Description("Date set back too far")]
            PROD_DATE_SET_BACK_TOO_FAR = -7,

            [Description("Product is InActive")]
            PROD_PRODINACTIVE = -110,

            [Description("Invalid Trial Period")]
            PROD_INVALIDTRIAL = -111,

            [Description("ComputerID has already been activated")]
            PROD_COMPUTERIDALREADYACTIVE = -112,

            [Description("Trial Expired")]
            PROD_EXPIRED = -113,

            [Description("LicenseCode is inactive")]
            PROD_LCINACTIVE = -114,

            [Description("Number of Allowed Activations Exceeded")]
            PROD_NOT_AUTHORIZED = -115,

            [Description("Subscription Expired")]
            PROD_SUBSCRIPTION_EXPIRED = -116,

        };

        /// <summary>
        /// Converts "enums" to a string that allows the use of white space
        /// To set the string, the "description" attribute of the enum is used
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        public static string ToStringEnums(Enum en)
        {
            Type type = en.GetType();
            // Looks the value up by its member name; for a value with no named member, such as
            // (LicenseStatus)5, ToString yields "5", GetMember finds nothing and the method falls
            // through to return "5".
            MemberInfo[] memInfo = type.GetMember(en.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                // Only the first DescriptionAttribute is read, so (LicenseStatus)(-2) returns
                // "Backtime Counter Tripped".
                if (attrs != null && attrs.Length > 0)
                    return ((DescriptionAttribute)attrs[0]).Description;
            }
            // Reached for members that carry no Description, so PrivacyValues.ON comes back as
            // plain "ON".
            return en.ToString();
        }
        // return the description of the license type
        public static string GetLicenseType(uint code)
        {
            string strType = "";
            // Cases follow LICTYPE below: 0 and 2 through 7 are named, while 1 and anything above
            // 7 leave strType empty, so an unknown code yields "" rather than an exception.
            switch (code)
            {
                case 0: { strType = "Unknown"; break; }
                case 2: { strType = "Trial"; break; }
                case 3: { strType = "Permanent (node-locked)"; break; }
                case 4: { strType = "Permanent (concurrent)"; break; }
                case 5: { strType = "Subscription (node-locked)"; break; }
                case 6: { strType = "Subscription (concurrent)"; break; }
                case 7: { strType = "Reserved"; break; }
            }
            return strType;
        }
        // return the description of the activation type
        public static string GetActivationType(uint code)
        {
            string strType = "";
            // Cases match ACTTYPE: 0 to 4 map to text and any other value returns an empty string.
            switch (code)
            {
                case 0: { strType = "Unknown"; break; }
                case 1: { strType = "Online"; break; }
                case 2: { strType = "Offline"; break; }
                case 3: { strType = "Daemon"; break; }
                case 4: { strType = "Reserved"; break; }
            }
            return strType;
        }

        // C# Equivalents to c++ function calls ----
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NalpLibOpen")]
        public static extern Int32 NalpLibOpen(byte[] XMLParms);

        /// <summary>
        /// Every import here uses the Cdecl convention and returns an Int32 status, which the
        /// wrappers below pass back as their own result, in most NSL cases after subtracting
        /// SecurityOffset.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NalpLibClose")]
        public static extern Int32 NalpLibClose();

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAClose")]
        public static extern Int32 NSAClose();

        /// <summary>
        /// Byte-array parameters are marshalled as pointers to their first element and a null array
        /// arrives as a null pointer, which is how the wrappers send an omitted string; the ref
        /// TxnID lets the native side write a transaction ID back.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSALogin")]
        public static extern Int32 NSALogin([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						    byte[] Username,
						    [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						    ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSALogout")]
        public static extern Int32 NSALogout([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						    byte[] Username,
						    [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						    ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAFeatureStart")]
        public static extern Int32 NSAFeatureStart([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						        byte[] Username,
						        [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] FeatureCode,
						        [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						        ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAFeatureStop")]
        public static extern Int32 NSAFeatureStop([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						       byte[] Username,
						       [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] FeatureCode,
						       [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						       ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAException")]
        public static extern Int32 NSAException([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						     byte[] Username,
						     [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] ExceptionCode,
						     [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] Description,
						     [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						     ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSASysInfo")]
        public static extern Int32 NSASysInfo([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] Username,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] AppLanguage,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] Version,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] Edition,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] Build,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] LicenseStatus,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						   ref uint TxnID);

        /// <summary>
        /// The TxnID written here is stored in ApplicationTxnID by ApplicationStart and handed back
        /// to NSAAppStop by ApplicationEnd.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAAppStart")]
        public static extern Int32 NSAAppStart([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						    byte[] username,
						    [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						    ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAAppStop")]
        public static extern Int32 NSAAppStop([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] username,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] nsaClientData,
						   ref uint TxnID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLValidateLibrary")]
        public static extern Int32 NSLValidateLibrary(Int32 CustomerID, Int32 ProductID);

        /// <summary>
        /// init calls this one right after NalpLibOpen succeeds, passing its customer and product
        /// IDs through unchanged.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAValidateLibrary")]
        public static extern Int32 NSAValidateLibrary(Int32 CustomerID, Int32 ProductID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAGetPrivacy")]
        public static extern Int32 NSAGetPrivacy();

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSASetPrivacy")]
        public static extern Int32 NSASetPrivacy(short PrivSetting);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSASendCache")]
        public static extern Int32 NSASendCache([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] Username, ref uint TxnID);

        /// <summary>
        /// Entry points with an out IntPtr hand back a native string; the matching wrapper copies
        /// it with PtrToStringAnsi and then passes the pointer to NSLFree, so nothing may touch the
        /// pointer after that call.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAGetStats")]
        public static extern Int32 NSAGetStats(out IntPtr ReturnStats);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLicenseStatus")]
        public static extern Int32 NSLGetLicenseStatus(out Int32 LicenseStatus);

        /// <summary>
        /// GetLicense passes a local status variable here by ref and does not return what the
        /// library writes into it.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLicense")]
        public static extern Int32 NSLGetLicense([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						 byte[] LicenseCode,
						 ref Int32 LicenseStatus,
						 [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						 byte[] RegInfo);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetComputerID")]
        public static extern Int32 NSLGetComputerID(out IntPtr ComputerID);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAGetComputerID")]
        public static extern Int32 NSAGetComputerID(out IntPtr ComputerID);

        /// <summary>
        /// Both the subscription and trial seconds calls write two values; the wrappers keep
        /// ExpirySecs for the caller and drop EpochSecs.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetSubExpSec")]
        public static extern Int32 NSLGetSubExpSec(ref Int32 ExpirySecs, ref Int32 EpochSecs);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetSubExpDate")]
        public static extern Int32 NSLGetSubExpDate(out IntPtr ExpiryDateTime);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetTrialExpSec")]
        public static extern Int32 NSLGetTrialExpSec(ref Int32 ExpirySecs, ref Int32 EpochSecs);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetTrialExpDate")]
        public static extern Int32 NSLGetTrialExpDate(out IntPtr ExpiryDateTime);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLHelloWorld")]
        public static extern Int32 NSLHelloWorld();

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLTestConnection")]
        public static extern Int32 NSLTestConnection();

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSAHelloWorld")]
        public static extern Int32 NSAHelloWorld();

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLReturnLicense")]
        public static extern Int32 NSLReturnLicense([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						    byte[] LicenseCode,
						    ref Int32 LicenseStatus);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetUDFValue")]
        public static extern Int32 NSLGetUDFValue([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] Fieldname,
						   out IntPtr FieldValue);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLPutUDFValue")]
        public static extern Int32 NSLPutUDFValue([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] Fieldname,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] FieldValue);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLImportCertificate")]
        public static extern Int32 NSLImportCertificate([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						     byte[] LicenseNumber,
						     ref Int32 LicenseStatus,
						     [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						     byte[] Certificate);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetActivationCertReq")]
        public static extern Int32 NSLGetActivationCertReq([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
							    byte[] LicenseNumber,
							    [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
							    byte[] RegInfo,
							    out IntPtr Certificate);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetDeactivationCertReq")]
        public static extern Int32 NSLGetDeactivationCertReq([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
							    byte[] LicenseNumber,
							    out IntPtr Certificate);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NalpGetErrorMsg")]
        public static extern Int32 NalpGetErrorMsg(Int32 ErrorNumber,
						    out IntPtr ErrorMessage);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetVersion")]
        public static extern Int32 NSLGetVersion(out IntPtr Version);

        /// <summary>
        /// Each string-returning wrapper calls this once, after copying, whether or not the native
        /// call returned an error.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLFree")]
        public static extern Int32 NSLFree(IntPtr myvar);

        /// <summary>
        /// Both outputs are pointer-sized slots that GetLicenseInfo reads as plain integers rather
        /// than string addresses, and never passes to NSLFree.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetLicenseInfo")]
        public static extern Int32 NSLGetLicenseInfo(out IntPtr licenseType, out IntPtr actType);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetNumbAvailProc")]
        public static extern Int32 NSLGetNumbAvailProc(ref Int32 maxProc, ref Int32 availProc);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLCheckinFeature")]
        public static extern Int32 NSLCheckinFeature([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						     byte[] featureName,
						     ref Int32 featureStat,
						     [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						     byte[] licenseNo);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLCheckoutFeature")]
        public static extern Int32 NSLCheckoutFeature([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						      byte[] featureName,
						      ref Int32 featureStat,
						      [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						      byte[] licenseNo);

        /// <summary>
        /// CheckinFloatingFeature routes through this entry, passing the feature name first and the
        /// license number second.
        /// </summary>
        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLReturnFeature")]
        public static extern Int32 NSLReturnFeature([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] featureName,
						   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] licenseNo);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetFeatureStatus")]
        public static extern Int32 NSLGetFeatureStatus([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						   byte[] featureName,
						   ref Int32 featureStatus);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLGetCounter")]
        public static extern Int32 NSLGetCounter([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
					     byte[] counterName,
					     ref UInt64 count);

        [DllImport("ShaferFilechck.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "NSLIncrementUsage")]
        public static extern Int32 NSLIncrementUsage([MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)]
						 byte[] counterName,
						 ref UInt64 count);

     
        /// <summary>
        /// Zeroing both fields means the NSL wrappers subtract nothing until init computes an
        /// offset, and ApplicationEnd would pass 0 as the transaction ID if ApplicationStart never
        /// ran.
        /// </summary>
        public Shafer()
        {
            ApplicationTxnID = 0;
            SecurityOffset = 0;
        }

        /// <summary>
        /// Call this method at the beginning of an application.
        /// This will perform the following:
        ///     -Open the Nalpeiron library
        ///     -Validate the library
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        public int init(Int32 CustomerID, Int32 ProductID, uint X, uint Y, uint Z)
        {

            int Result = 0;
            Random random = new Random();
            // Random.Next(1, 500) yields 1 to 499; the same value goes into the SecurityValue
            // setting sent to the library and into the offset, tying the two together for this
            // instance, and each init call draws a fresh one.
            uint houseKeeping = (uint)random.Next(1, 500);

            // Any zero among X, Y and Z skips the offset, which keeps CalculateSecurityOffSet from
            // a modulo by zero; the field then keeps its earlier value, zero on a fresh instance.
            if (X != 0 && Y != 0 && Z != 0)
            {
                // Set before the library is opened, so the offset takes effect even if NalpLibOpen
                // or validation later fails.
                SecurityOffset = CalculateSecurityOffSet(houseKeeping, X, Y, Z);
            }

            // Dictionary.Add throws ArgumentException on a repeated key, so each setting name may
            // appear only once.
            Dictionary<string, string> ValuePair = new Dictionary<string, string>();
            ValuePair.Add("LogLevel", "6");
            ValuePair.Add("OfflineMode", "0");
            // Log and work directories are the roaming ApplicationData folder plus a fixed
            // subfolder, joined with a literal backslash rather than Path.Combine.
            ValuePair.Add("LogDir", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Nalpeiron");
            ValuePair.Add("LogQLen", "300");
            ValuePair.Add("CacheQLen", "25");
            ValuePair.Add("SoapThreadsMin", "10");
            ValuePair.Add("SoapThreadsMax", "10");
            // Proxy settings are sent as empty strings, so ConstructXMLVariableTag writes them as
            // elements with no text instead of leaving them out.
            ValuePair.Add("ProxyIP", "");
            ValuePair.Add("ProxyPort", "");
            ValuePair.Add("ProxyUsername", "");
            ValuePair.Add("ProxyPassword", "");
            ValuePair.Add("NSAEnabled", "1");
            ValuePair.Add("NSLEnabled", "1");
            ValuePair.Add("SecurityValue", houseKeeping.ToString());
            ValuePair.Add("WorkDir", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Nalpeiron");
            ValuePair.Add("Encrypt", "0");
            // Produces <data><SHAFERXMLParams><LogLevel>6</LogLevel>…</SHAFERXMLParams></data>; if
            // building fails, the returned exception text is what gets encoded and sent in its
            // place.
            string InitXML = ConstructXMLVariableTag(ValuePair, "SHAFERXMLParams");
            byte[] XMLParms = Encoding.UTF8.GetBytes(InitXML ?? "");
            Result = NalpLibOpen(XMLParms);

            // A nonzero open status is returned at once and validation is skipped; neither status
            // has SecurityOffset subtracted, so init always reports raw library codes.
            if (Result != 0)
                return Result;
            else
            {
                Result = NSAValidateLibrary(CustomerID, ProductID);
                // Both branches return Result, so init yields 0 only when opening and validation
                // both return 0.
                if (Result != 0)
                    return Result;
                else
                {
                    return Result;
                }
            }
        }

        /// <summary>
        /// Very first thing we do when we start the APP
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="AppLanguage"></param>
        /// <param name="Version"></param>
        /// <param name="Edition"></param>
        /// <param name="Build"></param>
        /// <param name="LicenseStatus"></param>
        /// <returns></returns>
        public int ApplicationStart(string Username, string AppLanguage, string Version, string Edition, string Build, string LicenseStatus)
        {
            int Result = 0;
            uint TxnID = 0;
            string ClientData = "";
            // ClientData is always empty here, so every ClientData == "" test in this class passes
            // null for the client-data pointer.
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");
            // Username is compared to "" rather than tested for null: an empty name sends null,
            // while a null name sends a zero-length array from the ?? fallback.
            Result = NSAAppStart(Username == "" ? null : UsernameBuffer, ClientData == "" ? null : ClientDataBuffer, ref ApplicationTxnID);

            if (Result != 0)
                return Result;
            else
            {
                byte[] AppLanguageBuffer = Encoding.UTF8.GetBytes(AppLanguage ?? "");
                byte[] VersionBuffer = Encoding.UTF8.GetBytes(Version ?? "");
                byte[] BuildBuffer = Encoding.UTF8.GetBytes(Build ?? "");
                byte[] EditionBuffer = Encoding.UTF8.GetBytes(Edition ?? "");
                byte[] LicenseStatusBuffer = Encoding.UTF8.GetBytes(LicenseStatus ?? "");
                // System info goes under a separate local TxnID, each empty string becoming null
                // the same way; start, system info and cache flush run in that order and the first
                // nonzero status ends the method.
                Result = NSASysInfo(Username == "" ? null : UsernameBuffer,
                                    AppLanguage == "" ? null : AppLanguageBuffer,
                                    Version == "" ? null : VersionBuffer,
                                    Edition == "" ? null : EditionBuffer,
                                    Build == "" ? null : BuildBuffer,
                                    LicenseStatus == "" ? null : LicenseStatusBuffer,
                                    ClientData == "" ? null : ClientDataBuffer,
                                    ref TxnID);

                if (Result != 0)
                    return Result;
                else
                {
                    // The flush receives UsernameBuffer directly, so an empty name arrives as a
                    // zero-length array rather than null, together with the TxnID NSASysInfo
                    // wrote.
                    Result = NSASendCache(UsernameBuffer, ref TxnID);
                    return Result;
                }
            }
        }

        public int GetPrivacy()
        {
            return NSAGetPrivacy();
        }

        /// <summary>
        /// OFF is 0, ON 1 and NOT_SET 2; the short base type lets SetPrivacy cast straight to
        /// NSASetPrivacy's parameter.
        /// </summary>
        public enum PrivacyValues : short { OFF = 0, ON, NOT_SET }
        public int SetPrivacy(PrivacyValues Privacy)
        {
            return NSASetPrivacy((short)Privacy);
        }

        /// <summary>
        /// Very Last thing we do when APP stops
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public int ApplicationEnd(string Username)
        {
            int Result = 0;
            uint TxnID = 0;
            string ClientData = "";
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");
            // This flush's status is overwritten by the next call, so only the NSAAppStop result
            // decides whether the library gets closed.
            Result = NSASendCache(UsernameBuffer, ref TxnID);
            Result = NSAAppStop(Username == "" ? null : UsernameBuffer, ClientData == "" ? null : ClientDataBuffer, ref ApplicationTxnID);

            if (Result != 0)
                return Result;
            else
            {
                // Closes only after a successful stop; on a stop error that code is returned and
                // the library stays open.
                Result = NalpLibClose();
                return Result;
            }
        }
        /// <summary>
        /// Very Last thing we do when the APP stops - for the nsl-based apps
        /// </summary>
        /// <returns></returns>
        public int ApplicationEndNSL()
        {
            int Result = 0;
            // Skips the cache flush and app-stop calls and returns the close status as is, with no
            // offset applied.
            Result = NalpLibClose();
            return Result;
        }

        public int LogUserOn(string Username, ref uint TxnID)
        {
            int Result = 0;
            string ClientData = "";
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");

            // TxnID is passed by ref so the caller receives the ID written by the native side;
            // LogUserOff takes it by value, so anything the logout writes back stays local.
            Result = NSALogin(Username == "" ? null : UsernameBuffer,
                                ClientData == "" ? null : ClientDataBuffer,
                                ref TxnID);

            return Result;
        }

        public int LogUserOff(string Username, uint TxnID)
        {
            int Result = 0;
            string ClientData = "";
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");

            Result = NSALogout(Username == "" ? null : UsernameBuffer,
                                ClientData == "" ? null : ClientDataBuffer,
                                ref TxnID);

            return Result;
        }

        public int FeatureStart(string Username, string FeatureCode, ref uint TxnID)
        {
            int Result = 0;
            string ClientData = "";
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");
            byte[] FeatureCodeBuffer = Encoding.UTF8.GetBytes(FeatureCode ?? "");

            // Unlike the login wrappers, the user name and feature code go in as arrays even when
            // empty; only the client data becomes null.
            Result = NSAFeatureStart(UsernameBuffer,
                                        FeatureCodeBuffer,
                                        ClientData == "" ? null : ClientDataBuffer,
                                        ref TxnID);

            return Result;
        }

        public int FeatureEnd(string Username, string FeatureCode, uint TxnID)
        {
            int Result = 0;
            string ClientData = "";
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");
            byte[] FeatureCodeBuffer = Encoding.UTF8.GetBytes(FeatureCode ?? "");

            // TxnID is taken by value, so the caller's variable is never updated by the stop call.
            Result = NSAFeatureStop(UsernameBuffer,
                                    FeatureCodeBuffer,
                                    ClientData == "" ? null : ClientDataBuffer,
                                    ref TxnID);

            return Result;
        }

        public int Exception(string Username,
                                string ExceptionCode,
                                string Description)
        {

            int Result = 0;
            uint TxnID = 0;
            string ClientData = "";
            byte[] ClientDataBuffer = Encoding.UTF8.GetBytes(ClientData ?? "");
            byte[] UsernameBuffer = Encoding.UTF8.GetBytes(Username ?? "");
            byte[] ExceptionBuffer = Encoding.UTF8.GetBytes(ExceptionCode ?? "");
            byte[] DescriptionBuffer = Encoding.UTF8.GetBytes(Description ?? "");
            // Uses a fresh zero TxnID on every call and discards the ID written back; all three
            // strings are sent as arrays, empty ones with zero length.
            Result = NSAException(UsernameBuffer, ExceptionBuffer,
                                    DescriptionBuffer, ClientData == "" ? null : ClientDataBuffer,
                                    ref TxnID);

            return Result;
        }

        public int Stats(out string Stats)
        {
            int Result = 0;
            IntPtr YourString = new IntPtr();
            Result = NSAGetStats(out YourString);
            // The copy must happen before NSLFree; a null pointer gives a null Stats string rather
            // than an exception.
            Stats = Marshal.PtrToStringAnsi(YourString);
            NSLFree(YourString);
            return Result;
        }

        public int GetLicenseInfo(ref uint LicenseType, ref uint ActivationType)
        {
            IntPtr zLicenseType = new IntPtr();
            IntPtr zActivationType = new IntPtr();
            int Result = 0;

            Result = NSLGetLicenseInfo(out zLicenseType, out zActivationType);

            // ToInt32 throws OverflowException in a 64-bit process when the slot holds a value
            // outside Int32, and Convert.ToUInt32 throws on a negative one; slots holding 3 and 1
            // become LicenseType 3 and ActivationType 1, which the helpers render as "Permanent
            // (node-locked)" and "Online".
            LicenseType = Convert.ToUInt32(zLicenseType.ToInt32());
            ActivationType = Convert.ToUInt32(zActivationType.ToInt32());

            // Int arithmetic: with SecurityOffset 16, a native return of 16 becomes 0 and a native
            // 0 becomes -16.
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetComputerID(out string ComputerID)
        {
            int Result = 0;
            IntPtr zComputerID = new IntPtr();
            Result = NSLGetComputerID(out zComputerID);
            Result -= (int)SecurityOffset;
            // Copied after the offset step; the string and the status are independent, but the
            // copy must precede the NSLFree below.
            ComputerID = Marshal.PtrToStringAnsi(zComputerID);
            NSLFree(zComputerID);
            return Result;
        }

        public int NSAGetComputerID(out string ComputerID)
        {
            int Result = 0;
            IntPtr zComputerID = new IntPtr();
            // Resolves to the static extern rather than recursing, because the argument is an out
            // IntPtr, not an out string; this NSA path subtracts no offset.
            Result = NSAGetComputerID(out zComputerID);
            ComputerID = Marshal.PtrToStringAnsi(zComputerID);
            NSLFree(zComputerID);
            return Result;
        }

        public int GetLicenseStatus(ref int LicenseStatus)
        {
            int Result = 0;
            // The caller's ref variable feeds an out parameter, so its incoming value is ignored
            // and overwritten; only the return code is shifted, never LicenseStatus itself.
            Result = NSLGetLicenseStatus(out LicenseStatus);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetLicense(string LicenseCode, string RegistrationData)
        {
            int Result = 0;
            Int32 License_Status = 0;
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            byte[] RegistrationDataBuffer = Encoding.UTF8.GetBytes(RegistrationData ?? "");
            // An empty license code is sent as null but registration data always goes as an array;
            // the status written into License_Status is not handed to the caller.
            Result = NSLGetLicense(LicenseCode == "" ? null : LicenseCodeBuffer,
                                ref License_Status,
                                RegistrationDataBuffer);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int ReturnLicense(string LicenseCode)
        {

            int Result = 0;
            Int32 License_Status = 0;
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            // The license code goes as an array even when empty, and the status written back is
            // dropped.
            Result = NSLReturnLicense(LicenseCodeBuffer,
                                    ref License_Status);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetFeatureStatus(string featureName, ref int featureStatus, int security)
        {
            int Result = 0;
            byte[] FeatureNameBuffer = Encoding.UTF8.GetBytes(featureName ?? "");
            // featureStatus is passed through by ref, so the caller sees the native value directly
            // while only the return code is shifted.
            Result = NSLGetFeatureStatus(FeatureNameBuffer,
                                         ref featureStatus);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetNumbAvailProc(ref int max, ref int cur)
        {
            // Returned without offset subtraction, unlike the neighbouring NSL wrappers; max and
            // cur are written straight into the caller's variables.
            return NSLGetNumbAvailProc(ref max, ref cur);
        }

        public int GetTrialExpirySecs(ref Int32 Seconds)
        {
            int Result = 0;
            int Epoch = 0;
            // Epoch takes the second value the native call writes and is discarded; only Seconds
            // reaches the caller.
            Result = NSLGetTrialExpSec(ref Seconds, ref Epoch);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetTrialExpiryDate(ref string TrialExpiryDate)
        {
            int Result = 0;
            IntPtr MyDate = new IntPtr();
            Result = NSLGetTrialExpDate(out MyDate);
            Result -= (int)SecurityOffset;
            // A null date pointer leaves TrialExpiryDate null; the copy precedes the free.
            TrialExpiryDate = Marshal.PtrToStringAnsi(MyDate);
            NSLFree(MyDate);
            return Result;
        }

        public int GetSubscriptionExpirySecs(ref Int32 Seconds)
        {
            int Result = 0;
            int Epoch = 0;
            // Same pattern as the trial call: the epoch value is dropped and only the return code
            // is shifted.
            Result = NSLGetSubExpSec(ref Seconds, ref Epoch);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetSubscriptionExpiryDate(ref string SubscriptionExpiryDate)
        {
            int Result = 0;
            IntPtr MyDate = new IntPtr();
            Result = NSLGetSubExpDate(out MyDate);
            Result -= (int)SecurityOffset;
            SubscriptionExpiryDate = Marshal.PtrToStringAnsi(MyDate);
            NSLFree(MyDate);
            return Result;
        }

        public int GetAAFieldValue(string Fieldname, ref string FieldValue)
        {
            int Result = 0;
            IntPtr fieldvalue = new IntPtr();
            byte[] FieldnameBuffer = Encoding.UTF8.GetBytes(Fieldname ?? "");
            // The field name always goes as an array; a null returned pointer gives FieldValue
            // null.
            Result = NSLGetUDFValue(FieldnameBuffer, out fieldvalue);
            Result -= (int)SecurityOffset;
            FieldValue = Marshal.PtrToStringAnsi(fieldvalue);
            NSLFree(fieldvalue);
            return Result;
        }

        public int TestInternetConnection()
        {
            int Result = 0;
            Result = NSLTestConnection();
            // A successful connection test returns the negated offset when one is set, e.g. -16
            // for an offset of 16, so comparing to 0 only works on a zero offset.
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int CheckinFloatingFeature(string LicenseCode, string FeatureName)
        {
            int Result = 0;
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            byte[] FeatureNameBuffer = Encoding.UTF8.GetBytes(FeatureName ?? "");
            // Calls NSLReturnFeature, not NSLCheckinFeature; the feature name comes first and the
            // license code second, the reverse of this method's own parameters.
            Result = NSLReturnFeature(FeatureNameBuffer, LicenseCodeBuffer);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int CheckoutFloatingFeature(string LicenseCode, string FeatureName, ref int FeatureStatus)
        {
            int Result = 0;
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            byte[] FeatureNameBuffer = Encoding.UTF8.GetBytes(FeatureName ?? "");
            // FeatureStatus travels by ref, so the native status reaches the caller unshifted;
            // only the return code is adjusted.
            Result = NSLCheckoutFeature(FeatureNameBuffer, ref FeatureStatus, LicenseCodeBuffer);
            Result -= (int)SecurityOffset;
            return Result;
        }

        public int GetDeactivationCert(string LicenseCode, ref string Certificate)
        {

            int Result = 0;
            IntPtr zCertificate = new IntPtr();
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            // The license code is sent even when empty; the request text is copied before the
            // native buffer is freed.
            Result = NSLGetDeactivationCertReq(LicenseCodeBuffer,
                                                out zCertificate);
            Result -= (int)SecurityOffset;
            Certificate = Marshal.PtrToStringAnsi(zCertificate);
            NSLFree(zCertificate);
            return Result;
        }

        public int GetActivationCert(string LicenseCode, ref string Certificate, string regdata)
        {
            int Result = 0;
            IntPtr zCertificate = new IntPtr();
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            byte[] regdatabuffer = Encoding.UTF8.GetBytes(regdata ?? "");
            // regdata is always sent as an array, empty values with zero length.
            Result = NSLGetActivationCertReq(LicenseCodeBuffer,
                                                regdatabuffer,
                                                out zCertificate);
            Result -= (int)SecurityOffset;
            Certificate = Marshal.PtrToStringAnsi(zCertificate);
            NSLFree(zCertificate);
            return Result;
        }

        public static int GetErrorMessage(Int32 ErrorCode, ref string ErrorMessage)
        {
            int Result = 0;
            IntPtr Message = new IntPtr();
            // Static and unshifted: ErrorCode reaches the library exactly as given, so a result
            // from a wrapper that subtracted a nonzero offset arrives here still shifted.
            Result = NalpGetErrorMsg(ErrorCode, out Message);
            ErrorMessage = Marshal.PtrToStringAnsi(Message);
            NSLFree(Message);
            return Result;
        }

        public static int GetLibVersion(ref string Version)
        {
            int Result = 0;
            IntPtr myVersion = new IntPtr();
            // Static like GetErrorMessage; the version text is copied before the native buffer is
            // freed.
            Result = NSLGetVersion(out myVersion);
            Version = Marshal.PtrToStringAnsi(myVersion);
            NSLFree(myVersion);
            return Result;
        }

        public int ImportActivationCert(string LicenseCode, string Certificate)
        {
            int Result = 0;
            Int32 License_Status = 0;
            IntPtr zCertificate = new IntPtr();
            byte[] LicenseCodeBuffer = Encoding.UTF8.GetBytes(LicenseCode ?? "");
            byte[] CertificateBuffer = Encoding.UTF8.GetBytes(Certificate ?? "");
            // An empty license code becomes null while the certificate text is always sent; the
            // status written back is not returned.
            Result = NSLImportCertificate(LicenseCode == "" ? null : LicenseCodeBuffer,
                                            ref License_Status,
                                            CertificateBuffer);
            Result -= (int)SecurityOffset;
            Certificate = Marshal.PtrToStringAnsi(zCertificate);
            NSLFree(zCertificate);
            return Result;
        }

        public string ConstructXMLVariableTag(Dictionary<string, string> ValuePair, string TagName)
        {

            XmlDocument XmlDoc = new XmlDocument();

            //<data>
            XmlElement Root = XmlDoc.CreateElement("data");
            XmlDoc.AppendChild(Root);

            //<tagname>
            XmlElement AAElement = XmlDoc.CreateElement(TagName);
            Root.AppendChild(AAElement);

            foreach (KeyValuePair<string, string> kvp in ValuePair)
            {
                // CreateElement sits outside the try, so a key that is not a valid XML name throws
                // XmlException to the caller instead of becoming a return string.
                XmlElement Element = XmlDoc.CreateElement(kvp.Key.ToString());

                try
                {
                    // A null value makes ToString throw NullReferenceException, caught below;
                    // characters such as < and & in a value are escaped by InnerText.
                    Element.InnerText = kvp.Value.ToString();
                    AAElement.AppendChild(Element);
                }
                catch (System.Exception ex)
                {
                    // On failure the exception text replaces the XML, and init would encode and
                    // send that text as its configuration.
                    return ex.ToString();
                }
            }
            // Serializes the whole document; no XML declaration is written because none was added.
            return XmlDoc.OuterXml;
        }


        /// <summary>
        /// Implicit values run 0 to 4, matching GetActivationType's cases.
        /// </summary>
        public enum ACTTYPE : short { ATYPEUNKNOWN = 0, ATYPEONLINE, ATYPEOFFLINE, ATYPEDAEMON, ATYPERESERVED };
        /// <summary>
        /// LTYPETRIAL is 2 and the rest count up to LTYPERESERVED at 7, matching GetLicenseType; no
        /// member has the value 1.
        /// </summary>
        public enum LICTYPE : short { LTYPEUNKNOWN = 0, LTYPETRIAL = 2, LTYPEPERM, LTYPEPERMCON, LTYPESUB, LTYPESUBCON, LTYPERESERVED };
        /// <summary>
        /// Negative members are failure states, 0 is unset and 1 authorized.
        /// </summary>
        public enum FEATSTATUS : int
        {
            FEATSTATUS_EXPIRED = -5,
            FEATSTATUS_UNAUTH = -4,
            FEATSTATUS_DENIED = -3,
            FEATSTATUS_UNKNOWN = -2,
            FEATSTATUS_ERROR = -1,
            FEATSTATUS_UNSET = 0,
            FEATSTATUS_AUTH = 1
        };

        /// <summary>
        /// Computed as X + ((SecurityRandom * Y) % Z) in unchecked uint arithmetic: with
        /// SecurityRandom 100, X 10, Y 3 and Z 7, 300 % 7 is 6 and the offset is 16. Barring
        /// wrap-around, the result lies between X and X + Z - 1, and Z must be nonzero, which init
        /// ensures.
        /// </summary>
        public uint CalculateSecurityOffSet(uint SecurityRandom, uint X, uint Y, uint Z)
        {
            return X + (SecurityRandom * Y % Z);
        }

        /// <summary>
        /// Written by NSAAppStart in ApplicationStart and read back by NSAAppStop in
        /// ApplicationEnd; being public, outside code can change it between the two calls.
        /// </summary>
        public UInt32 ApplicationTxnID;

        /// <summary>
        /// Cast to int wherever it is subtracted; a value above int.MaxValue wraps to a negative
        /// int in the default unchecked context, so the subtraction would raise results instead of
        /// lowering them.
        /// </summary>
        UInt32 SecurityOffset;
    }
}
