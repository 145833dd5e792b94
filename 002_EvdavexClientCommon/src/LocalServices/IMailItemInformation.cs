/*
 * Describes a created mail item: recipient item links, plus the dataroom, server addresses, name
 * and logo it belongs to.
 */
namespace Evdavex.Client.Common.LocalServices
{
    public interface IMailItemInformation
    {
        int Id { get; set; }
        IReceipientUrl[] ReceipientUrls { get; }
        int DataroomId { get; set; }
        string ServerUrl { get; set; }
        string DoxServerUrl { get; set; }
        string DataroomName { get; set; }
        string DataroomLogoUrl { get; set; }
    }
}
