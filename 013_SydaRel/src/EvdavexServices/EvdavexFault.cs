namespace SydaRel.EvdavexServices
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
    public class EvdavexFault : object, IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private ExtensionDataObject extensionDataField;
        
        private EvdavexFaultCode codeField;
        
        private int codeValueField;
        
        private System.Nullable<int> dataroomIDField;
        
        private string descriptionField;
        
        private System.Nullable<int> drcIDField;
        
        private System.Nullable<int> resumeMinutesField;
        
        private System.Nullable<System.DateTime> resumeTimeField;
        
        private EvdavexFaultCode subCodeField;
        
        private int subCodeValueField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public EvdavexFaultCode Code {
            get {
                return this.codeField;
            }
            set {
                if ((this.codeField.Equals(value) != true)) {
                    this.codeField = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int CodeValue {
            get {
                return this.codeValueField;
            }
            set {
                if ((this.codeValueField.Equals(value) != true)) {
                    this.codeValueField = value;
                    this.RaisePropertyChanged("CodeValue");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> DataroomID {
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
        
        [DataMemberAttribute(IsRequired=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> DrcID {
            get {
                return this.drcIDField;
            }
            set {
                if ((this.drcIDField.Equals(value) != true)) {
                    this.drcIDField = value;
                    this.RaisePropertyChanged("DrcID");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ResumeMinutes {
            get {
                return this.resumeMinutesField;
            }
            set {
                if ((this.resumeMinutesField.Equals(value) != true)) {
                    this.resumeMinutesField = value;
                    this.RaisePropertyChanged("ResumeMinutes");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ResumeTime {
            get {
                return this.resumeTimeField;
            }
            set {
                if ((this.resumeTimeField.Equals(value) != true)) {
                    this.resumeTimeField = value;
                    this.RaisePropertyChanged("ResumeTime");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public EvdavexFaultCode SubCode {
            get {
                return this.subCodeField;
            }
            set {
                if ((this.subCodeField.Equals(value) != true)) {
                    this.subCodeField = value;
                    this.RaisePropertyChanged("SubCode");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int SubCodeValue {
            get {
                return this.subCodeValueField;
            }
            set {
                if ((this.subCodeValueField.Equals(value) != true)) {
                    this.subCodeValueField = value;
                    this.RaisePropertyChanged("SubCodeValue");
                }
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
