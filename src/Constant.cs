namespace DataLink
{
    public static class Constant
    {
        /// <summary>Key and IV of UART_D.DAT, used as UTF-8 text (16 characters each).</summary>
        public const string AES_KEY = "DataLinkUartKey1";
        public const string AES_VECTOR = "DataLinkUartIv01";

        /// <summary>Actions of the F1 command frame.</summary>
        public const byte ACTION_SET_CHANNEL = 0x01;
        public const byte ACTION_SET_MODE = 0x02;
        public const byte ACTION_SCAN = 0x03;
        public const byte ACTION_FINISH = 0xFF;
    }
}
