namespace SydaRel.EvdavexServices {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.ISearchService")]
    public interface ISearchService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISearchService/ExecuteAdHocSearch", ReplyAction="http://tempuri.org/ISearchService/ExecuteAdHocSearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISearchService/ExecuteAdHocSearchEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SearchResultCollection ExecuteAdHocSearch(SydaRel.EvdavexServices.SearchCriteria[] oSearchCriteria, int iStartRowIndex, int iMaxRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISearchService/ExecuteAdHocSearch", ReplyAction="http://tempuri.org/ISearchService/ExecuteAdHocSearchResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SearchResultCollection> ExecuteAdHocSearchAsync(SydaRel.EvdavexServices.SearchCriteria[] oSearchCriteria, int iStartRowIndex, int iMaxRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISearchService/ExecuteSavedSearch", ReplyAction="http://tempuri.org/ISearchService/ExecuteSavedSearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISearchService/ExecuteSavedSearchEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SearchResultCollection ExecuteSavedSearch(int iSearchDefinitionID, int iStartRowIndex, int iMaxRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISearchService/ExecuteSavedSearch", ReplyAction="http://tempuri.org/ISearchService/ExecuteSavedSearchResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SearchResultCollection> ExecuteSavedSearchAsync(int iSearchDefinitionID, int iStartRowIndex, int iMaxRowCount);
    }
}
