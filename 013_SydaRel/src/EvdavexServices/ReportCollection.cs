using System.Runtime.CompilerServices;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SydaRel.EvdavexServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataM"+
        "odel")]
    public class ReportCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.extensionDataField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.extensionDataField = value;
            }
        }

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private Report[] DataSourceField;

        private bool IsPagedField;

        private int MaximumRowCountField;

        private int StartRowIndexField;

        private int TotalRowCountField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Report[] DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DataSourceField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((object.ReferenceEquals(this.DataSourceField, value) != true))
                {
                    this.DataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsPaged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsPagedField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.IsPagedField.Equals(value) != true))
                {
                    this.IsPagedField = value;
                    this.RaisePropertyChanged("IsPaged");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MaximumRowCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.MaximumRowCountField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.MaximumRowCountField.Equals(value) != true))
                {
                    this.MaximumRowCountField = value;
                    this.RaisePropertyChanged("MaximumRowCount");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int StartRowIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.StartRowIndexField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.StartRowIndexField.Equals(value) != true))
                {
                    this.StartRowIndexField = value;
                    this.RaisePropertyChanged("StartRowIndex");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TotalRowCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TotalRowCountField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.TotalRowCountField.Equals(value) != true))
                {
                    this.TotalRowCountField = value;
                    this.RaisePropertyChanged("TotalRowCount");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
