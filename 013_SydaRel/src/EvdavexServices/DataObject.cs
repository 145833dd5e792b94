/*
 * Provides a serializable base contract that keeps any XML members it does not declare in
 * ExtensionData, so reading and rewriting an object does not drop them. Subclasses call
 * RaisePropertyChanged from their setters to notify PropertyChanged subscribers. The KnownType
 * attributes let the serializer accept DataObjectOfSessionTokenMTBpn2vZ or SessionToken wherever a
 * DataObject is declared.
 */
namespace SydaRel.EvdavexServices {
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DataObject", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Utilities")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.DataObjectOfSessionTokenMTBpn2vZ))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.SessionToken))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DataObject : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// The DataContractSerializer fills this on read with elements the contract does not name
        /// and writes them back out on write. Clearing it loses those elements on a round trip.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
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

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a subscriber that detaches between the
            // null check and the call cannot cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
