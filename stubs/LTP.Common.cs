// 替身（stand-in）：LTP.Common 的 PageValidate，只有页面调用的 IsNumber。
namespace LTP.Common
{
    public class PageValidate
    {
        /// <summary>
        /// 是否为数字（可带正负号）
        /// </summary>
        public static bool IsNumber(string inputData)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(inputData, @"^[+-]?\d+$");
        }
    }
}
