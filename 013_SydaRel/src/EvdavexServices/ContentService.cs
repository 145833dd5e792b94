namespace SydaRel.EvdavexServices
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadDataroomLoginImageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadDataroomLoginImageResponse
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public DownloadResult DownloadResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream ContentStream;
        
        public DownloadDataroomLoginImageResponse()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMultipleDownloadTypesByVersionRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMultipleDownloadTypesByVersionRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GetMultipleDownloadTypesByVersionParameters Parameters;
        
        public GetMultipleDownloadTypesByVersionRequest()
        {
        }
        
        public GetMultipleDownloadTypesByVersionRequest(GetMultipleDownloadTypesByVersionParameters Parameters)
        {
            this.Parameters = Parameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMultipleDownloadTypesByVersionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetMultipleDownloadTypesByVersionResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public GetMultipleDownloadTypesByVersionResult Result;
        
        public GetMultipleDownloadTypesByVersionResponse()
        {
        }
        
        public GetMultipleDownloadTypesByVersionResponse(GetMultipleDownloadTypesByVersionResult Result)
        {
            this.Result = Result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ContentServiceClient : System.ServiceModel.ClientBase<IContentService>, IContentService
    {
        public ContentServiceClient()
        {
        }
        
        public ContentServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ContentServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ContentServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ContentServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaRel.EvdavexServices.DownloadItemResponse SydaRel.EvdavexServices.IContentService.DownloadItem(SydaRel.EvdavexServices.DownloadItemRequest request)
        {
            return base.Channel.DownloadItem(request);
        }
        
        public SydaRel.EvdavexServices.DownloadItemResult DownloadItem(SydaRel.EvdavexServices.DownloadItemParameters Parameters, out System.IO.Stream ContentStream)
        {
            SydaRel.EvdavexServices.DownloadItemRequest inValue = new SydaRel.EvdavexServices.DownloadItemRequest();
            inValue.Parameters = Parameters;
            SydaRel.EvdavexServices.DownloadItemResponse retVal = ((SydaRel.EvdavexServices.IContentService)(this)).DownloadItem(inValue);
            ContentStream = retVal.ContentStream;
            return retVal.ItemResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadItemResponse> SydaRel.EvdavexServices.IContentService.DownloadItemAsync(SydaRel.EvdavexServices.DownloadItemRequest request)
        {
            return base.Channel.DownloadItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadItemResponse> DownloadItemAsync(SydaRel.EvdavexServices.DownloadItemParameters Parameters)
        {
            SydaRel.EvdavexServices.DownloadItemRequest inValue = new SydaRel.EvdavexServices.DownloadItemRequest();
            inValue.Parameters = Parameters;
            return ((SydaRel.EvdavexServices.IContentService)(this)).DownloadItemAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaRel.EvdavexServices.UploadItemResponse SydaRel.EvdavexServices.IContentService.UploadItem(SydaRel.EvdavexServices.UploadItemRequest request)
        {
            return base.Channel.UploadItem(request);
        }
        
        public SydaRel.EvdavexServices.UploadItemResult UploadItem(SydaRel.EvdavexServices.UploadItemParameters ItemParameters, System.IO.Stream ContentStream)
        {
            SydaRel.EvdavexServices.UploadItemRequest inValue = new SydaRel.EvdavexServices.UploadItemRequest();
            inValue.ItemParameters = ItemParameters;
            inValue.ContentStream = ContentStream;
            SydaRel.EvdavexServices.UploadItemResponse retVal = ((SydaRel.EvdavexServices.IContentService)(this)).UploadItem(inValue);
            return retVal.Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.UploadItemResponse> SydaRel.EvdavexServices.IContentService.UploadItemAsync(SydaRel.EvdavexServices.UploadItemRequest request)
        {
            return base.Channel.UploadItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.UploadItemResponse> UploadItemAsync(SydaRel.EvdavexServices.UploadItemParameters ItemParameters, System.IO.Stream ContentStream)
        {
            SydaRel.EvdavexServices.UploadItemRequest inValue = new SydaRel.EvdavexServices.UploadItemRequest();
            inValue.ItemParameters = ItemParameters;
            inValue.ContentStream = ContentStream;
            return ((SydaRel.EvdavexServices.IContentService)(this)).UploadItemAsync(inValue);
        }
        
        public SydaRel.EvdavexServices.UploadInfoResponse GetUploadStatus(SydaRel.EvdavexServices.UploadInfoRequest oRequest)
        {
            return base.Channel.GetUploadStatus(oRequest);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.UploadInfoResponse> GetUploadStatusAsync(SydaRel.EvdavexServices.UploadInfoRequest oRequest)
        {
            return base.Channel.GetUploadStatusAsync(oRequest);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaRel.EvdavexServices.DownloadCustomerFileResponse SydaRel.EvdavexServices.IContentService.DownloadCustomerFile(SydaRel.EvdavexServices.DownloadCustomerFileRequest request)
        {
            return base.Channel.DownloadCustomerFile(request);
        }
        
        public SydaRel.EvdavexServices.DownloadResult DownloadCustomerFile(SydaRel.EvdavexServices.DownloadCustomerFileParameters Parameters, out System.IO.Stream ContentStream)
        {
            SydaRel.EvdavexServices.DownloadCustomerFileRequest inValue = new SydaRel.EvdavexServices.DownloadCustomerFileRequest();
            inValue.Parameters = Parameters;
            SydaRel.EvdavexServices.DownloadCustomerFileResponse retVal = ((SydaRel.EvdavexServices.IContentService)(this)).DownloadCustomerFile(inValue);
            ContentStream = retVal.ContentStream;
            return retVal.DownloadResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadCustomerFileResponse> SydaRel.EvdavexServices.IContentService.DownloadCustomerFileAsync(SydaRel.EvdavexServices.DownloadCustomerFileRequest request)
        {
            return base.Channel.DownloadCustomerFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadCustomerFileResponse> DownloadCustomerFileAsync(SydaRel.EvdavexServices.DownloadCustomerFileParameters Parameters)
        {
            SydaRel.EvdavexServices.DownloadCustomerFileRequest inValue = new SydaRel.EvdavexServices.DownloadCustomerFileRequest();
            inValue.Parameters = Parameters;
            return ((SydaRel.EvdavexServices.IContentService)(this)).DownloadCustomerFileAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaRel.EvdavexServices.DownloadDataroomLogoResponse SydaRel.EvdavexServices.IContentService.DownloadDataroomLogo(SydaRel.EvdavexServices.DownloadDataroomLogoRequest request)
        {
            return base.Channel.DownloadDataroomLogo(request);
        }
        
        public SydaRel.EvdavexServices.DownloadResult DownloadDataroomLogo(SydaRel.EvdavexServices.DownloadDataroomImageParameters Parameters, out System.IO.Stream ContentStream)
        {
            SydaRel.EvdavexServices.DownloadDataroomLogoRequest inValue = new SydaRel.EvdavexServices.DownloadDataroomLogoRequest();
            inValue.Parameters = Parameters;
            SydaRel.EvdavexServices.DownloadDataroomLogoResponse retVal = ((SydaRel.EvdavexServices.IContentService)(this)).DownloadDataroomLogo(inValue);
            ContentStream = retVal.ContentStream;
            return retVal.DownloadResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadDataroomLogoResponse> SydaRel.EvdavexServices.IContentService.DownloadDataroomLogoAsync(SydaRel.EvdavexServices.DownloadDataroomLogoRequest request)
        {
            return base.Channel.DownloadDataroomLogoAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadDataroomLogoResponse> DownloadDataroomLogoAsync(SydaRel.EvdavexServices.DownloadDataroomImageParameters Parameters)
        {
            SydaRel.EvdavexServices.DownloadDataroomLogoRequest inValue = new SydaRel.EvdavexServices.DownloadDataroomLogoRequest();
            inValue.Parameters = Parameters;
            return ((SydaRel.EvdavexServices.IContentService)(this)).DownloadDataroomLogoAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaRel.EvdavexServices.DownloadDataroomLoginImageResponse SydaRel.EvdavexServices.IContentService.DownloadDataroomLoginImage(SydaRel.EvdavexServices.DownloadDataroomLoginImageRequest request)
        {
            return base.Channel.DownloadDataroomLoginImage(request);
        }
        
        public SydaRel.EvdavexServices.DownloadResult DownloadDataroomLoginImage(SydaRel.EvdavexServices.DownloadDataroomImageParameters Parameters, out System.IO.Stream ContentStream)
        {
            SydaRel.EvdavexServices.DownloadDataroomLoginImageRequest inValue = new SydaRel.EvdavexServices.DownloadDataroomLoginImageRequest();
            inValue.Parameters = Parameters;
            SydaRel.EvdavexServices.DownloadDataroomLoginImageResponse retVal = ((SydaRel.EvdavexServices.IContentService)(this)).DownloadDataroomLoginImage(inValue);
            ContentStream = retVal.ContentStream;
            return retVal.DownloadResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadDataroomLoginImageResponse> SydaRel.EvdavexServices.IContentService.DownloadDataroomLoginImageAsync(SydaRel.EvdavexServices.DownloadDataroomLoginImageRequest request)
        {
            return base.Channel.DownloadDataroomLoginImageAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadDataroomLoginImageResponse> DownloadDataroomLoginImageAsync(SydaRel.EvdavexServices.DownloadDataroomImageParameters Parameters)
        {
            SydaRel.EvdavexServices.DownloadDataroomLoginImageRequest inValue = new SydaRel.EvdavexServices.DownloadDataroomLoginImageRequest();
            inValue.Parameters = Parameters;
            return ((SydaRel.EvdavexServices.IContentService)(this)).DownloadDataroomLoginImageAsync(inValue);
        }

        public SydaRel.EvdavexServices.DownloadType[] GetDownloadTypes(int iItemID)
        {
            return base.Channel.GetDownloadTypes(iItemID);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadType[]> GetDownloadTypesAsync(int iItemID)
        {
            return base.Channel.GetDownloadTypesAsync(iItemID);
        }
        
        public SydaRel.EvdavexServices.DownloadType[] GetDownloadTypesWithRMS(int iItemID)
        {
            return base.Channel.GetDownloadTypesWithRMS(iItemID);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadType[]> GetDownloadTypesWithRMSAsync(int iItemID)
        {
            return base.Channel.GetDownloadTypesWithRMSAsync(iItemID);
        }
        
        public SydaRel.EvdavexServices.DownloadType[] GetDownloadTypesByVersion(int iItemID, System.Nullable<int> iVersion)
        {
            return base.Channel.GetDownloadTypesByVersion(iItemID, iVersion);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadType[]> GetDownloadTypesByVersionAsync(int iItemID, System.Nullable<int> iVersion)
        {
            return base.Channel.GetDownloadTypesByVersionAsync(iItemID, iVersion);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionResponse SydaRel.EvdavexServices.IContentService.GetMultipleDownloadTypesByVersion(SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionRequest request)
        {
            return base.Channel.GetMultipleDownloadTypesByVersion(request);
        }
        
        public SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionResult GetMultipleDownloadTypesByVersion(SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionParameters Parameters)
        {
            SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionRequest inValue = new SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionRequest();
            inValue.Parameters = Parameters;
            SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionResponse retVal = ((SydaRel.EvdavexServices.IContentService)(this)).GetMultipleDownloadTypesByVersion(inValue);
            return retVal.Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionResponse> SydaRel.EvdavexServices.IContentService.GetMultipleDownloadTypesByVersionAsync(SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionRequest request)
        {
            return base.Channel.GetMultipleDownloadTypesByVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionResponse> GetMultipleDownloadTypesByVersionAsync(SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionParameters Parameters)
        {
            SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionRequest inValue = new SydaRel.EvdavexServices.GetMultipleDownloadTypesByVersionRequest();
            inValue.Parameters = Parameters;
            return ((SydaRel.EvdavexServices.IContentService)(this)).GetMultipleDownloadTypesByVersionAsync(inValue);
        }
        
        public SydaRel.EvdavexServices.DownloadType[] GetDownloadTypesByVersionWithRMS(int iItemID, System.Nullable<int> iVersion)
        {
            return base.Channel.GetDownloadTypesByVersionWithRMS(iItemID, iVersion);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.DownloadType[]> GetDownloadTypesByVersionWithRMSAsync(int iItemID, System.Nullable<int> iVersion)
        {
            return base.Channel.GetDownloadTypesByVersionWithRMSAsync(iItemID, iVersion);
        }
        
        public SydaRel.EvdavexServices.ConvertResponse Convert(SydaRel.EvdavexServices.ConvertRequest request)
        {
            return base.Channel.Convert(request);
        }
        
        public System.Threading.Tasks.Task<SydaRel.EvdavexServices.ConvertResponse> ConvertAsync(SydaRel.EvdavexServices.ConvertRequest request)
        {
            return base.Channel.ConvertAsync(request);
        }
    }
}
