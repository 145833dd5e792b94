#pragma warning disable 1591

namespace SydaRel.EvdavexServices { 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchCriteria", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchFulltextCriteria))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchVersionCriteria))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchLocationCriteria))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchObjectTypeCriteria))]
    public class SearchCriteria : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SearchCriteria() {
        }
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchLocationCriteria", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class SearchLocationCriteria : SearchCriteria {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SearchLocationCriteria() {
        }
        private SearchLocationType objectTypeField;
        
        private System.Nullable<int> objectIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ObjectID {
            get {
                return this.objectIDField;
            }
            set {
                if ((this.objectIDField.Equals(value) != true)) {
                    this.objectIDField = value;
                    this.RaisePropertyChanged("ObjectID");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SearchLocationType ObjectType {
            get {
                return this.objectTypeField;
            }
            set {
                if ((this.objectTypeField.Equals(value) != true)) {
                    this.objectTypeField = value;
                    this.RaisePropertyChanged("ObjectType");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchObjectTypeCriteria", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class SearchObjectTypeCriteria : SearchCriteria {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SearchObjectTypeCriteria() {
        }
        private ItemType[] itemTypesField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ItemType[] ItemTypes {
            get {
                return this.itemTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.itemTypesField, value) != true)) {
                    this.itemTypesField = value;
                    this.RaisePropertyChanged("ItemTypes");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchVersionCriteria", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class SearchVersionCriteria : SearchCriteria {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SearchVersionCriteria() {
        }
        private bool currentVersionOnlyField;
        
        private int specificVersionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CurrentVersionOnly {
            get {
                return this.currentVersionOnlyField;
            }
            set {
                if ((this.currentVersionOnlyField.Equals(value) != true)) {
                    this.currentVersionOnlyField = value;
                    this.RaisePropertyChanged("CurrentVersionOnly");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SpecificVersion {
            get {
                return this.specificVersionField;
            }
            set {
                if ((this.specificVersionField.Equals(value) != true)) {
                    this.specificVersionField = value;
                    this.RaisePropertyChanged("SpecificVersion");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchFulltextCriteria", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class SearchFulltextCriteria : SearchCriteria {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SearchFulltextCriteria() {
        }
        private string searchStringField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SearchString {
            get {
                return this.searchStringField;
            }
            set {
                if ((object.ReferenceEquals(this.searchStringField, value) != true)) {
                    this.searchStringField = value;
                    this.RaisePropertyChanged("SearchString");
                }
            }
        }
    }
}

#pragma warning restore 1591
