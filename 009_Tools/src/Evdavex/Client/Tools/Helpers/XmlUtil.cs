using System.Xml;

namespace Evdavex.Client.Tools.Helpers
{
  /// <summary>
  /// This class enables access to with XML assosiated classes and methods.
  /// </summary>
  public static class XmlUtil
  {
    /// <summary>
    /// Adds the node to the XmlDocument.
    /// </summary>
    /// <param name="xmlDocument">The XmlDocument.</param>
    /// <param name="xmlPath">The path inside XmlDocument.</param>
    /// <param name="xmlNode">The new node.</param>
    public static void AddNodeToXml(ref XmlDocument xmlDocument, string xmlPath, XmlNode xmlNode)
    {
      // GetNode creates every missing element along the path, so this call can add empty elements
      // even when the import is skipped below.
      XmlNode node = GetNode(ref xmlDocument, xmlPath);

      // The node is skipped when the target has no owner document or no new node is given; nodes
      // from a different document are imported.
      if (node.OwnerDocument == null || xmlNode == null)
        return;

      // Importing copies the node with all its children into the target document before it is
      // appended.
      XmlNode xmlNode2 = node.OwnerDocument.ImportNode(xmlNode, true);
      node.AppendChild(xmlNode2);
    }

	/// <summary>
	/// Adds the setting array to the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="elementName">Name of the element.</param>
	/// <param name="values">The values to be added to the node.</param>
	public static void AddSettingArrayToXml(ref XmlDocument xmlDocument, string xmlPath, string elementName, string[] values)
    {
      // A new element is appended for each value, so calling this twice with the same path doubles
      // the entries instead of replacing them.
      XmlNode node = GetNode(ref xmlDocument, xmlPath);
      foreach (string text in values)
      {
        var xmlElement = xmlDocument.CreateElement(elementName);
        node.AppendChild(xmlElement).InnerText = text;
      }
    }

	/// <summary>
	/// Adds the setting to the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="value">The value to added to the node.</param>
	public static void AddSettingToXml(ref XmlDocument xmlDocument, string xmlPath, string value)
    {
      // Any existing children of the node are replaced by the single text value.
      GetNode(ref xmlDocument, xmlPath).InnerText = value;
    }

	/// <summary>
	/// Gets the bool representation from the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="defaultValue">The default value to return in case the value could not be found.</param>
	/// <returns>Bool representation of the node found by path.</returns>
	public static bool GetBool(XmlDocument xmlDocument, string xmlPath, bool defaultValue)
    {
      // Readers prefix the root element name, while GetNode starts from the document element, so
      // read paths and write paths are given without the root, e.g. "/ui/width" reads
      // "/evdavex/ui/width".
      xmlPath = "/evdavex" + xmlPath;
      bool result = defaultValue;
      try
      {
        XmlNode xmlNode = xmlDocument.SelectSingleNode(xmlPath);
        if (xmlNode != null)
        {
          // Only "1", "0", "true" and "false" in any letter case change the result; any other text
          // keeps the default.
          if (xmlNode.InnerText == "1")
          {
            result = true;
          }

          if (xmlNode.InnerText.ToLower() == "true")
          {
            result = true;
          }

          if (xmlNode.InnerText == "0")
          {
            result = false;
          }

          if (xmlNode.InnerText.ToLower() == "false")
          {
            result = false;
          }
        }
      }
      catch
      {
      }
      return result;
    }

