namespace SydaRel.EvdavexServices {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IContentService")]
    public interface IContentService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadItem", ReplyAction="http://tempuri.org/IContentService/DownloadItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/DownloadItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadItemResponse DownloadItem(DownloadItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadItem", ReplyAction="http://tempuri.org/IContentService/DownloadItemResponse")]
        System.Threading.Tasks.Task<DownloadItemResponse> DownloadItemAsync(DownloadItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/UploadItem", ReplyAction="http://tempuri.org/IContentService/UploadItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/UploadItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        UploadItemResponse UploadItem(UploadItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/UploadItem", ReplyAction="http://tempuri.org/IContentService/UploadItemResponse")]
        System.Threading.Tasks.Task<UploadItemResponse> UploadItemAsync(UploadItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetUploadStatus", ReplyAction="http://tempuri.org/IContentService/GetUploadStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/GetUploadStatusEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        UploadInfoResponse GetUploadStatus(UploadInfoRequest oRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetUploadStatus", ReplyAction="http://tempuri.org/IContentService/GetUploadStatusResponse")]
        System.Threading.Tasks.Task<UploadInfoResponse> GetUploadStatusAsync(UploadInfoRequest oRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadCustomerFile", ReplyAction="http://tempuri.org/IContentService/DownloadCustomerFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/DownloadCustomerFileEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadCustomerFileResponse DownloadCustomerFile(DownloadCustomerFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadCustomerFile", ReplyAction="http://tempuri.org/IContentService/DownloadCustomerFileResponse")]
        System.Threading.Tasks.Task<DownloadCustomerFileResponse> DownloadCustomerFileAsync(DownloadCustomerFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadDataroomLogo", ReplyAction="http://tempuri.org/IContentService/DownloadDataroomLogoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/DownloadDataroomLogoEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadDataroomLogoResponse DownloadDataroomLogo(DownloadDataroomLogoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadDataroomLogo", ReplyAction="http://tempuri.org/IContentService/DownloadDataroomLogoResponse")]
        System.Threading.Tasks.Task<DownloadDataroomLogoResponse> DownloadDataroomLogoAsync(DownloadDataroomLogoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadDataroomLoginImage", ReplyAction="http://tempuri.org/IContentService/DownloadDataroomLoginImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/DownloadDataroomLoginImageEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadDataroomLoginImageResponse DownloadDataroomLoginImage(DownloadDataroomLoginImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/DownloadDataroomLoginImage", ReplyAction="http://tempuri.org/IContentService/DownloadDataroomLoginImageResponse")]
        System.Threading.Tasks.Task<DownloadDataroomLoginImageResponse> DownloadDataroomLoginImageAsync(DownloadDataroomLoginImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypes", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/GetDownloadTypesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadType[] GetDownloadTypes(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypes", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesResponse")]
        System.Threading.Tasks.Task<DownloadType[]> GetDownloadTypesAsync(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypesWithRMS", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesWithRMSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/GetDownloadTypesWithRMSEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadType[] GetDownloadTypesWithRMS(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypesWithRMS", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesWithRMSResponse")]
        System.Threading.Tasks.Task<DownloadType[]> GetDownloadTypesWithRMSAsync(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypesByVersion", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesByVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/GetDownloadTypesByVersionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadType[] GetDownloadTypesByVersion(int iItemID, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypesByVersion", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesByVersionResponse")]
        System.Threading.Tasks.Task<DownloadType[]> GetDownloadTypesByVersionAsync(int iItemID, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetMultipleDownloadTypesByVersion", ReplyAction="http://tempuri.org/IContentService/GetMultipleDownloadTypesByVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/GetMultipleDownloadTypesByVersionEvdavexFaultF" +
            "ault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        GetMultipleDownloadTypesByVersionResponse GetMultipleDownloadTypesByVersion(GetMultipleDownloadTypesByVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetMultipleDownloadTypesByVersion", ReplyAction="http://tempuri.org/IContentService/GetMultipleDownloadTypesByVersionResponse")]
        System.Threading.Tasks.Task<GetMultipleDownloadTypesByVersionResponse> GetMultipleDownloadTypesByVersionAsync(GetMultipleDownloadTypesByVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypesByVersionWithRMS", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesByVersionWithRMSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/GetDownloadTypesByVersionWithRMSEvdavexFaultF" +
            "ault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DownloadType[] GetDownloadTypesByVersionWithRMS(int iItemID, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/GetDownloadTypesByVersionWithRMS", ReplyAction="http://tempuri.org/IContentService/GetDownloadTypesByVersionWithRMSResponse")]
        System.Threading.Tasks.Task<DownloadType[]> GetDownloadTypesByVersionWithRMSAsync(int iItemID, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/Convert", ReplyAction="http://tempuri.org/IContentService/ConvertResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EvdavexFault), Action="http://tempuri.org/IContentService/ConvertEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        ConvertResponse Convert(ConvertRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IContentService/Convert", ReplyAction="http://tempuri.org/IContentService/ConvertResponse")]
        System.Threading.Tasks.Task<ConvertResponse> ConvertAsync(ConvertRequest request);
    }
}
