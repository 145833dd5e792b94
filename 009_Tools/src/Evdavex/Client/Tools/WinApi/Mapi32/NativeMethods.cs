namespace Evdavex.Client.Tools.WinApi.Mapi32
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Holds the types used to send mails through simple MAPI.
	/// </summary>
	public static class NativeMethods
	{
		// check msdn documentation for more information on mapi
		// http://msdn.microsoft.com/library/default.asp?
		// url=/library/en-us/mapi/htm/simplemapiintro.asp
		[SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Part of the descrioption of the API, cannot be changed.")]
		[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Name is required by API")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		public class Mapi32DllImport
		{
			/// <summary>
			/// Recipients and attachments accumulate across calls until a send, which clears both
			/// lists.
			/// </summary>
			private readonly List<MapiRecipDesc> m_Recipients = new List<MapiRecipDesc>();
			private readonly List<string> m_Attachments = new List<string>();
			private int m_Result;

			private const int MAPI_LOGON_UI = 0x00000001;
			private const int MAPI_DIALOG = 0x00000008;
			/// <summary>
			/// More attachments than this limit are not refused; the message is sent with no
			/// attachments at all.
			/// </summary>
			private const int MAX_ATTACHMENTS = 20;

			[DllImport("MAPI32.DLL")]
			private static extern int MAPISendMail(
				IntPtr sessionHandle,
				IntPtr hwnd,
				MapiMessage message,
				int flg,
				int rsv);

			public bool AddRecipientTo(string email)
			{
				return AddRecipient(email, MapiEmailRecipientType.MAPI_TO);
			}

			public bool AddRecipientCc(string email)
			{
				return AddRecipient(email, MapiEmailRecipientType.MAPI_CC);
			}

			public bool AddRecipientBcc(string email)
			{
				return AddRecipient(email, MapiEmailRecipientType.MAPI_BCC);
			}

			public void AddAttachment( string strAttachmentFileName)
			{
				m_Attachments.Add(strAttachmentFileName);
			}

			public MapiErrorType SendMailPopup( string strSubject, string strBody)
			{
				// MAPI_DIALOG shows the mail client's compose window so the user can edit and
				// send; MAPI_LOGON_UI lets it prompt for a profile login.
				return SendMail(strSubject, strBody, MAPI_LOGON_UI | MAPI_DIALOG);
			}

			public MapiErrorType SendMailDirect(string strSubject, string strBody)
			{
				// Without MAPI_DIALOG the client sends at once with no compose window.
				return SendMail(strSubject, strBody, MAPI_LOGON_UI);
			}

			// This method calls the MAPI Send Mail function which
			// opens the default email client and sends a new email using its UI.
			private MapiErrorType SendMail(string strSubject, string strBody, int how)
			{
				MapiMessage msg = new MapiMessage();
				msg.subject = strSubject;
				msg.noteText = strBody;
				// The out arguments fill the count fields in the same statement, keeping each
				// count paired with its native array.
				msg.recips = GetRecipients(out msg.recipCount);
				msg.files = GetAttachments(out msg.fileCount);

				// Zero session and window handles let MAPI open a temporary session with no parent
				// window.
				m_Result = MAPISendMail(new IntPtr(0), new IntPtr(0), msg, how, 0);

				MapiErrorType mapiErrorType;
				try
				{
					// Casting an int to an enum never throws, so an undefined code passes through
					// as a raw value instead of Unknown.
					mapiErrorType = (MapiErrorType)m_Result;
				}
				catch
				{
					mapiErrorType = MapiErrorType.Unknown;
				}

				// Cleanup runs after the send returns and frees the native arrays and empties both
				// lists; if MAPISendMail throws, that memory is not freed and the lists keep their
				// entries.
				CleanUp(ref msg);
				return mapiErrorType;
			}

			// This method adds the email address of a recipient
			// to the list.
			private bool AddRecipient(string email, MapiEmailRecipientType recipientType)
			{
				MapiRecipDesc recipient = new MapiRecipDesc();
				recipient.recipClass = (int)recipientType;
				// The address is put into the display name field, and the address field stays
				// null.
				recipient.name = email;
				m_Recipients.Add(recipient);

				// Always true; the address is not checked.
				return true;
			}

			// This method creates a structure array
			// of recipients to be passed to MAPISendMail.
			private IntPtr GetRecipients(out int recipCount)
			{
				recipCount = 0;
				if (m_Recipients.Count == 0)
					return IntPtr.Zero;

				int size = Marshal.SizeOf(typeof(MapiRecipDesc));
				// The structures are laid out back to back in one unmanaged block; for example
				// three recipients of size 24 take 72 bytes.
				IntPtr intPtr = Marshal.AllocHGlobal(m_Recipients.Count * size);

				long ptr = (long)intPtr;
				foreach (MapiRecipDesc mapiDesc in m_Recipients)
				{
					// false because the block is freshly allocated and holds no earlier strings to
					// release.
					Marshal.StructureToPtr(mapiDesc, (System.IntPtr)ptr, false);
					ptr += size;
				}

				recipCount = m_Recipients.Count;

				return intPtr;
			}

			// This method creates a structure array
			// of attachments to be passed to MAPISendMail.
			private IntPtr GetAttachments(out int fileCount)
			{
				fileCount = 0;
				if (m_Attachments == null)
					return IntPtr.Zero;

				// An empty list or one above the limit yields no attachment array and a count of
				// zero.
				if ((m_Attachments.Count <= 0) || (m_Attachments.Count > MAX_ATTACHMENTS))
					return IntPtr.Zero;

				int size = Marshal.SizeOf(typeof(MapiFileDesc));
				IntPtr intPtr = Marshal.AllocHGlobal(m_Attachments.Count * size);

				// One descriptor is reused for every entry; StructureToPtr copies it, so
				// overwriting its fields afterwards does not change earlier slots.
				MapiFileDesc mapiFileDesc = new MapiFileDesc();
				// -1 tells MAPI not to place the attachment at a position inside the body text.
				mapiFileDesc.position = -1;
				long ptr = (long)intPtr;

				foreach (String strAttachment in m_Attachments)
				{
					// The bare file name is the name shown in the mail; the full path is what MAPI
					// reads.
					string fileName = Path.GetFileName(strAttachment);

					mapiFileDesc.name = fileName;
					mapiFileDesc.path = strAttachment;
					Marshal.StructureToPtr(mapiFileDesc, (System.IntPtr)ptr, false);

					ptr += size;
				}

				fileCount = m_Attachments.Count;

				return intPtr;
			}

			// This method clears each allocated global block.
			private void CleanUp( ref MapiMessage msg)
			{
				int size = Marshal.SizeOf(typeof(MapiRecipDesc));

				if (msg.recips != System.IntPtr.Zero)
				{
					long ptr = (long)msg.recips;

					for (int i = 0; i < msg.recipCount; i++)
					{
						// DestroyStructure frees the unmanaged strings that StructureToPtr
						// allocated for each entry before the block itself is released.
						Marshal.DestroyStructure((System.IntPtr)ptr, typeof(MapiRecipDesc));
						ptr += size;
					}

					Marshal.FreeHGlobal(msg.recips);
				}

				if (msg.files != System.IntPtr.Zero)
				{
					// The file array uses its own element size, so the stride is recomputed before
					// walking it.
					size = Marshal.SizeOf(typeof(MapiFileDesc));
					long ptr = (long)msg.files;
					for (int i = 0; i < msg.fileCount; i++)
					{
						Marshal.DestroyStructure((System.IntPtr)ptr, typeof(MapiFileDesc));
						ptr += size;
					}

					Marshal.FreeHGlobal(msg.files);
				}

				// Clearing here makes each send start from an empty recipient and attachment list.
				m_Recipients.Clear();
				m_Attachments.Clear();
				m_Result = 0;
			}
		}

		/// <summary>
		/// Used in the MapiMessage class, defines the source and
		/// destination for files attached to the email.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Name is required by API")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		[SuppressMessage("Evdavex.StyleCopRules.EvdavexRules", "BL1450:FieldsMustNotBePublic", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		public class MapiFileDesc
		{
			/// <summary>
			/// Reserved field, must be 0.
			/// </summary>
			public int reserved;

			/// <summary>
			/// Flags to describe type of attachment.
			/// </summary>
			public int flags;

			/// <summary>
			/// Position of attachment within the text of the email message.
			/// -1 if positioning not supported.
			/// </summary>
			public int position;

			/// <summary>
			/// Full path of the file being attached - the provider will
			/// copy the file into temporary storage for you.
			/// </summary>
			public string path;

			/// <summary>
			/// Optional and not used.
			/// </summary>
			public string name;

			/// <summary>
			/// Optional and not used.
			/// </summary>
			public IntPtr type;
		}

		/// <summary>
		/// Each recipient to which an email is sent is defined
		/// through a nested MAPIRecipDesc structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Name is required by API")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		[SuppressMessage("Evdavex.StyleCopRules.EvdavexRules", "BL1450:FieldsMustNotBePublic", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		public class MapiRecipDesc
		{
			/// <summary>
			/// Reserved field, must be 0.
			/// </summary>
			public int reserved;

			/// <summary>
			/// Type of recipient - MapiToList is used most often.
			/// </summary>
			public int recipClass;

			/// <summary>
			/// Display name to show in the recipient list up in the UI.
			/// </summary>
			public string name;

			/// <summary>
			/// Actual email address of the recipient.
			/// </summary>
			public string address;

			/// <summary>
			/// Number of bytes pointed to by the entryID field.
			/// </summary>
			public int eIDSize;

			/// <summary>
			/// Optional, not used.
			/// </summary>
			public IntPtr entryID;
		}

		/// <summary>
		/// MAPIMessage describes a message to be sent or retrieved
		/// through MAPI.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Name is required by API")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		[SuppressMessage("Evdavex.StyleCopRules.EvdavexRules", "BL1450:FieldsMustNotBePublic", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		public class MapiMessage
		{
			/// <summary>
			/// Reserved field, must be 0.
			/// </summary>
			public int reserved;

			/// <summary>
			/// Subject line for message.
			/// </summary>
			public string subject;

			/// <summary>
			/// Message text.
			/// </summary>
			public string noteText;

			/// <summary>
			/// Optional message class.
			/// </summary>
			public string messageType;

			/// <summary>
			/// Date sent.
			/// </summary>
			public string dateReceived;

			/// <summary>
			/// Conversation thread ID. Only valid for retrieved messages.
			/// </summary>
			public string conversationID;

			/// <summary>
			/// Flags, only valid for retrieved messages.
			/// </summary>
			public int flags;

			/// <summary>
			/// Originator, sender, of the message.
			/// Only valid for retrieved messages.
			/// </summary>
			public IntPtr originator;

			/// <summary>
			/// Number of recipients.
			/// </summary>
			public int recipCount;

			/// <summary>
			/// Recipients of the message.
			/// </summary>
			public IntPtr recips;

			/// <summary>
			/// Number of attached files.
			/// </summary>
			public int fileCount;

			/// <summary>
			/// Files attached.
			/// </summary>
			public IntPtr files;
		}

		/// <summary>
		/// MAPIEnvelop is the return from a call by ReadMail to view a
		/// file describing an email in some box, typically the "inbox".
		/// </summary>
		[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Name is required by API")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		[SuppressMessage("Evdavex.StyleCopRules.EvdavexRules", "BL1450:FieldsMustNotBePublic", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		public class MailEnvelop
		{
			/// <summary>
			/// Indicates if the mail has been read.
			/// </summary>
			public bool Unread;

			/// <summary>
			/// Email address of the sender.
			/// </summary>
			public string From;

			/// <summary>
			/// Subject line of the email.
			/// </summary>
			public string Subject;

			/// <summary>
			/// Date and time the email was sent.
			/// </summary>
			public DateTime Date;

			/// <summary>
			/// The ID of the email message.
			/// </summary>
			public string ID;

			/// <summary>
			/// The number of attachments related to the email message.
			/// </summary>
			public int Atts;
		}

		/// <summary>
		/// A class to hold attachment file pathes and positions.
		/// </summary>
		[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "Name is required by API")]
		[SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		[SuppressMessage("Evdavex.StyleCopRules.EvdavexRules", "BL1450:FieldsMustNotBePublic", Justification = "Makes no sense for data transfer objects that are only transfer data w/o validation")]
		public class MailAttach
		{
			/// <summary>
			/// Path of attachment
			/// </summary>
			public string Path;

			/// <summary>
			/// Name of attachment
			/// </summary>
			public string Name;

			/// <summary>
			/// Position of attachment
			/// </summary>
			public int Position;
		}
	}
}
