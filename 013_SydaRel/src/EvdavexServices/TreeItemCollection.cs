#pragma warning disable 1591

namespace SydaRel.EvdavexServices {
    using System.Runtime.CompilerServices;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TreeItemCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMod" +
        "el")]
    public class TreeItemCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private TreeItem[] DataSourceField;
        
        private bool IsPagedField;
        
        private int MaximumRowCountField;
        
        private int StartRowIndexField;
        
        private int TotalRowCountField;
        
        private System.Collections.Generic.IDictionary<int, TreeItem> IndexField;
        
        private TreeItem RootField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TreeItem[] DataSource {
            get {
                return this.DataSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.DataSourceField, value) != true)) {
                    this.DataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsPaged {
            get {
                return this.IsPagedField;
            }
            set {
                if ((this.IsPagedField.Equals(value) != true)) {
                    this.IsPagedField = value;
                    this.RaisePropertyChanged("IsPaged");
                }
            }
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public TreeItem Root {
            get {
                return this.RootField;
            }
            private set {
                this.RootField = value;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Collections.ObjectModel.ReadOnlyCollection<TreeItem> GetChildren(int parentId) {
            TreeItem parent = this.IndexField[parentId];
            return this.GetChildren(parent);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Collections.ObjectModel.ReadOnlyCollection<TreeItem> GetChildren(TreeItem parent) {
            return parent.Children;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add(TreeItem item) {
            this.IndexField[item.ID] = item;
            TreeItem parent = this.Get(item.ParentID);
            if ((parent != null)) {
                this.IndexField[item.ParentID].AddChild(item);
            }
            else {
                this.SetRoot(item);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Build() {
            if ((this.DataSource != null)) {
                TreeItem[] treeList = this.DataSource;
                for (int i = 0; (i < treeList.Length); i = (i + 1)) {
                    TreeItem item = treeList[i];
                    this.Add(item);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TreeItem Get(int id) {
            if (this.IndexField.ContainsKey(id)) {
                return this.IndexField[id];
            }
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRoot(TreeItem root) {
            this.Root = root;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearIndex() {
            this.IndexField = new System.Collections.Generic.Dictionary<int, TreeItem>();
        }
        
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnDeserialize(System.Runtime.Serialization.StreamingContext ctx) {
            this.IndexField = new System.Collections.Generic.Dictionary<int, TreeItem>();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TreeItemCollection() {
            this.IndexField = new System.Collections.Generic.Dictionary<int, TreeItem>();
        }
    }
}

#pragma warning restore 1591
