namespace NorreLia.Commands
{
    /// <summary>
    /// Constants are compiled into callers, so changing one means rebuilding every assembly that
    /// uses it.
    /// </summary>
    internal class SentinelKeysLicense
    {
        public const uint LICENSEID = 14070U;

        public const uint LICENSEIDSPID = 13959U;

        public const uint DEVELOPERID = 3181418513U;

        public const uint SP_SOFTID_STRING = 1U;

        public const uint SP_DATA0_RAWDATA = 83U;

        public const uint SP_STRING_STRING = 174U;

        public const uint SP_UTILS_INTEGER = 65U;

        public const uint SP_ECC_ECC = 59U;

        public const uint SP_AES_AES = 57U;

        public const uint SP_TRIAL_BOOLEAN = 45U;

        public const uint SP_LIMITATION_COUNTER = 47U;

        public const uint SP_HID_INTEGER = 73U;

        public const uint SP_FC_INTEGER = 79U;

        /// <summary>
        /// This length sizes the SOFTWARE_KEY array below, so changing it resizes that buffer.
        /// </summary>
        public const int SP_SOFTWARE_KEY_LEN = 280;

        // Placeholder: supply the software key issued for the hardware key.
        public static byte[] SOFTWARE_KEY = new byte[SP_SOFTWARE_KEY_LEN];

        public const int SP_NUM_OF_QR = 500;

        public const int SP_LEN_OF_QR = 4;

        // Placeholder: supply the query table generated for the hardware key.
        public byte[,] QUERY_SP_AES_AES_SP_SIMPLE_QUERY = new byte[SP_NUM_OF_QR, SP_LEN_OF_QR];

        // Placeholder: supply the response table generated for the hardware key.
        public byte[,] RESPONSE_SP_AES_AES_SP_SIMPLE_QUERY = new byte[SP_NUM_OF_QR, SP_LEN_OF_QR];

        // Placeholder: supply the ECC public key of the hardware key.
        public static byte[] PUBLIC_KEY_SP_ECC_ECC = new byte[42];
    }
}
