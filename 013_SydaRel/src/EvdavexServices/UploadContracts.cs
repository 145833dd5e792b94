namespace SydaRel.EvdavexServices {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UploadParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.UploadItemParameters))]
    public partial class UploadParameters : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string fileNameField;
        
        private long lengthField;
        
        private System.Nullable<long> offsetField;
        
        private System.Nullable<int> quotaField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UploadItemParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    public partial class UploadItemParameters : SydaRel.EvdavexServices.UploadParameters {
        
        private bool addToWatchListField;
        
        private System.Nullable<bool> createNewVersionField;
        
        private string fileDescriptionField;
        
        private System.Nullable<int> folderIDField;
        
        private System.Nullable<int> itemIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool AddToWatchList {
            get {
                return this.addToWatchListField;
            }
            set {
                if ((this.addToWatchListField.Equals(value) != true)) {
                    this.addToWatchListField = value;
                    this.RaisePropertyChanged("AddToWatchList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> CreateNewVersion {
            get {
                return this.createNewVersionField;
            }
            set {
                if ((this.createNewVersionField.Equals(value) != true)) {
                    this.createNewVersionField = value;
                    this.RaisePropertyChanged("CreateNewVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FileDescription {
            get {
                return this.fileDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.fileDescriptionField, value) != true)) {
                    this.fileDescriptionField = value;
                    this.RaisePropertyChanged("FileDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> FolderID {
            get {
                return this.folderIDField;
            }
            set {
                if ((this.folderIDField.Equals(value) != true)) {
                    this.folderIDField = value;
                    this.RaisePropertyChanged("FolderID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ItemID {
            get {
                return this.itemIDField;
            }
            set {
                if ((this.itemIDField.Equals(value) != true)) {
                    this.itemIDField = value;
                    this.RaisePropertyChanged("ItemID");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UploadResult", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.UploadItemResult))]
    public partial class UploadResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long lengthField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UploadItemResult", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    public partial class UploadItemResult : SydaRel.EvdavexServices.UploadResult {
        
        private System.DateTime contentModifiedField;
        
        private System.Nullable<int> itemIDField;
        
        private System.Nullable<int> itemVersionField;
        
        private System.DateTime objectModifiedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ContentModified {
            get {
                return this.contentModifiedField;
            }
            set {
                if ((this.contentModifiedField.Equals(value) != true)) {
                    this.contentModifiedField = value;
                    this.RaisePropertyChanged("ContentModified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ItemID {
            get {
                return this.itemIDField;
            }
            set {
                if ((this.itemIDField.Equals(value) != true)) {
                    this.itemIDField = value;
                    this.RaisePropertyChanged("ItemID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ItemVersion {
            get {
                return this.itemVersionField;
            }
            set {
                if ((this.itemVersionField.Equals(value) != true)) {
                    this.itemVersionField = value;
                    this.RaisePropertyChanged("ItemVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ObjectModified {
            get {
                return this.objectModifiedField;
            }
            set {
                if ((this.objectModifiedField.Equals(value) != true)) {
                    this.objectModifiedField = value;
                    this.RaisePropertyChanged("ObjectModified");
                }
            }
        }
    }
}
