namespace Evdavex.Client.Tools.WinApi.Mapi32
{
    /// <summary>
    /// Defines the different recipient types of the mapi email messaging.
    /// </summary>
    public enum MapiEmailRecipientType
    {
        /// <summary>
        /// The recipient is the originator of the message.
        /// </summary>
        MAPI_ORIG = 0, 
        
        /// <summary>
        /// The recipient is a primary message recipient.
        /// </summary>
        MAPI_TO = 1,
        
        /// <summary>
        /// The recipient is to receive a copy of the message.
        /// </summary>
        MAPI_CC = 2,
        
        /// <summary>
        /// The recipient is to receive a blind copy of the message.
        /// </summary>
        MAPI_BCC = 3
    }

    /// <summary>
    /// Defines the different error types of the mapi email messaging.
    /// </summary>
    public enum MapiErrorType
    {
        /// <summary>
        /// OK
        /// </summary>
        OK = 0,

        /// <summary>
        /// User Abort
        /// </summary>
        UserAbort = 1,

        /// <summary>
        /// General mapi failure
        /// </summary>
        GeneralMapiFailure = 2,

        /// <summary>
        /// Mapi login failure
        /// </summary>
        MapiLoginFailure = 3,

        /// <summary>
        /// Disk full
        /// </summary>
        DiskFull = 4,

        /// <summary>
        /// Insufficient memory
        /// </summary>
        InsufficientMemory = 5,

        /// <summary>
        /// Access denied
        /// </summary>
        AccessDenied = 6,

        /// <summary>
        /// Unkown
        /// </summary>
        Unknown = 7,

        /// <summary>
        /// Too many sessions
        /// </summary>
        TooManySessions = 8,

        /// <summary>
        /// Too many files were specified
        /// </summary>
        TooManyFilesWereSpecified = 9,

        /// <summary>
        /// Too many reipients were specified
        /// </summary>
        TooManyRecipientsWereSpecified = 10,

        /// <summary>
        /// A specified attachment was not found
        /// </summary>
        ASpecifiedAttachmentWasNotFound = 11,

        /// <summary>
        /// Attachment open failure
        /// </summary>
        AttachmentOpenFailure = 12,

        /// <summary>
        /// Attachment write failure
        /// </summary>
        AttachmentWriteFailure = 13,

        /// <summary>
        /// Unknown recipient
        /// </summary>
        UnknownRecipient = 14,

        /// <summary>
        /// Bad recipient type
        /// </summary>
        BadRecipientType = 15,

        /// <summary>
        /// No message
        /// </summary>
        NoMessages = 16,

        /// <summary>
        /// Invalid message
        /// </summary>
        InvalidMessage = 17,

        /// <summary>
        /// Text too large
        /// </summary>
        TextTooLarge = 18,

        /// <summary>
        /// Invalid seasssion
        /// </summary>
        InvalidSession = 19,

        /// <summary>
        /// Type not supported
        /// </summary>
        TypeNotSupported = 20,

        /// <summary>
        /// A recipient was specified ambigously.
        /// </summary>
        ARecipientWasSpecifiedAmbiguously = 21,

        /// <summary>
        /// Message in use
        /// </summary>
        MessageInUse = 22,

        /// <summary>
        /// Network failure
        /// </summary>
        NetworkFailure = 23,

        /// <summary>
        /// Invalid edit fields
        /// </summary>
        InvalidEditFields = 24,

        /// <summary>
        /// Invalid recipients
        /// </summary>
        InvalidRecipients = 25,

        /// <summary>
        /// Not supported
        /// </summary>
        NotSupported = 26
    }
}
