/*
 * Holds the program-wide state as public static fields: serial buffers and lengths, command
 * progress, model and settings, calibration values and spreadsheet-saving progress. Each field has
 * a single value that every window reads and writes directly.
 */
namespace DP
{
    /// <summary>
    /// 全局状态: the state that the parts of Form1 and its windows share.
    /// </summary>
    public static class psys
    {
        // 串口收发
        public static byte[] TxdBuf = new byte[80];
        public static byte[] rxdBuf = new byte[256];
        public static int[] jiemaBuf = new int[122];
        public static int TxdLength;
        public static uint uartRxdLength;
        public static bool IsRxdOk;

        // 通讯状态机
        public static int TimeStep;
        public static int SendCt;
        /// <summary>
        /// admin sets trsindex to a command number and zeroes TimeStep and trsindex2 with it.
        /// </summary>
        public static int trsindex;
        public static int trsindex2;
        public static int TryCnt;
        public static int errCount;
        public static int TotalCount;

        // 型号与设置
        public static ushort ReadProductno;
        public static int ProductSetnum;
        public static int inputstyle1, inputstyle2, inputstyle3;
        public static int Caldata;
        public static int Modbus120;
        public static int displaySwitch;
        public static int adjdp;
        public static int dpAutoRange;
        public static int IsUpPro;
        public static int JiemaFlag;
        public static int cleanSound;
        public static string TrsCalstu;

        // 标定
        public static int ADC1, ADC2, ADC3;
        public static int OutputCalStep;
        public static short OutputStep;
        public static string ADD_SUB;
        /// <summary>
        /// These 18 names must equal the items of admin's point list, because admin reads and
        /// writes them by name through reflection; each holds an ADC reading as text.
        /// </summary>
        public static string A1L, A1M, A1H, V1L, V1M, V1H;
        public static string A2L, A2M, A2H, V2L, V2M, V2H;
        public static string A3L, A3M, A3H, V3L, V3M, V3H;

        // 记录
        public static int ExcelSaveIndex;
        public static int SaveExcelStep;
        public static string excelPath;
    }
}
