/*
 * Pairs one recipient email address with the item link meant for it.
 */
namespace Evdavex.Client.Common.LocalServices
{
    public interface IReceipientUrl
    {
        string EmailAddress { get; set; }

        string ItemLink { get; set; }
    }
}
