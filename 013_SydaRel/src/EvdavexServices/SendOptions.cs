/*
 * Defines the data contracts a send or create-mail request carries across a serialized service
 * boundary. SendOptions holds the shared link, download, edit and day-count settings.
 * SendParameters and CreateMailParameters each extend it with their own recipient lists, subject
 * and comment; the first adds an optional email language and the second adds attached item IDs and
 * a data room ID. Every property setter stores the value and raises PropertyChanged only when it
 * differs from the stored one, through the base class's RaisePropertyChanged. ExtensionData keeps
 * XML elements this contract does not declare, so they can be written back out unchanged.
 */
namespace SydaRel.EvdavexServices {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// These KnownType entries let DataContractSerializer accept a SendParameters or
    /// CreateMailParameters instance wherever SendOptions is the declared type; without them,
    /// serializing such an instance fails with an unexpected-type error.
    /// </summary>
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CreateMailParameters))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SendParameters))]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SendOptions", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendOptions : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds elements read from incoming XML that match no data member here, so a round trip
        /// keeps them instead of dropping them.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool allowEditField;
        
        private bool downloadBrainmarkField;
        
        private bool downloadOriginalField;
        
        private System.Nullable<int> dueDaysField;
        
        private int expireDaysField;
        
        private SendLinkType linkTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// Not marked IsRequired, so an incoming message may omit it, and the field then stays at
        /// its default of false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowEdit {
            get {
                return this.allowEditField;
            }
            set {
                if ((this.allowEditField.Equals(value) != true)) {
                    this.allowEditField = value;
                    this.RaisePropertyChanged("AllowEdit");
                }
            }
        }
        
        /// <summary>
        /// IsRequired makes deserialization throw a SerializationException when this element is
        /// absent, unlike AllowEdit and DueDays.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool DownloadBrainmark {
            get {
                return this.downloadBrainmarkField;
            }
            set {
                if ((this.downloadBrainmarkField.Equals(value) != true)) {
                    this.downloadBrainmarkField = value;
                    this.RaisePropertyChanged("DownloadBrainmark");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool DownloadOriginal {
            get {
                return this.downloadOriginalField;
            }
            set {
                if ((this.downloadOriginalField.Equals(value) != true)) {
                    this.downloadOriginalField = value;
                    this.RaisePropertyChanged("DownloadOriginal");
                }
            }
        }
        
        /// <summary>
        /// Nullable.Equals treats two nulls as equal, so setting null over null raises nothing,
        /// while null to 5 or 5 to null raises DueDays.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DueDays {
            get {
                return this.dueDaysField;
            }
            set {
                if ((this.dueDaysField.Equals(value) != true)) {
                    this.dueDaysField = value;
                    this.RaisePropertyChanged("DueDays");
                }
            }
        }
        
        /// <summary>
        /// Required and non-nullable with no range check here, so 0 or a negative count is stored
        /// and sent as given; if never set it still goes out as 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ExpireDays {
            get {
                return this.expireDaysField;
            }
            set {
                if ((this.expireDaysField.Equals(value) != true)) {
                    this.expireDaysField = value;
                    this.RaisePropertyChanged("ExpireDays");
                }
            }
        }
        
        /// <summary>
        /// The comparison uses the enum's own Equals, so assigning the current member again does
        /// not raise LinkType.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SendLinkType LinkType {
            get {
                return this.linkTypeField;
            }
            set {
                if ((this.linkTypeField.Equals(value) != true)) {
                    this.linkTypeField = value;
                    this.RaisePropertyChanged("LinkType");
                }
            }
        }
        
        /// <summary>
        /// Raised only by setters whose new value differs from the stored one, never when an
        /// identical value is assigned again.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected so that the setters in SendParameters and CreateMailParameters can raise the
        /// same event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first keeps a handler that is removed on another
            // thread between the null check and the call from causing a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Adds To and CC recipients, subject, comment and an optional email language to the shared
    /// send options; base members are serialized before these.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SendParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendParameters : SydaRel.EvdavexServices.SendOptions {
        
        private string[] cCEmailsField;
        
        private string commentField;
        
        private System.Nullable<int> emailLanguageIDField;
        
        private string subjectField;
        
        private string[] tOEmailsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] CCEmails {
            get {
                return this.cCEmailsField;
            }
            set {
                // Arrays are compared by reference, so assigning a new array with the same
                // contents still raises CCEmails, while editing elements of the current array in
                // place raises nothing.
                if ((object.ReferenceEquals(this.cCEmailsField, value) != true)) {
                    this.cCEmailsField = value;
                    this.RaisePropertyChanged("CCEmails");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                // Strings are compared by reference too, so a different string instance with the
                // same text still counts as a change and raises Comment.
                if ((object.ReferenceEquals(this.commentField, value) != true)) {
                    this.commentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        /// <summary>
        /// The one optional member of this type: left null, it is omitted from neither required
        /// checks nor the message contract, and deserialization accepts its absence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EmailLanguageID {
            get {
                return this.emailLanguageIDField;
            }
            set {
                if ((this.emailLanguageIDField.Equals(value) != true)) {
                    this.emailLanguageIDField = value;
                    this.RaisePropertyChanged("EmailLanguageID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                if ((object.ReferenceEquals(this.subjectField, value) != true)) {
                    this.subjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] TOEmails {
            get {
                return this.tOEmailsField;
            }
            set {
                // A null array is stored and sent as is; nothing here checks for empty or null
                // recipient lists.
                if ((object.ReferenceEquals(this.tOEmailsField, value) != true)) {
                    this.tOEmailsField = value;
                    this.RaisePropertyChanged("TOEmails");
                }
            }
        }
    }
    
    /// <summary>
    /// Repeats the recipient, subject and comment members of SendParameters instead of sharing
    /// them, drops EmailLanguageID, and adds attached item IDs and a data room ID.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CreateMailParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CreateMailParameters : SydaRel.EvdavexServices.SendOptions {
        
        private string[] cCEmailsField;
        
        private string commentField;
        
        private string subjectField;
        
        private string[] tOEmailsField;
        
        /// <summary>
        /// Item IDs are kept as given; duplicates and ordering are not checked here.
        /// </summary>
        private int[] attachedItemsField;
        
        private int dataroomIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] CCEmails {
            get {
                return this.cCEmailsField;
            }
            set {
                if ((object.ReferenceEquals(this.cCEmailsField, value) != true)) {
                    this.cCEmailsField = value;
                    this.RaisePropertyChanged("CCEmails");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                if ((object.ReferenceEquals(this.commentField, value) != true)) {
                    this.commentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                if ((object.ReferenceEquals(this.subjectField, value) != true)) {
                    this.subjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string[] TOEmails {
            get {
                return this.tOEmailsField;
            }
            set {
                if ((object.ReferenceEquals(this.tOEmailsField, value) != true)) {
                    this.tOEmailsField = value;
                    this.RaisePropertyChanged("TOEmails");
                }
            }
        }
        
        /// <summary>
        /// Members without Order are written first in alphabetical order, then ordered ones by
        /// Order, with base members ahead of all of them. The full order is AllowEdit,
        /// DownloadBrainmark, DownloadOriginal, DueDays, ExpireDays, LinkType, then CCEmails,
        /// Comment, Subject, TOEmails, AttachedItems, DataroomID.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int[] AttachedItems {
            get {
                return this.attachedItemsField;
            }
            set {
                // Reference comparison as with the string arrays: replacing the array raises
                // AttachedItems, changing an element of it does not.
                if ((object.ReferenceEquals(this.attachedItemsField, value) != true)) {
                    this.attachedItemsField = value;
                    this.RaisePropertyChanged("AttachedItems");
                }
            }
        }
        
        /// <summary>
        /// Required and non-nullable, so an instance whose DataroomID was never set is still sent
        /// with the value 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int DataroomID {
            get {
                return this.dataroomIDField;
            }
            set {
                if ((this.dataroomIDField.Equals(value) != true)) {
                    this.dataroomIDField = value;
                    this.RaisePropertyChanged("DataroomID");
                }
            }
        }
    }
}
