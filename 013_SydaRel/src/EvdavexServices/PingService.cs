namespace SydaRel.EvdavexServices {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IPingService")]
    public interface IPingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPingService/Ping", ReplyAction="http://tempuri.org/IPingService/PingResponse")]
        SydaRel.EvdavexServices.ServiceInfo Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPingService/Ping", ReplyAction="http://tempuri.org/IPingService/PingResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServiceInfo> PingAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPingService/GetSystemAnnouncements", ReplyAction="http://tempuri.org/IPingService/GetSystemAnnouncementsResponse")]
        SydaRel.EvdavexServices.ArticleCollection GetSystemAnnouncements(SydaRel.EvdavexServices.ItemFields eDetails, System.Nullable<int> languageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPingService/GetSystemAnnouncements", ReplyAction="http://tempuri.org/IPingService/GetSystemAnnouncementsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ArticleCollection> GetSystemAnnouncementsAsync(SydaRel.EvdavexServices.ItemFields eDetails, System.Nullable<int> languageId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IRMOptions", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum IRMOptions : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Adobe = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Microsoft = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Forced = 8,
    }
}
