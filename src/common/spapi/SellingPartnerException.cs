/*
 * Wraps an SP-API failure in an exception, passing the given text unchanged as its Message.
 */
namespace common.spapi
{
    /// <summary>
    /// SP-APIの失敗（Message は HTTPステータスコード、応答がないときはその理由）
    /// </summary>
    public class SellingPartnerException : System.Exception
    {
        public SellingPartnerException(string _message) : base(_message)
        {
        }
    }
}
