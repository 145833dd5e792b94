namespace SydaRel.EvdavexServices {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ServiceDataroomUserCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public partial class ServiceDataroomUserCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private ServiceDataroomUser[] dataSourceField;
        private bool isPagedField;
        private int maximumRowCountField;
        private int startRowIndexField;
        private int totalRowCountField;
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ServiceDataroomUserCollection()
        {
        }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.extensionDataField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ServiceDataroomUser[] DataSource {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.dataSourceField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((object.ReferenceEquals(this.dataSourceField, value) != true)) {
                    this.dataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public bool IsPaged {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.isPagedField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.isPagedField.Equals(value) != true)) {
                    this.isPagedField = value;
                    this.RaisePropertyChanged("IsPaged");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int MaximumRowCount {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.maximumRowCountField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.maximumRowCountField.Equals(value) != true)) {
                    this.maximumRowCountField = value;
                    this.RaisePropertyChanged("MaximumRowCount");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int StartRowIndex {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.startRowIndexField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.startRowIndexField.Equals(value) != true)) {
                    this.startRowIndexField = value;
                    this.RaisePropertyChanged("StartRowIndex");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int TotalRowCount {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.totalRowCountField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.totalRowCountField.Equals(value) != true)) {
                    this.totalRowCountField = value;
                    this.RaisePropertyChanged("TotalRowCount");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            add {
                System.ComponentModel.PropertyChangedEventHandler c, ci, co;
                ci = this.propertyChangedField;
                do {
                    c = ci;
                    co = ((System.ComponentModel.PropertyChangedEventHandler)(Delegate.Combine(c, value)));
                    ci = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, co, c);
                }
                while ((c != ci));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler c, ci, co;
                ci = this.propertyChangedField;
                do {
                    c = ci;
                    co = ((System.ComponentModel.PropertyChangedEventHandler)(Delegate.Remove(c, value)));
                    ci = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, co, c);
                }
                while ((c != ci));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler c = this.propertyChangedField;
            if ((c != null)) {
                c(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace SydaRel.EvdavexServices {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Audit", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [KnownTypeAttribute(typeof(OngoingAudit))]
    public partial class Audit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private System.Nullable<System.DateTime> auditEndField;
        private System.DateTime auditStartField;
        private int auditedSpaceIdField;
        private string auditedSpaceNameField;
        private int auditorIdField;
        private string auditorLoginField;
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        public Audit()
        {
        }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.extensionDataField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> AuditEnd {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditEndField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.auditEndField.Equals(value) != true)) {
                    this.auditEndField = value;
                    this.RaisePropertyChanged("AuditEnd");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public System.DateTime AuditStart {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditStartField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.auditStartField.Equals(value) != true)) {
                    this.auditStartField = value;
                    this.RaisePropertyChanged("AuditStart");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int AuditedSpaceId {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditedSpaceIdField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.auditedSpaceIdField.Equals(value) != true)) {
                    this.auditedSpaceIdField = value;
                    this.RaisePropertyChanged("AuditedSpaceId");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public string AuditedSpaceName {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditedSpaceNameField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((object.ReferenceEquals(this.auditedSpaceNameField, value) != true)) {
                    this.auditedSpaceNameField = value;
                    this.RaisePropertyChanged("AuditedSpaceName");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int AuditorId {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditorIdField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((this.auditorIdField.Equals(value) != true)) {
                    this.auditorIdField = value;
                    this.RaisePropertyChanged("AuditorId");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public string AuditorLogin {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditorLoginField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((object.ReferenceEquals(this.auditorLoginField, value) != true)) {
                    this.auditorLoginField = value;
                    this.RaisePropertyChanged("AuditorLogin");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            add {
                System.ComponentModel.PropertyChangedEventHandler call, check, final;
                check = this.propertyChangedField;
                do
                {
                    call = check;
                    final = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(call, value)));
                    check = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, final, call);
                }
                while ((call != check));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            remove {
                System.ComponentModel.PropertyChangedEventHandler call, check, final;
                check = this.propertyChangedField;
                do
                {
                    call = check;
                    final = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(call, value)));
                    check = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, final, call);
                }
                while ((call != check));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler caller;
            caller = this.propertyChangedField;
            if ((caller != null)) {
                caller.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace SydaRel.EvdavexServices {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="OngoingAudit", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public partial class OngoingAudit : SydaRel.EvdavexServices.Audit {
        private string auditTaskField;
        [DataMemberAttribute(IsRequired=true)]
        public string AuditTask {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            get {
                return this.auditTaskField;
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            set {
                if ((object.ReferenceEquals(this.auditTaskField, value) != true)) {
                    this.auditTaskField = value;
                    this.RaisePropertyChanged("AuditTask");
                }
            }
        }
    }
}
