/*
 * Wraps one parsed HTML mail body and edits its anchors in place, and callers read the result
 * through Html and write it to the item themselves. Dataroom links can become evdavex:download
 * links, or evdavex:otp passcode links for known servers. Evdavex links can be turned back into
 * https dataroom links or removed. Permission links can be added under marker divs, and images can
 * be stripped. The bool-returning methods report whether the document changed and catch their own
 * errors.
 */
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using HtmlAgilityPack;
using System;
using Evdavex.Client.Common.Constants;
using System.IO;
using System.Linq;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Outlook.BL
{
	public class MailHtmlWrapper
	{
		private readonly HtmlDocument _doc = new HtmlDocument();

		public MailHtmlWrapper(string html)
		{
			// "&nbsp;" becomes a plain space before parsing, so the text of a link equals the item
			// name in AddDirectLink.
			_doc.LoadHtml(html.Replace("&nbsp;", " "));
		}
        /// <summary>
        /// Serialises the whole current document, including every edit made so far.
        /// </summary>
        public string Html
		{
			get
			{
				return _doc.DocumentNode.OuterHtml;
			}
		}

		/// <summary>
		/// Matches anchors that have a descendant whose text equals itemName exactly, and only when
		/// their href still points at a dataroom content page. The duplicate check scans the whole
		/// document for the &amp;o link, so a second call for the same item returns false. Word and
		/// Excel names also get a translated link ending in &amp;e after the anchor.
		/// </summary>
		public bool AddDirectLink(string itemName, string directLink)
		{
			var hasChanges = false;
			try
			{
				var nodes = _doc.DocumentNode.Descendants("a").Where(a => a.Descendants().Any(d => d.InnerText == itemName)).ToList();
				foreach (HtmlNode node in nodes)
				{
					// An anchor without href throws here, which ends the loop in the catch, and
					// anchors already changed stay changed.
					if (!node.Attributes["href"].Value.Contains("newdr/drcontent.aspx?intObjectID="))
						continue;

					var outlookDirectLink = directLink + "&o";
					var excelDirectLink = directLink + "&e";
					if (_doc.DocumentNode.Descendants("a").Any(link => link.GetAttributeValue("href", string.Empty).Contains(outlookDirectLink)))
						continue;

					node.Attributes["href"].Value = outlookDirectLink;
					if (FileExtensions.ExcelExtensions.Contains(Path.GetExtension(itemName)) || FileExtensions.WordExtensions.Contains(Path.GetExtension(itemName)))
					{
						var space = _doc.CreateElement("span");
						space.InnerHtml = " ";
						var excelLink = _doc.CreateElement("a");
						excelLink.InnerHtml = "(" + DesignTime.TranslationService.Translate("Lbl_EditFromMailLink") + ")";
						excelLink.Attributes.Add("href", excelDirectLink);
						node.ParentNode.AppendChild(space);
						node.ParentNode.AppendChild(excelLink);
						node.ParentNode.AppendChild(space);
					}
					hasChanges = true;
				}
			}
			catch (Exception ex)
			{
				Logger.Write("MailHtmlWrapper.AddDirectLink(): " + ex);
			}
			return hasChanges;
		}

		/// <summary>
		/// Replaces direct download and passcode links with dataroom web links and removes all other direct links.
		/// </summary>
		public bool RemoveDirectLinks()
		{
			var hasChanges = false;
			try
			{
				// SelectNodes returns null when nothing matches, hence the early false.
				var links = _doc.DocumentNode.SelectNodes("//a[starts-with(@href, 'evdavex:')]");
				if (links == null)
					return false;
				foreach (var attrib in links)
				{
					try
					{
						var directLink = attrib.Attributes["href"].Value;
						if (directLink.Contains("download"))
						{
							if (directLink.EndsWith("o"))
							{
								directLink = directLink.Replace("&amp;", "&");
								var splitted = directLink.Split('&');
								attrib.Attributes["href"].Value = "https://" + splitted[1] + "/newdr/drcontent.aspx?intObjectID=" + splitted[2];
								hasChanges = true;
								continue;
							}
						}
					}
					catch
					{
					} try
					{
						// A passcode link such as evdavex:otp&S&42 maps to the same dataroom URL
						// shape.
						var otpLink = attrib.Attributes["href"].Value;
						if (otpLink.Contains("otp"))
						{
							otpLink = otpLink.Replace("&amp;", "&");
							var splitted = otpLink.Split('&');
							attrib.Attributes["href"].Value = "https://" + splitted[1] + "/newdr/drcontent.aspx?intObjectID=" + splitted[2];
							hasChanges = true;
							continue;
						}
					}
					catch
					{
					}
					// Evdavex links that are neither download links ending in "o" nor passcode
					// links, such as edit links, are dropped.
					attrib.Remove();
					hasChanges = true;

				}
				return hasChanges;
			}
			catch (Exception ex)
			{
				Logger.Write("MailHtmlWrapper.RemoveDirectLinks(): " + ex);
				return hasChanges;
			}
		}
		/// <summary>
		/// Adds a break and a translated link to the first div whose id contains
		/// PermissionRequestButton, and does nothing without one.
		/// </summary>
		internal void AddPermissionRequestButton(string mail)
		{
			var div = _doc.DocumentNode.SelectSingleNode("//div[contains(@id, 'PermissionRequestButton')]");

			if(div == null)
				return;

			var br = _doc.CreateElement("br");
			var link = _doc.CreateElement("a");
			link.InnerHtml = DesignTime.TranslationService.Translate("Email_ClickToGrantPermissions");
			link.Attributes.Add("href", mail);

			div.AppendChild(br);
			div.AppendChild(link);
		}

		/// <summary>
		/// Same as AddPermissionRequestButton, but keyed on PermissionGrantedButton with its own
		/// label.
		/// </summary>
		internal void AddPermissionGrantedButton(string mail)
		{
			var div = _doc.DocumentNode.SelectSingleNode("//div[contains(@id, 'PermissionGrantedButton')]");

			if (div == null)
				return;

			var br = _doc.CreateElement("br");
			var link = _doc.CreateElement("a");
			link.InnerHtml = DesignTime.TranslationService.Translate("Email_PermissionsGrantedClickToOpen");
			link.Attributes.Add("href", mail);

			div.AppendChild(br);
			div.AppendChild(link);
		}


		/// <summary>
		/// Replaces dataroom links of known servers with `evdavex:otp&...` links.
		/// </summary>
		internal bool ReplaceDirectLinksWithOtp()
		{
			//The server name could be composed of upper- and lowercase chars.
			//ToLower is used to prevent errors.
			var hasChanges = false;
			try
			{
				var links = _doc.DocumentNode.Descendants("a")
					.Where(a => a.Attributes["href"] != null && a.Attributes["href"].Value.Contains("newdr/drcontent.aspx?intObjectID="));
				foreach (var linknode in links)
				{
					try
					{
						var rawDataroomLink = linknode.Attributes["href"].Value.ToLower().Split(new[] { "newdr/drcontent.aspx?intObjectID=".ToLower() }, StringSplitOptions.RemoveEmptyEntries);
						var dataroomServerUrl = rawDataroomLink[0].Replace("https://", string.Empty).Replace("http://", string.Empty).TrimEnd('/');

						if (ServerHelper.GetServer(dataroomServerUrl, DependencyContainer.Instance) == null)
							continue;

						var dataroomID = rawDataroomLink[1];
						if (dataroomID.Contains("&"))
							dataroomID = dataroomID.Substring(0, dataroomID.IndexOf("&"));

						// A non-numeric ID throws, and the per-link catch skips only that anchor.
						var itemID = Convert.ToInt32(dataroomID);
						var passcodeLink = "evdavex:otp&" + dataroomServerUrl + "&" + itemID;
						linknode.Attributes["href"].Value = passcodeLink;
						hasChanges = true;
					}
					catch
					{
					}
				}
				return hasChanges;
			}
			catch
			{
				return hasChanges;
			}
		}

		/// <summary>
		/// Removes any pictures from mail. This may help mail users to avoid the 'display external content' popups.
		/// </summary>
		internal bool RemoveImages()
		{
			var hasChanges = false;
			try
			{
				// Every img in the document is removed, wherever it sits.
				var imgs = _doc.DocumentNode.Descendants("img");
				//Dont modify enumerable -> copy to new list first
				var imgCache = new System.Collections.Generic.List<HtmlNode>();
				imgCache.AddRange(imgs);
				foreach (var img in imgCache)
				{
					img.Remove();
					hasChanges = true;
				}
			}
			catch
			{
			}
			return hasChanges;
		}
    }
}
