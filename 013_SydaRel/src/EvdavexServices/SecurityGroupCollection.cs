namespace SydaRel.EvdavexServices
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityGroupCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SecurityGroupCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object source, object value)
        {
            return System.Delegate.Remove((System.Delegate)source, (System.Delegate)value);
        }

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private SecurityGroup[] dataSourceField;
        private bool isPagedField;
        private int maximumRowCountField;
        private int startRowIndexField;
        private int totalRowCountField;
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroupCollection()
        {
        }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup[] DataSource
        {
            get
            {
                return this.dataSourceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.dataSourceField, value) != true))
                {
                    this.dataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsPaged
        {
            get
            {
                return this.isPagedField;
            }
            set
            {
                if ((this.isPagedField.Equals(value) != true))
                {
                    this.isPagedField = value;
                    this.RaisePropertyChanged("IsPaged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MaximumRowCount
        {
            get
            {
                return this.maximumRowCountField;
            }
            set
            {
                if ((this.maximumRowCountField.Equals(value) != true))
                {
                    this.maximumRowCountField = value;
                    this.RaisePropertyChanged("MaximumRowCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int StartRowIndex
        {
            get
            {
                return this.startRowIndexField;
            }
            set
            {
                if ((this.startRowIndexField.Equals(value) != true))
                {
                    this.startRowIndexField = value;
                    this.RaisePropertyChanged("StartRowIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TotalRowCount
        {
            get
            {
                return this.totalRowCountField;
            }
            set
            {
                if ((this.totalRowCountField.Equals(value) != true))
                {
                    this.totalRowCountField = value;
                    this.RaisePropertyChanged("TotalRowCount");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            add
            {
                System.ComponentModel.PropertyChangedEventHandler current;
                System.ComponentModel.PropertyChangedEventHandler original;
                System.ComponentModel.PropertyChangedEventHandler updated;
                current = this.propertyChangedField;
                do
                {
                    original = current;
                    updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, updated, original);
                }
                while (((object)current != (object)original));
            }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            remove
            {
                System.ComponentModel.PropertyChangedEventHandler current;
                System.ComponentModel.PropertyChangedEventHandler original;
                System.ComponentModel.PropertyChangedEventHandler updated;
                current = this.propertyChangedField;
                do
                {
                    original = current;
                    updated = ((System.ComponentModel.PropertyChangedEventHandler)(RemoveDelegate(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, updated, original);
                }
                while (((object)current != (object)original));
            }

        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler;
            handler = this.propertyChangedField;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
