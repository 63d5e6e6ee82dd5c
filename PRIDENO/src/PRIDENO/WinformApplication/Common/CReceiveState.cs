/*
 * What the controller last answered to each request. The serial receive handlers set a state to
 * 数据收到 when the matching reply arrives; the sending loops reset it to 数据未收到 and poll it.
 */
using PRIDENO.WinformApplication.Methods;

namespace PRIDENO.WinformApplication.Common
{
    public class CReceiveState
    {
        public static EReceiveState ReceiveState握手应答 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState读取1_3内容 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState读取10_23内容 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState写入10_23内容 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState写入序列号 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState读参数 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState写参数 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState写入失败故障码 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveStateReadSpeedLimit = EReceiveState.数据未收到;
        public static EReceiveState ReceiveStateWriteSpeedLimit = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState读取24内容 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState读取25内容 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState读取26内容 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState写入电池循环数 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState电池增加 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveState电池减少 = EReceiveState.数据未收到;
        public static EReceiveState ReceiveStateReadBrand = EReceiveState.数据未收到;
        public static EReceiveState ReceiveStateWriteBrand = EReceiveState.数据未收到;
    }
}
