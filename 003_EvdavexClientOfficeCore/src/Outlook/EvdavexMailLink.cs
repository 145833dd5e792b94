/*
 * Builds and rewrites link markers in mail body text. Each marker is a fixed identifier followed
 * by an item id in parentheses and an underscore. GetLink produces the marker, and the other
 * methods build on it. ConfirmLinkedItemsIds keeps the ids whose marker appears in a body.
 * CleanTempPathFromLinks strips a temp-folder file URL prefix from markers. The two Replace
 * methods swap markers for a URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Attachment = Microsoft.Office.Interop.Outlook.Attachment;

namespace Evdavex.Client.Office.Core.Outlook
{
  public static class EvdavexMailLink
  {
    private const string m_MailLinkIdentifier = "_Evdavex_link_please_do_not_edit_";

    public static int[] ConfirmLinkedItemsIds(int[] itemIds, string body)
    {
      List<int> returnList = new List<int>();

      foreach (int itemId in itemIds)
      {
        // An id is kept only if its full marker occurs in the body; input order is kept, and a
        // repeated id appears repeatedly.
        if (body.IndexOf(GetLink(itemId)) != -1)
        {
          returnList.Add(itemId);
        }
      }

      return returnList.ToArray();
    }

    public static string CleanTempPathFromLinks(string body)
    {
      // Path.GetTempPath ends with a directory separator, so the identifier follows it directly;
      // removing the prefix leaves a bare marker that GetLink's text matches again.
      string tempFilePath = "file:///" + Path.GetTempPath();
      tempFilePath += m_MailLinkIdentifier;

      return body.Replace(tempFilePath, m_MailLinkIdentifier);
    }

    /// <summary>
    /// Example: id 42 gives "_Evdavex_link_please_do_not_edit_(42)_". The closing underscore keeps
    /// id 4 from matching inside id 42.
    /// </summary>
    public static string GetLink(int itemId)
    {
      return m_MailLinkIdentifier + "(" + itemId + ")" + "_";
    }

    public static string ReplaceItemLink(int[] itemIds, string url, string body)
    {
      foreach (int itemId in itemIds)
      {
        // Every marker for the given ids becomes the same url, and ids whose marker is absent
        // leave the body unchanged.
        body = body.Replace(GetLink(itemId), url);
      }

      return body;
    }

    /// <summary>
    /// Performs the same marker-to-url replacement as ReplaceItemLink.
    /// </summary>
    public static string ReplaceExternalLink(int[] itemIDs, string url, string body)
    {
      foreach (int itemId in itemIDs)
      {
        body = body.Replace(GetLink(itemId), url);
      }

      return body;
    }
  }
}
