namespace SydaRel.EvdavexServices
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DownloadResult", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    [KnownTypeAttribute(typeof(DownloadItemResult))]
    public class DownloadResult : object, IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private ExtensionDataObject extensionDataField;
        
        private string fileNameField;
        
        private byte[] fingerprintField;
        
        private long lengthField;
        
        private System.Nullable<long> offsetField;
        
        private System.Nullable<int> quotaField;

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
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.fileNameField, value) != true)) {
                    this.fileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public byte[] Fingerprint {
            get {
                return this.fingerprintField;
            }
            set {
                if ((object.ReferenceEquals(this.fingerprintField, value) != true)) {
                    this.fingerprintField = value;
                    this.RaisePropertyChanged("Fingerprint");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public long Length {
            get {
                return this.lengthField;
            }
            set {
                if ((this.lengthField.Equals(value) != true)) {
                    this.lengthField = value;
                    this.RaisePropertyChanged("Length");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public System.Nullable<long> Offset {
            get {
                return this.offsetField;
            }
            set {
                if ((this.offsetField.Equals(value) != true)) {
                    this.offsetField = value;
                    this.RaisePropertyChanged("Offset");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> Quota {
            get {
                return this.quotaField;
            }
            set {
                if ((this.quotaField.Equals(value) != true)) {
                    this.quotaField = value;
                    this.RaisePropertyChanged("Quota");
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
