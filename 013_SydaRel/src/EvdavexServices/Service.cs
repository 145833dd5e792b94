namespace SydaRel.EvdavexServices {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeyValuePairOfstringstringCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class KeyValuePairOfstringstringCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Collections.Generic.KeyValuePair<string, string>[] dataSourceField;
        
        private bool isPagedField;
        
        private int MaximumRowCountField;

        private int StartRowIndexField;

        private int TotalRowCountField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.KeyValuePair<string, string>[] DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.dataSourceField, value) != true)) {
                    this.dataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsPaged {
            get {
                return this.isPagedField;
            }
            set {
                if ((this.isPagedField.Equals(value) != true)) {
                    this.isPagedField = value;
                    this.RaisePropertyChanged("IsPaged");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MaximumRowCount {
            get {
                return this.MaximumRowCountField;
            }
            set {
                if ((this.MaximumRowCountField.Equals(value) != true)) {
                    this.MaximumRowCountField = value;
                    this.RaisePropertyChanged("MaximumRowCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int StartRowIndex {
            get {
                return this.StartRowIndexField;
            }
            set {
                if ((this.StartRowIndexField.Equals(value) != true)) {
                    this.StartRowIndexField = value;
                    this.RaisePropertyChanged("StartRowIndex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TotalRowCount {
            get {
                return this.TotalRowCountField;
            }
            set {
                if ((this.TotalRowCountField.Equals(value) != true)) {
                    this.TotalRowCountField = value;
                    this.RaisePropertyChanged("TotalRowCount");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QandA_ReplyCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class QandA_ReplyCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private QandA_Reply[] dataSourceField;
        
        private bool isPagedField;
        
        private int MaximumRowCountField;

        private int StartRowIndexField;

        private int TotalRowCountField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QandA_Reply[] DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.dataSourceField, value) != true)) {
                    this.dataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsPaged {
            get {
                return this.isPagedField;
            }
            set {
                if ((this.isPagedField.Equals(value) != true)) {
                    this.isPagedField = value;
                    this.RaisePropertyChanged("IsPaged");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MaximumRowCount {
            get {
                return this.MaximumRowCountField;
            }
            set {
                if ((this.MaximumRowCountField.Equals(value) != true)) {
                    this.MaximumRowCountField = value;
                    this.RaisePropertyChanged("MaximumRowCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int StartRowIndex {
            get {
                return this.StartRowIndexField;
            }
            set {
                if ((this.StartRowIndexField.Equals(value) != true)) {
                    this.StartRowIndexField = value;
                    this.RaisePropertyChanged("StartRowIndex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TotalRowCount {
            get {
                return this.TotalRowCountField;
            }
            set {
                if ((this.TotalRowCountField.Equals(value) != true)) {
                    this.TotalRowCountField = value;
                    this.RaisePropertyChanged("TotalRowCount");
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
