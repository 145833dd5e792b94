/*
 * Holds a recipient's SMTP address and Outlook recipient type, and supports binary serialization
 * through ISerializable.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Core.Outlook
{
  [Serializable()]
  public class EvdavexRecipient : ISerializable
  {
    /// <summary>
    /// Creates a new instance of EvdavexRecipient
    /// </summary>
    public EvdavexRecipient(string smtpAddress, OlMailRecipientType mailRecipientType)
    {
      // Addresses are stored lower-cased so they compare regardless of case; a null address throws
      // here.
      SmtpAddress = smtpAddress.ToLower();
      RecipientType = mailRecipientType;
    }

    public string SmtpAddress { get; private set; }

    public OlMailRecipientType RecipientType { get; private set; }

    /// <summary>
    /// Leaves both properties at their defaults: null address and the enum's zero value.
    /// </summary>
    public EvdavexRecipient()
    {
    }

    //Serialization function.
    protected EvdavexRecipient(SerializationInfo info, StreamingContext ctxt)
    {
      // The key names must match those written in GetObjectData, or deserialization throws for the
      // missing entry.
      SmtpAddress = (string)info.GetValue("SmtpAddress", typeof(string));
      RecipientType = (OlMailRecipientType)info.GetValue("RecipientType", typeof(OlMailRecipientType));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("SmtpAddress", SmtpAddress);
      info.AddValue("RecipientType", this.RecipientType);
    }
  }
}
