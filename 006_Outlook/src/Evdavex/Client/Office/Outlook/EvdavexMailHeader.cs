using System;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook
{
	/// <summary>
	/// Handles the Header of email items.
	/// </summary>
	public static class EvdavexMailHeader
	{
		/// <summary>
		/// Inserts the Evdavex header at the beginning of the email body.
		/// </summary>
		/// <param name="body">email body as string</param>
		/// <param name="bodyFormat">bodyformat which is known</param>
		/// <param name="mailItemProperties">properties used to fill the header</param>
		/// <returns>email body as string with Evdavex header</returns>
		internal static string AddHeaderToBody(string body, OlBodyFormat bodyFormat, BL.MailBodyReplacement.MailItemProperties mailItemProperties)
		{
			string evdavexheader;

			// The resource template is chosen by ShowRecipients; only HTML bodies use it.
			if (bodyFormat == OlBodyFormat.olFormatHTML)
			{
				evdavexheader = BL.MailBodyReplacement.GetText(mailItemProperties,
					mailItemProperties.ShowRecipients
						? "Evdavex.Client.Office.Outlook.Resources.html.evdavex_header_with_recipients.htm"
						: "Evdavex.Client.Office.Outlook.Resources.html.evdavex_header.htm");

				if (body.IndexOf("<body", StringComparison.Ordinal) != -1)
				{
					// Inserts right after the closing '>' of the opening body tag, so attributes
					// such as <body class="x"> stay intact and the header becomes the first
					// visible content.
					body = body.Insert(body.IndexOf(">", body.IndexOf("<body", StringComparison.Ordinal), StringComparison.Ordinal) + 1,
										 evdavexheader);
				}
				else if (body.IndexOf("<BODY") != -1)
				{
					body = body.Insert(body.IndexOf(">", body.IndexOf("<BODY", StringComparison.Ordinal), StringComparison.Ordinal) + 1,
										 evdavexheader);
				}
				else //no <body> tag -> unusual case!
				{
					// Without a body tag the header is prepended to the whole string, ahead of any
					// head or html markup.
					body = body.Insert(0, evdavexheader);
				}
			}
			else
			{
				// Any non-HTML format, including rich text, gets the plain-text notice followed by
				// a blank line.
				body = "<-- You have been sent a message that contains links to documents that are stored in the Evdavex Dataroom System -->" + "\n\n" + body;
			}
			return body;
		}
	}
}
