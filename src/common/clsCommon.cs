/*
 * Shared small types: an exception for leaving work without a message, the five SP-API keys of one
 * key set, and an ASIN format test on strings.
 */
namespace common
{
    /// <summary>
    /// 処理の中断（メッセージを出さずに後片付けへ抜ける）
    /// </summary>
    public class CancelException : System.Exception
    {
    }

    /// <summary>
    /// 共用サーバーのSP-APIキー一式
    /// </summary>
    public class SPAPI
    {
        public string Clientid { get; set; }
        public string Clientsecret { get; set; }
        public string Accesskey { get; set; }
        public string Secretkey { get; set; }
        public string Refreshtoken { get; set; }
    }

    public static class clsExtension
    {
        /// <summary>
        /// ASIN（英大文字と数字の10文字）かどうか
        /// </summary>
        public static bool IsAsin(this string _value)
        {
            // Null counts as empty and fails; \z, unlike $, rejects a trailing newline.
            return System.Text.RegularExpressions.Regex.IsMatch(_value ?? "", "^[A-Z0-9]{10}\\z");
        }
    }
}
