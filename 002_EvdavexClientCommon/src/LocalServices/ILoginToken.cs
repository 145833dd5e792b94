/*
 * Pairs a numeric token id with its string token value.
 */
namespace Evdavex.Client.Common.LocalServices
{
    public interface ILoginToken
    {
        int TokenID { get; set; }

        string TokenValue { get; set; }
    }
}
