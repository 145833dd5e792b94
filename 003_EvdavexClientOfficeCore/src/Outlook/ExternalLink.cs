/*
 * Pairs a url with its replacement, keeps a process-wide static list of such pairs, and rewrites a
 * mail item's body by plain text replacement.
 */
using System.Collections.Generic;
using System.Net.Mail;
using Evdavex.Client.Office.Core.Util;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Core.Outlook
{
  public class ExternalLink
  {
    public static List<ExternalLink> ExternalLinks
    {
      get
      {
        return m_ExternalLinks;
      }
    }

    public ExternalLink(string url, string replacementURL)
    {
      Url = url;
      ReplacementUrl = replacementURL;
    }

    public string ReplacementUrl { get; private set; }
    public string Url { get; private set; }

    public static bool ReplaceLink(MailItem mailItem, string url, string replacementUrl)
    {
      string body = ItemHelper.GetBody(mailItem);

      string bodyReplacedLink = body.Replace(url, replacementUrl);

      // The body is written back only when something changed, and the result tells the caller
      // whether the url occurred at all.
      if (body != bodyReplacedLink)
      {
        ItemHelper.SetBody(mailItem, bodyReplacedLink);

        return true;
      }

      return false;
    }

    /// <summary>
    /// Shared by every caller in the process; the property returns this list itself, so callers can
    /// add or remove entries directly.
    /// </summary>
    private static readonly List<ExternalLink> m_ExternalLinks = new List<ExternalLink>();
  }
}
