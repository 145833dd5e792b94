namespace SydaRel.EvdavexServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserRegionalSettings", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class UserRegionalSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string dateFormatField;
        
        private int languageIDField;
        
        private string timeFormatField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.dateFormatField, value) != true)) {
                    this.dateFormatField = value;
                    this.RaisePropertyChanged("DateFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int LanguageID {
            get {
                return this.languageIDField;
            }
            set {
                if ((this.languageIDField.Equals(value) != true)) {
                    this.languageIDField = value;
                    this.RaisePropertyChanged("LanguageID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string TimeFormat {
            get {
                return this.timeFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.timeFormatField, value) != true)) {
                    this.timeFormatField = value;
                    this.RaisePropertyChanged("TimeFormat");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserRegionalSettings() {
        }
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Voter", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class Voter : User {
        
        private string commentField;
        
        private VoterStatus statusField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public VoterStatus Status {
            get {
                return this.statusField;
            }
            set {
                if ((this.statusField.Equals(value) != true)) {
                    this.statusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Voter() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Contributor", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class Contributor : User {
        
        private string commentField;
        
        private ContributorStatus contributorStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ContributorStatus ContributorStatus {
            get {
                return this.contributorStatusField;
            }
            set {
                if ((this.contributorStatusField.Equals(value) != true)) {
                    this.contributorStatusField = value;
                    this.RaisePropertyChanged("ContributorStatus");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Contributor() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Participant", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class Participant : User {
        
        private string commentField;
        
        private ParticipantStatus statusField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ParticipantStatus Status {
            get {
                return this.statusField;
            }
            set {
                if ((this.statusField.Equals(value) != true)) {
                    this.statusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Participant() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceDataroomUser", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class ServiceDataroomUser : User {
        
        private int dataroomIDField;
        
        private DataroomStatus dataroomStatusField;
        
        private System.Nullable<System.DateTime> lastDRAccessField;
        
        private long maxTotalFileSizeMBField;
        
        private double totalFileSizeMBField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DataroomStatus DataroomStatus {
            get {
                return this.dataroomStatusField;
            }
            set {
                if ((this.dataroomStatusField.Equals(value) != true)) {
                    this.dataroomStatusField = value;
                    this.RaisePropertyChanged("DataroomStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> LastDRAccess {
            get {
                return this.lastDRAccessField;
            }
            set {
                if ((this.lastDRAccessField.Equals(value) != true)) {
                    this.lastDRAccessField = value;
                    this.RaisePropertyChanged("LastDRAccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MaxTotalFileSizeMB {
            get {
                return this.maxTotalFileSizeMBField;
            }
            set {
                if ((this.maxTotalFileSizeMBField.Equals(value) != true)) {
                    this.maxTotalFileSizeMBField = value;
                    this.RaisePropertyChanged("MaxTotalFileSizeMB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalFileSizeMB {
            get {
                return this.totalFileSizeMBField;
            }
            set {
                if ((this.totalFileSizeMBField.Equals(value) != true)) {
                    this.totalFileSizeMBField = value;
                    this.RaisePropertyChanged("TotalFileSizeMB");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServiceDataroomUser() {
        }
    }
}
