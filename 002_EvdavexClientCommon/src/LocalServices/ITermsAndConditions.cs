/*
 * Holds a dataroom terms document, its HTML and its acceptance state; Token is a string, like the
 * token that IServer.AcceptTermsAndConditions takes.
 */
namespace Evdavex.Client.Common.LocalServices
{
    public interface ITermsAndConditions
    {
        int? DocumentId { get; set; }
        
        string DocumentName { get; set; }
        
        bool CanAcept { get; set; }
        
        string Html { get; set; }
        
        bool IsAccepted { get; set; }
        
        string Token { get; set; }
    }
}
