/*
 * Declares command, error, model and network-type codes with explicit short or byte base types,
 * and length constants. It also declares value structs, with SP_DATE_TIME and SP_TIME_CONTROL
 * embedded inline in the larger ones, a WCF contract with one string-in, string-out operation, and
 * position-numbered enums for commands, dongle types and license types.
 */
using System.ServiceModel;

namespace NorreLia.Commands
{
    internal enum SK_COMMANDS : short
    {
        S = 115,
        R = 114,
        W = 119,
        F = 102,
        L = 108,
        C = 99,
        P = 112,
        M = 109,
        E = 101,
        BR = 29282,
        BW = 30562,
        N = 110,
        X = 120,
        H = 104,
        A = 97,
        /// <summary>
        /// 100 + 0x6400 gives 25700, and DA below is 100 + 0x6100 = 24932; these and BR, BW all fit
        /// short's range of -32768 to 32767.
        /// </summary>
        D = 100 + 0x6400,
        DA = 100 + 0x6100,
        T = 116,
        U = 85,
    }
    internal enum SK_CONSTANTS
    {
        LABEL_LENGTH = 16,
        PASSWORD_LENGTH = 16,
        DATA_LENGTH = 64,
        /// <summary>
        /// Evaluates to 352.
        /// </summary>
        EXTENDED_DATA_LENGTH = 88 * 4,
        SCRAMBLE_LENGTH = 8
    }
    /// <summary>
    /// ST_OK is 0 and every failure is negative; SK_NET_ERRORS repeats these seven names with the
    /// same numbers, so casting one of them across keeps its name.
    /// </summary>
    internal enum SK_ERRORS : short
    {
        ST_OK = 0,
        ST_NONE_KEY = -1,
        ST_SYNT_ERR = -2,
        ST_LABEL_FAILED = -3,
        ST_PW_DATA_FAILED = -4,
        ST_EXEC_ERROR = -16,
        ST_HW_FAILURE = -20
    }
    /// <summary>
    /// Values run 0x30 to 0x39, then 0x41 to 0x43; no member takes 0x3A to 0x40.
    /// </summary>
    internal enum SK_MODELS : byte
    {
        SKEY_NONE = 0x30,
        SKEY_FX = 0x31,
        SKEY_PR = 0x32,
        SKEY_EP = 0x33,
        SKEY_NET_5 = 0x34,
        SKEY_NET_10 = 0x35,
        SKEY_NET_25 = 0x36,
        SKEY_NET_50 = 0x37,
        SKEY_NET_NL = 0x38,
        SKEY_SP = 0x39,
        SKEY_NET = 0x41,
        SKEY_SB = 0x42,
        SKEY_WI = 0x43
    }
    internal enum SK_NET_COMMANDS : short
    {
        O = 79,
        A = 65,
        C = 67,
        U = 85
    }
    internal enum SK_NET_ERRORS : short
    {
        ST_OK = 0,
        ST_NONE_KEY = -1,
        ST_SYNT_ERR = -2,
        ST_LABEL_FAILED = -3,
        ST_PW_DATA_FAILED = -4,
        ST_EXEC_ERROR = -16,
        ST_HW_FAILURE = -20,
        ST_NET_ERROR = -5,
        ST_CLOSE_ERROR = -6,
        ST_ACCESS_ERROR = -7,
        ST_USER_ERROR = -8,
        ST_NET_PWD_ERR = -9,
        ST_TSR_NOT_INST = -10,
        ST_INIT_ERROR = -11,
        ST_PATH_ERR = -12,
        ST_DRIVER_NOT_INST = -13,
        ST_TOO_MANY_OPEN_KEY = -14,
        ST_NET_PASS_INVALID = -15,
        ST_NET_CONF_ERROR = -21,
        ST_NET_ANP_INIT_ERROR = -22,
        ST_NET_TCPIP_INIT_ERROR = -23,
        ST_NET_NOVELL_INIT_ERROR = -24,
        ST_NET_LOCAL_INIT_ERROR = -25,
        ST_NET_KEY_NOT_MAP = -26
    }
    internal enum SK_NET_TYPES : byte
    {
        /// <summary>
        /// Written as 32-bit hex literals, but 0 to 3 all fit the byte base type.
        /// </summary>
        NET_TYPE_LOCAL = 0x00000000,
        NET_TYPE_IPX = 0x00000001,
        NET_TYPE_ANP = 0x00000002,
        NET_TYPE_TCPIP = 0x00000003
    }
    /// <summary>
    /// Fields lie in declared order under a struct's default sequential layout, so reordering or
    /// resizing one changes the layout of every struct that embeds it.
    /// </summary>
    public struct SP_DATE_TIME
    {
        public uint year;
        public byte month;
        public byte dayOfMonth;
        public byte hour;
        public byte minute;
        public byte second;
    }
    public struct SP_DEVICE_INFO
    {
        public uint formFactorType;
        public uint productCode;
        public uint hardlimit;
        public uint capabilities;
        public uint devID;
        public uint devSN;
        public SP_DATE_TIME timeValue;
        public uint memorySize;
        public uint freeSize;
        public uint drvVersion;
    }
    public struct SP_FEATURE_CONTROL
    {
        public uint writePassword;
        public uint updateCounter;
        public SP_TIME_CONTROL timeControl;
    }
    public struct SP_TIME_CONTROL
    {
        public uint duration;
        public SP_DATE_TIME stopTime;
    }
    /// <summary>
    /// ServiceContract and OperationContract make SafeLinkFun the one operation a WCF endpoint for
    /// this interface exposes.
    /// </summary>
    [ServiceContract]
    public interface ISafeLink
    {
        [OperationContract]
        string SafeLinkFun(string value);
    }
    internal enum SafeNetCommands
    {
        /// <summary>
        /// Position sets each value, L 0 through HL 14.
        /// </summary>
        L, ID, CD, SI, VE, S, E, EN, DE, RL, R, RE, WR, UL, HL
    }
    internal enum EnumDongleTypes
    {
        Smartkey, Sentinel, Flexera, Webkey
    }
    internal enum EnumLicenseType
    {
        SingleUser, MutipleUser
    }
}
