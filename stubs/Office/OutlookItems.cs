// Stand-in for Microsoft Office's Outlook interop (the host): the mailbox items, only the members this project calls.
// Mail items with recipients, attachments (file contents) and HTML/plain bodies, appointments and tasks; every item
// has a property accessor (MAPI properties by schema name) and user properties stored in the same property bag.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlBodyFormat
    {
        olFormatPlain = 1,
        olFormatHTML = 2,
    }

    public enum OlMailRecipientType
    {
        olTo = 1,
        olCC = 2,
        olBCC = 3,
    }

    public enum OlAddressEntryUserType
    {
        olExchangeUserAddressEntry = 0,
        olExchangeDistributionListAddressEntry = 1,
        olExchangePublicFolderAddressEntry = 2,
        olExchangeAgentAddressEntry = 3,
        olExchangeOrganizationAddressEntry = 4,
        olExchangeRemoteUserAddressEntry = 5,
        olOutlookDistributionListAddressEntry = 11,
        olSmtpAddressEntry = 30,
    }

    public enum OlTaskStatus
    {
        olTaskNotStarted = 0,
        olTaskInProgress = 1,
        olTaskComplete = 2,
    }

    public enum OlAttachmentType
    {
        olByValue = 1,
        olEmbeddeditem = 5,
    }

    public enum OlUserPropertyType
    {
        olText = 1,
    }

    public delegate void ItemEvents_10_BeforeAttachmentAddEventHandler(Attachment Attachment, ref bool Cancel);

    public delegate void ItemEvents_10_PropertyChangeEventHandler(string Name);

    /// <summary>What every stand-in item shares: its folder and property bag.</summary>
    internal sealed class ItemState
    {
        public ItemState(Application application)
        {
            Application = application;
        }

        public Application Application { get; }

        public Folder Folder { get; private set; }

        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        /// <summary>A new item goes into its default folder (raising ItemAdd there).</summary>
        public void Save(object item)
        {
            if (Folder == null)
                MoveTo(item, Application.Session.DefaultFolderFor(item));
        }

        public void MoveTo(object item, Folder folder)
        {
            Folder?.Items.Remove(item);
            Folder = folder;
            folder.Items.Add(item);
        }

        /// <summary>
        /// Deleting only takes the item out of its folder, whereas Outlook's Delete moves it to
        /// Deleted Items, so nothing ever appears in that folder here.
        /// </summary>
        public void Delete(object item)
        {
            Folder?.Items.Remove(item);
            Folder = null;
        }
    }

    public class MailItem
    {
        private readonly ItemState state;
        private OlBodyFormat bodyFormat = OlBodyFormat.olFormatHTML;
        private string body = "";
        private string htmlBody = TextToHtml("");
        private string subject = "";
        private Inspector inspector;

        internal MailItem(Application application)
        {
            state = new ItemState(application);
            Recipients = new Recipients(OnPropertyChange);
            Attachments = new Attachments(this);
            PropertyAccessor = new PropertyAccessor(state.Properties);
            UserProperties = new UserProperties(state.Properties);
            SenderEmailAddress = "";
            SenderEmailType = "";
        }

        public event ItemEvents_10_BeforeAttachmentAddEventHandler BeforeAttachmentAdd;

        public event ItemEvents_10_PropertyChangeEventHandler PropertyChange;

        /// <summary>
        /// Fixed here, whereas Outlook lets MessageClass be set, for example to the class of a
        /// custom form.
        /// </summary>
        public string MessageClass
        {
            get { return "IPM.Note"; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value ?? ""; OnPropertyChange("Subject"); }
        }

        public string To
        {
            get { return Recipients.Names(OlMailRecipientType.olTo); }
            set { Recipients.Replace(OlMailRecipientType.olTo, value); }
        }

        public Recipients Recipients { get; }

        public Attachments Attachments { get; }

        public OlBodyFormat BodyFormat
        {
            get { return bodyFormat; }
            set
            {
                if (value == OlBodyFormat.olFormatHTML && bodyFormat != OlBodyFormat.olFormatHTML)
                    htmlBody = TextToHtml(body);
                bodyFormat = value;
                OnPropertyChange("BodyFormat");
            }
        }

        /// <summary>The plain text of the body (for an HTML mail, the text of its HTML).</summary>
        public string Body
        {
            get { return body; }
            set
            {
                body = value ?? "";
                if (bodyFormat == OlBodyFormat.olFormatHTML)
                    htmlBody = TextToHtml(body);
                OnPropertyChange("Body");
            }
        }

        /// <summary>Setting it makes the mail an HTML mail; the plain body follows.</summary>
        public string HTMLBody
        {
            get { return bodyFormat == OlBodyFormat.olFormatHTML ? htmlBody : TextToHtml(body); }
            set
            {
                htmlBody = value ?? "";
                bodyFormat = OlBodyFormat.olFormatHTML;
                body = HtmlToText(htmlBody);
                OnPropertyChange("HTMLBody");
            }
        }

        public bool Sent { get; private set; }

        public string SenderEmailAddress { get; private set; }

        public string SenderEmailType { get; private set; }

        public PropertyAccessor PropertyAccessor { get; }

        public UserProperties UserProperties { get; }

        /// <summary>The item's window (always the same one; it is shown by Display).</summary>
        public Inspector GetInspector
        {
            get { return inspector ?? (inspector = new Inspector(state.Application.Inspectors, this)); }
        }

        public void Display([Optional] object Modal)
        {
            GetInspector.Display(Modal);
        }

        public void Close(OlInspectorClose SaveMode)
        {
            if (SaveMode == OlInspectorClose.olSave)
                Save();
            inspector?.CloseWindow();
        }

        public void Save()
        {
            state.Save(this);
        }

        /// <summary>Raises ItemSend; unless cancelled, the mail is sent: its window closes and it goes to Sent Items.</summary>
        public void Send()
        {
            // The recipients are not checked: unlike Outlook, a mail with no recipients, or with
            // unresolved ones, is still sent.
            if (state.Application.OnItemSend(this))
                return;
            // The mail goes straight to Sent Items and reaches nobody, whereas Outlook passes it
            // through the Outbox to the mail transport.
            MarkSent(state.Application.Session.CurrentUser.Address);
            inspector?.CloseWindow();
            state.MoveTo(this, (Folder)state.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
        }

        public void Delete()
        {
            inspector?.CloseWindow();
            state.Delete(this);
        }

        /// <summary>Another mail with the same subject, body, recipients, attachments and properties, unsent; as in Outlook,
        /// the copy of a mail that is in a folder is saved in that folder, the copy of an unsaved mail is unsaved.</summary>
        public object Copy()
        {
            var copy = new MailItem(state.Application) { subject = subject, bodyFormat = bodyFormat, body = body, htmlBody = htmlBody };
            foreach (Recipient recipient in Recipients)
                copy.Recipients.AddCopy(recipient);
            foreach (Attachment attachment in Attachments)
                copy.Attachments.AddCopy(attachment);
            lock (state.Properties)
                foreach (var property in state.Properties)
                    copy.state.Properties[property.Key] = property.Value;
            if (state.Folder != null)
                copy.state.MoveTo(copy, state.Folder);
            return copy;
        }

        internal void MarkSent(string senderAddress)
        {
            Sent = true;
            SenderEmailAddress = senderAddress;
            SenderEmailType = "SMTP";
        }

        internal void MoveTo(MAPIFolder folder)
        {
            state.MoveTo(this, (Folder)folder);
        }

        internal bool OnBeforeAttachmentAdd(Attachment attachment)
        {
            bool cancel = false;
            BeforeAttachmentAdd?.Invoke(attachment, ref cancel);
            return cancel;
        }

        private void OnPropertyChange(string name)
        {
            PropertyChange?.Invoke(name);
        }

        private static string TextToHtml(string text)
        {
            return "<html><body>" + WebUtility.HtmlEncode(text).Replace("\r\n", "<br>").Replace("\n", "<br>").Replace("\r", "<br>") + "</body></html>";
        }

        /// <summary>The text Outlook shows for HTML: line breaks kept, links as "text &lt;url&gt;", tags dropped.</summary>
        private static string HtmlToText(string html)
        {
            var bodyStart = Regex.Match(html, "<body[^>]*>", RegexOptions.IgnoreCase);
            var text = bodyStart.Success ? html.Substring(bodyStart.Index + bodyStart.Length) : html;
            text = Regex.Replace(text, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, "<a\\s[^>]*href\\s*=\\s*[\"']([^\"']*)[\"'][^>]*>(.*?)</a>", "$2 \u0001$1\u0002", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, "<br\\s*/?>|</p>|</div>|</tr>|</h[1-6]>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^<>]+>", "");
            text = Regex.Replace(text, "[ \\t]*[\\r\\n][\\r\\n \\t]*", "\r\n");
            return WebUtility.HtmlDecode(text).Replace('\u0001', '<').Replace('\u0002', '>').Trim();
        }
    }

    public class AppointmentItem
    {
        private readonly ItemState state;

        internal AppointmentItem(Application application)
        {
            state = new ItemState(application);
            PropertyAccessor = new PropertyAccessor(state.Properties);
            UserProperties = new UserProperties(state.Properties);
            var now = DateTime.Now;
            Start = now.Date.AddMinutes((now.Hour * 60 + now.Minute) / 30 * 30 + 30);
            End = Start.AddMinutes(30);
            ReminderSet = true;
            ReminderMinutesBeforeStart = 15;
        }

        public string Subject { get; set; } = "";

        public string Body { get; set; } = "";

        public string Location { get; set; } = "";

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public bool ReminderSet { get; set; }

        public int ReminderMinutesBeforeStart { get; set; }

        public string RequiredAttendees { get; set; } = "";

        public PropertyAccessor PropertyAccessor { get; }

        public UserProperties UserProperties { get; }

        public void Save()
        {
            state.Save(this);
        }

        public void Delete()
        {
            state.Delete(this);
        }
    }

    public class TaskItem
    {
        /// <summary>Outlook's "None" date.</summary>
        private static readonly DateTime None = new DateTime(4501, 1, 1);
        private readonly ItemState state;
        private OlTaskStatus status = OlTaskStatus.olTaskNotStarted;

        internal TaskItem(Application application)
        {
            state = new ItemState(application);
            Recipients = new Recipients(name => { });
            PropertyAccessor = new PropertyAccessor(state.Properties);
            UserProperties = new UserProperties(state.Properties);
        }

        public string Subject { get; set; } = "";

        public string Body { get; set; } = "";

        public DateTime StartDate { get; set; } = None;

        public DateTime DueDate { get; set; } = None;

        public OlTaskStatus Status
        {
            get { return status; }
            set
            {
                status = value;
                if (value == OlTaskStatus.olTaskComplete)
                    PercentComplete = 100;
            }
        }

        public bool Complete
        {
            get { return status == OlTaskStatus.olTaskComplete; }
            set { Status = value ? OlTaskStatus.olTaskComplete : (PercentComplete > 0 ? OlTaskStatus.olTaskInProgress : OlTaskStatus.olTaskNotStarted); }
        }

        public int PercentComplete { get; set; }

        public bool ReminderSet { get; set; }

        public DateTime ReminderTime { get; set; } = None;

        public string Owner { get; set; } = "";

        public string ContactNames { get; set; } = "";

        public Recipients Recipients { get; }

        public PropertyAccessor PropertyAccessor { get; }

        public UserProperties UserProperties { get; }

        public void Save()
        {
            state.Save(this);
        }

        public void Delete()
        {
            state.Delete(this);
        }
    }

    /// <summary>An item's recipients, 1-based.</summary>
    public class Recipients : IEnumerable
    {
        private readonly List<Recipient> recipients = new List<Recipient>();
        private readonly Action<string> changed;

        internal Recipients(Action<string> changed)
        {
            this.changed = changed;
        }

        public int Count
        {
            get { lock (recipients) return recipients.Count; }
        }

        public Recipient this[object Index]
        {
            get
            {
                lock (recipients)
                {
                    var recipient = Index is string
                        ? recipients.FirstOrDefault(r => string.Equals(r.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                        : recipients.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                    if (recipient == null)
                        throw new COMException("Array index out of bounds.", unchecked((int)0x8002000B));
                    return recipient;
                }
            }
        }

        /// <summary>A new, unresolved To recipient.</summary>
        public Recipient Add(string Name)
        {
            var recipient = new Recipient(Name, this);
            lock (recipients) recipients.Add(recipient);
            changed("To");
            return recipient;
        }

        internal void AddCopy(Recipient original)
        {
            var name = original.Resolved && original.Name != original.Address ? original.Name + " <" + original.Address + ">" : original.Address ?? original.Name;
            var recipient = new Recipient(name, this, original.Type);
            if (original.Resolved)
                recipient.Resolve();
            lock (recipients) recipients.Add(recipient);
        }

        public void Remove(int Index)
        {
            var recipient = this[Index];
            lock (recipients) recipients.Remove(recipient);
            changed(FieldOf(recipient.Type));
        }

        public bool ResolveAll()
        {
            bool all = true;
            foreach (Recipient recipient in this)
                all &= recipient.Resolve();
            return all;
        }

        public IEnumerator GetEnumerator()
        {
            lock (recipients) return recipients.ToList().GetEnumerator();
        }

        internal string Names(OlMailRecipientType type)
        {
            lock (recipients) return string.Join("; ", recipients.Where(r => r.Type == (int)type).Select(r => r.Name));
        }

        internal void Replace(OlMailRecipientType type, string names)
        {
            lock (recipients)
            {
                recipients.RemoveAll(r => r.Type == (int)type);
                foreach (var name in (names ?? "").Split(';').Select(n => n.Trim()).Where(n => n.Length > 0))
                    recipients.Add(new Recipient(name, this, (int)type));
            }
            changed(FieldOf((int)type));
        }

        internal void TypeChanged(int type)
        {
            changed(FieldOf(type));
        }

        private static string FieldOf(int type)
        {
            return type == (int)OlMailRecipientType.olCC ? "CC" : type == (int)OlMailRecipientType.olBCC ? "BCC" : "To";
        }
    }

    /// <summary>A recipient; it resolves when its name is an SMTP address ("a@b.c" or "Name &lt;a@b.c&gt;").</summary>
    public class Recipient
    {
        private static readonly Regex Smtp = new Regex("^(?:(?<name>[^<]*)<(?<address>[^<>@\\s]+@[^<>@\\s]+)>|(?<address>[^<>@\\s;,]+@[^<>@\\s;,]+))$");
        private readonly Recipients owner;
        private int type;

        internal Recipient(string name, Recipients owner = null, int type = (int)OlMailRecipientType.olTo)
        {
            Name = name;
            this.owner = owner;
            this.type = type;
        }

        public string Name { get; private set; }

        public string Address { get; private set; }

        public int Type
        {
            get { return type; }
            set { type = value; owner?.TypeChanged(value); }
        }

        public bool Resolved { get; private set; }

        public string EntryID
        {
            get { return Resolved ? "00000000812B1FA4BEA310199D6E00DD010F5402" + BitConverter.ToString(Encoding.Unicode.GetBytes(Address)).Replace("-", "") : ""; }
        }

        public AddressEntry AddressEntry { get; private set; }

        public bool Resolve()
        {
            // Only the two SMTP forms match; a plain display name is not looked up in any address
            // book or contacts folder, as Outlook would do, so it stays unresolved.
            var match = Smtp.Match((Name ?? "").Trim());
            if (!match.Success)
                return Resolved;
            Address = match.Groups["address"].Value;
            var display = match.Groups["name"].Value.Trim().Trim('"');
            Name = display.Length > 0 ? display : Address;
            AddressEntry = new AddressEntry(Name, Address);
            Resolved = true;
            return true;
        }
    }

    /// <summary>An SMTP address entry (the stand-in has no Exchange directory).</summary>
    public class AddressEntry
    {
        internal AddressEntry(string name, string address)
        {
            Name = name;
            Address = address;
            PropertyAccessor = new PropertyAccessor(new Dictionary<string, object>
            {
                { "http://schemas.microsoft.com/mapi/proptag/0x3001001E", name },
                { "http://schemas.microsoft.com/mapi/proptag/0x3002001E", "SMTP" },
                { "http://schemas.microsoft.com/mapi/proptag/0x3003001E", address },
                { "http://schemas.microsoft.com/mapi/proptag/0x39FE001E", address },
                { "http://schemas.microsoft.com/mapi/proptag/0x39FE001F", address },
            });
        }

        public string Name { get; }

        public string Address { get; }

        public OlAddressEntryUserType AddressEntryUserType
        {
            get { return OlAddressEntryUserType.olSmtpAddressEntry; }
        }

        /// <summary>The members of a distribution list; an SMTP entry has none.</summary>
        public AddressEntries Members
        {
            get { return null; }
        }

        public PropertyAccessor PropertyAccessor { get; }

        public ExchangeUser GetExchangeUser()
        {
            return null;
        }

        public ExchangeDistributionList GetExchangeDistributionList()
        {
            return null;
        }
    }

    public class AddressEntries : IEnumerable
    {
        private readonly List<AddressEntry> entries;

        internal AddressEntries(IEnumerable<AddressEntry> entries)
        {
            this.entries = entries.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return entries.ToList().GetEnumerator();
        }
    }

    public class ExchangeUser
    {
        internal ExchangeUser(string primarySmtpAddress)
        {
            PrimarySmtpAddress = primarySmtpAddress;
        }

        public string PrimarySmtpAddress { get; }
    }

    public class ExchangeDistributionList
    {
        private readonly AddressEntries members;

        internal ExchangeDistributionList(AddressEntries members)
        {
            this.members = members;
        }

        public AddressEntries GetExchangeDistributionListMembers()
        {
            return members;
        }
    }

    /// <summary>A mail's attachments, 1-based; Add raises the mail's BeforeAttachmentAdd.</summary>
    public class Attachments : IEnumerable
    {
        private readonly MailItem mail;
        private readonly List<Attachment> attachments = new List<Attachment>();

        internal Attachments(MailItem mail)
        {
            this.mail = mail;
        }

        public int Count
        {
            get { lock (attachments) return attachments.Count; }
        }

        public Attachment this[object Index]
        {
            get
            {
                lock (attachments)
                {
                    int i = Convert.ToInt32(Index);
                    if (i < 1 || i > attachments.Count)
                        throw new COMException("Array index out of bounds.", unchecked((int)0x8002000B));
                    return attachments[i - 1];
                }
            }
        }

        /// <summary>Attaches a copy of the file; returns null when a BeforeAttachmentAdd handler cancels.</summary>
        public Attachment Add(object Source, [Optional] object Type, [Optional] object Position, [Optional] object DisplayName)
        {
            // Type and Position are ignored, so an embedded item or a position in the body cannot
            // be requested here as it can in Outlook.
            var path = Source as string;
            if (path == null)
                throw new ArgumentException("The stand-in attaches files only.", nameof(Source));
            var fileName = System.IO.Path.GetFileName(path);
            var attachment = new Attachment(this, fileName, DisplayName as string ?? fileName, File.ReadAllBytes(path));
            if (mail.OnBeforeAttachmentAdd(attachment))
                return null;
            lock (attachments) attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator()
        {
            lock (attachments) return attachments.ToList().GetEnumerator();
        }

        /// <summary>A copy of another mail's attachment (no BeforeAttachmentAdd: the user adds nothing).</summary>
        internal void AddCopy(Attachment original)
        {
            lock (attachments) attachments.Add(original.CopyTo(this));
        }

        internal void Remove(Attachment attachment)
        {
            lock (attachments) attachments.Remove(attachment);
        }
    }

    public class Attachment
    {
        private readonly Attachments owner;
        private readonly byte[] content;
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal Attachment(Attachments owner, string fileName, string displayName, byte[] content)
        {
            this.owner = owner;
            this.content = content;
            FileName = fileName;
            DisplayName = displayName;
            PropertyAccessor = new PropertyAccessor(properties);
        }

        internal Attachment CopyTo(Attachments other)
        {
            var copy = new Attachment(other, FileName, DisplayName, content);
            lock (properties)
                foreach (var property in properties)
                    copy.properties[property.Key] = property.Value;
            return copy;
        }

        public string FileName { get; }

        public string DisplayName { get; }

        public int Size
        {
            get { return content.Length; }
        }

        public OlAttachmentType Type
        {
            get { return OlAttachmentType.olByValue; }
        }

        public PropertyAccessor PropertyAccessor { get; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, content);
        }

        public void Delete()
        {
            owner.Remove(this);
        }
    }

    /// <summary>MAPI properties by schema name (proptag or named-property URI).</summary>
    public class PropertyAccessor
    {
        private readonly Dictionary<string, object> properties;

        internal PropertyAccessor(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>The value; throws, as Outlook does, when the property is not set.</summary>
        public object GetProperty(string SchemaName)
        {
            // Only values stored through SetProperty or UserProperties are found: unlike Outlook,
            // the item's own fields such as Subject or Body cannot be read here by their proptags.
            lock (properties)
            {
                object value;
                if (!properties.TryGetValue(SchemaName, out value))
                    throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", unchecked((int)0x8004010F));
                return value;
            }
        }

        public void SetProperty(string SchemaName, object Value)
        {
            // Any name is accepted and stored as given, whereas Outlook refuses to set read-only
            // and computed properties.
            lock (properties) properties[SchemaName] = Value;
        }

        public void DeleteProperty(string SchemaName)
        {
            lock (properties)
                if (!properties.Remove(SchemaName))
                    throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", unchecked((int)0x8004010F));
        }
    }

    /// <summary>An item's user properties; they live in its property bag as named properties of PS_PUBLIC_STRINGS.</summary>
    public class UserProperties
    {
        internal const string Prefix = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";
        private readonly Dictionary<string, object> properties;

        internal UserProperties(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public UserProperty Find(string Name, [Optional] object Custom)
        {
            lock (properties) return properties.ContainsKey(Prefix + Name) ? new UserProperty(properties, Name) : null;
        }

        public UserProperty Add(string Name, OlUserPropertyType Type, [Optional] object AddToFolderFields, [Optional] object DisplayFormat)
        {
            // AddToFolderFields and DisplayFormat are ignored, so the property never becomes a
            // field of the folder here, unlike in Outlook.
            lock (properties)
                if (!properties.ContainsKey(Prefix + Name))
                    properties[Prefix + Name] = "";
            return new UserProperty(properties, Name);
        }
    }

    public class UserProperty
    {
        private readonly Dictionary<string, object> properties;

        internal UserProperty(Dictionary<string, object> properties, string name)
        {
            this.properties = properties;
            Name = name;
        }

        public string Name { get; }

        public object Value
        {
            get { lock (properties) return properties[UserProperties.Prefix + Name]; }
            set { lock (properties) properties[UserProperties.Prefix + Name] = value; }
        }

        public void Delete()
        {
            lock (properties) properties.Remove(UserProperties.Prefix + Name);
        }
    }
}
