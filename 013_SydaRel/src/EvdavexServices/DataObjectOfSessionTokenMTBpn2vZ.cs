namespace SydaRel.EvdavexServices {
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DataObjectOfSessionTokenMTBpn2vZ", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Utilities")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.SessionToken))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DataObjectOfSessionTokenMTBpn2vZ : SydaRel.EvdavexServices.DataObject {
    }
}
