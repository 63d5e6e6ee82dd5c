/*
 * Patterns that the forms' input checks use.
 */
namespace PRIDENO.WinformApplication.Common
{
    public class CRegular
    {
        /// 整数（空文本也通过，由调用方判断是否为空）
        public static string regex整数 = @"^[+]?\d*$";
    }
}