	/// <summary>
	/// Gets the double representation from the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="defaultValue">The default value to return in case the value could not be found.</param>
	/// <returns>Double representation of the node found by path.</returns>
	public static double GetDouble(XmlDocument xmlDocument, string xmlPath, double defaultValue)
    {
      xmlPath = "/evdavex" + xmlPath;
      var result = defaultValue;
      try
      {
        XmlNode xmlNode = xmlDocument.SelectSingleNode(xmlPath);
        if (xmlNode != null)
        {
          // Parsed with the invariant culture, as XML writes numbers, so "1.5" reads the same on
          // every machine; on failure the default is kept.
          result = System.Convert.ToDouble(xmlNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
        }
      }
      catch {}
      return result;
    }

	/// <summary>
	/// Gets the integer representation from the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="defaultValue">The default value to return in case the value could not be found.</param>
	/// <returns>Integer representation of the node found by path.</returns>
	public static int GetInt(XmlDocument xmlDocument, string xmlPath, int defaultValue)
    {
      xmlPath = "/evdavex" + xmlPath;
      int result = defaultValue;
      try
      {
        XmlNode xmlNode = xmlDocument.SelectSingleNode(xmlPath);
        if (xmlNode != null)
        {
          // Text that is not a whole number, or is outside the Int32 range, throws and leaves the
          // default in place.
          result = System.Convert.ToInt32(xmlNode.InnerText);
        }
      }
      catch
      {
      }
      return result;
    }

		/// <summary>
		/// Gets the XmlNode from the XmlDocument.
		/// </summary>
		/// <param name="xmlDocument">The XmlDocument.</param>
		/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
		/// <returns>The xml node found by path.</returns>
		public static XmlNode GetNode(ref XmlDocument xmlDocument, string xmlPath)
    {
      XmlNode result = null;

      // Empty segments are dropped, so "/a//b/" walks the same path as "a/b".
      var segments = xmlPath.Split(new[]
      {
        '/'
      }, System.StringSplitOptions.RemoveEmptyEntries);

      // The walk starts below the document element, so the first segment names a child of the
      // root, not the root itself.
      XmlNode xmlNode = xmlDocument.DocumentElement;

      foreach (var segment in segments)
      {
        if (xmlNode != null)
        {
          // Each segment is used as an XPath expression relative to the current node, so the first
          // match wins when several children share a name.
          result = xmlNode.SelectSingleNode(segment);
          if (result == null)
          {
            var xmlElement = xmlDocument.CreateElement(segment);
            result = xmlNode.AppendChild(xmlElement);
          }
        }

        xmlNode = result;
      }

      // An empty path returns null, so callers that use the result directly throw.
      return result;
    }

	/// <summary>
	/// Gets the string representation from the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="defaultValue">The default value to return in case the value could not be found.</param>
	/// <returns>String representation of the node found by path.</returns>
	public static string GetString(XmlDocument xmlDocument, string xmlPath, string defaultValue)
    {
      xmlPath = "/evdavex" + xmlPath;
      string result = defaultValue;
      try
      {
        XmlNode xmlNode = xmlDocument.SelectSingleNode(xmlPath);
        if (xmlNode != null)
        {
          result = xmlNode.InnerText;
        }
      }
      catch
      {
      }
      return result;
    }

	/// <summary>
	/// Gets the array of strings from the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	/// <param name="defaultValue">The default values to return in case the values could not be found.</param>
	/// <returns>Array of strings representation of the nodes found by path.</returns>
	public static string[] GetStringArray(XmlDocument xmlDocument, string xmlPath, string[] defaultValue)
    {
      var result = defaultValue;
      xmlPath = "/evdavex" + xmlPath;
      try
      {
        XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xmlPath);
        // An empty match list keeps the default array rather than returning an empty one.
        if (xmlNodeList != null && xmlNodeList.Count > 0)
        {
          result = new string[xmlNodeList.Count];
          var index = 0;
          foreach (XmlNode xmlNode in xmlNodeList)
          {
            result[index] = xmlNode.InnerText;
            index++;
          }
        }
      }
      catch
      {
      }

      return result;
    }

	/// <summary>
	/// Removes the XmlNode from the XmlDocument.
	/// </summary>
	/// <param name="xmlDocument">The XmlDocument.</param>
	/// <param name="xmlPath">The XmlDocument's node defined by the path.</param>
	public static void RemoveNode(ref XmlDocument xmlDocument, string xmlPath)
    {
      var node = GetNode(ref xmlDocument, xmlPath);
      // The node is created first by GetNode if it did not exist, then removed again.
      if (node.ParentNode != null)
      {
        node.ParentNode.RemoveChild(node);
      }
    }
  }
}
