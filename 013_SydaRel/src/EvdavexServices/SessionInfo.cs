/*
 * Carries the session details that the service sends through DataContractSerializer, including
 * version strings, login flags, the session key, the user id and an array of SessionToken. Each
 * setter stores a new value only when it differs from the current one, then raises PropertyChanged
 * with the property's name. The serializer rejects incoming data that lacks a member marked
 * IsRequired. Members without that mark may be absent and keep their default. ExtensionData holds
 * any elements the contract does not name, so they survive a read and write back.
 */
namespace SydaRel.EvdavexServices {
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SessionInfo", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SessionInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// The serializer fills this with received members that this contract lacks and emits them
        /// again on write. Dropping it loses them.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string aPIVersionField;

        private string bDRSVersionField;

        private bool isCertificateLoginField;

        private string keyField;

        private global::System.Nullable<int> sessionTimeoutMinutesField;

        private global::System.Nullable<int> tokenItemIDField;

        private SessionToken[] tokensField;

        private bool userDisabledField;

        private int userIDField;

        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string APIVersion {
            get {
                return this.aPIVersionField;
            }
            set {
                // String setters compare references, not text. Assigning an equal but distinct
                // string instance still counts as a change, so it stores the value and raises the
                // event.
                if ((object.ReferenceEquals(this.aPIVersionField, value) != true)) {
                    this.aPIVersionField = value;
                    this.RaisePropertyChanged("APIVersion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string BDRSVersion {
            get {
                return this.bDRSVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.bDRSVersionField, value) != true)) {
                    this.bDRSVersionField = value;
                    this.RaisePropertyChanged("BDRSVersion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsCertificateLogin {
            get {
                return this.isCertificateLoginField;
            }
            set {
                // Value-type setters use Equals. Assigning true when the field is already true
                // stores nothing and raises no event.
                if ((this.isCertificateLoginField.Equals(value) != true)) {
                    this.isCertificateLoginField = value;
                    this.RaisePropertyChanged("IsCertificateLogin");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                if ((object.ReferenceEquals(this.keyField, value) != true)) {
                    this.keyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }
        
        /// <summary>
        /// This member is optional. If the element is absent, the value stays null, which differs
        /// from an explicit zero minutes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> SessionTimeoutMinutes {
            get {
                return this.sessionTimeoutMinutesField;
            }
            set {
                // Nullable Equals treats two nulls as equal, and null as different from 0. Setting
                // null to 0 raises the event, while setting null to null does not.
                if ((this.sessionTimeoutMinutesField.Equals(value) != true)) {
                    this.sessionTimeoutMinutesField = value;
                    this.RaisePropertyChanged("SessionTimeoutMinutes");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TokenItemID {
            get {
                return this.tokenItemIDField;
            }
            set {
                if ((this.tokenItemIDField.Equals(value) != true)) {
                    this.tokenItemIDField = value;
                    this.RaisePropertyChanged("TokenItemID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SessionToken[] Tokens {
            get {
                return this.tokensField;
            }
            set {
                // Only assigning a different array instance counts as a change. Replacing elements
                // inside the current array raises no event.
                if ((object.ReferenceEquals(this.tokensField, value) != true)) {
                    this.tokensField = value;
                    this.RaisePropertyChanged("Tokens");
                }
            }
        }
        
        /// <summary>
        /// This member is optional and not nullable, so an absent element leaves it false, the same
        /// as an explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserDisabled {
            get {
                return this.userDisabledField;
            }
            set {
                if ((this.userDisabledField.Equals(value) != true)) {
                    this.userDisabledField = value;
                    this.RaisePropertyChanged("UserDisabled");
                }
            }
        }
        
        /// <summary>
        /// The member is required on a plain int. Missing input makes deserialization fail instead
        /// of silently yielding 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                if ((this.userIDField.Equals(value) != true)) {
                    this.userIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied before the check so an unsubscribe between the check and the
            // call cannot invoke null.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
