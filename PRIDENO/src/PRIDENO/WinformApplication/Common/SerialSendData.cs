/*
 * Request frames to the controller, as hex text for SerialHelper.SendData. A frame is AA 55,
 * command, 00, address, length, data, then a checksum: the low byte of the sum of every byte after
 * AA 55. Reads are command 01 with no data (the controller answers 81 with the data); writes are
 * command 06 (answered with 86). The handshake is answered with AA 55 80 5A A5 7F.
 */
namespace PRIDENO.WinformApplication.Common
{
    public class SerialSendData
    {
        /// 握手
        public static string serialSendData握手 = "AA 55 00 5A A5 FF";
        /// 读产品信息：软件版本、硬件版本、序列号（地址01，长度18）
        public static string serialSendData读出1_3数据 = "AA 55 01 00 01 12 14";
        /// 读实时数据：电压、电流、转速、电量、档位、故障码（地址04，长度11）
        public static string serialSendData读出4_9数据 = "AA 55 01 00 04 0B 10";
        /// 读电池电压（地址04，长度2）
        public static string serialSendData读出4电池电压数据 = "AA 55 01 00 04 02 07";
        /// 读配置参数（地址0A，长度18）
        public static string serialSendData读出10_23数据 = "AA 55 01 00 0A 12 1D";
        /// 读原电池序列号（地址18，长度16）
        public static string serialSendData读出24数据 = "AA 55 01 00 18 10 29";
        /// 读原控制器序列号（地址19，长度16）
        public static string serialSendData读出25数据 = "AA 55 01 00 19 10 2A";
        /// 读电池循环数（地址1A，长度2）
        public static string serialSendData读出26数据 = "AA 55 01 00 1A 02 1D";
        /// 读一键限速开关（地址1B，长度1）
        public static string serialSendDataReadSppedLimit = "AA 55 01 00 1B 01 1D";
        /// 读控制器品牌（地址1C，长度1）
        public static string serialSendDataReadBrand = "AA 55 01 00 1C 01 1E";
        /// 电池电压校准加一步：写地址04一个字节01（由应答 AA 55 86 00 86 推定）
        public static string serialSendData电池加 = "AA 55 06 00 04 01 01 0C";
        /// 电池电压校准减一步：写地址04一个字节02（由应答 AA 55 86 00 86 推定）
        public static string serialSendData电池减 = "AA 55 06 00 04 01 02 0D";
    }
}
