namespace SydaRel.EvdavexServices
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadItemRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadItemRequest
    {

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public DownloadItemParameters Parameters;

        public DownloadItemRequest()
        {
        }

        public DownloadItemRequest(DownloadItemParameters Parameters)
        {
            this.Parameters = Parameters;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadItemResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadItemResponse
    {

        [MessageHeader(Namespace="http://tempuri.org/")]
        public DownloadItemResult ItemResult;

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Stream ContentStream;

        public DownloadItemResponse()
        {
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="UploadItemRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadItemRequest
    {

        [MessageHeader(Namespace="http://tempuri.org/")]
        public UploadItemParameters ItemParameters;

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Stream ContentStream;

        public UploadItemRequest()
        {
        }

        public UploadItemRequest(UploadItemParameters ItemParameters, Stream ContentStream)
        {
            this.ItemParameters = ItemParameters;
            this.ContentStream = ContentStream;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="UploadItemResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadItemResponse
    {

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public UploadItemResult Result;

        public UploadItemResponse()
        {
        }

        public UploadItemResponse(UploadItemResult Result)
        {
            this.Result = Result;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadCustomerFileRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadCustomerFileRequest
    {

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public DownloadCustomerFileParameters Parameters;

        public DownloadCustomerFileRequest()
        {
        }

        public DownloadCustomerFileRequest(DownloadCustomerFileParameters Parameters)
        {
            this.Parameters = Parameters;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadCustomerFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadCustomerFileResponse
    {

        [MessageHeader(Namespace="http://tempuri.org/")]
        public DownloadResult DownloadResult;

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Stream ContentStream;

        public DownloadCustomerFileResponse()
        {
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadDataroomLogoRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadDataroomLogoRequest
    {

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public DownloadDataroomImageParameters Parameters;

        public DownloadDataroomLogoRequest()
        {
        }

        public DownloadDataroomLogoRequest(DownloadDataroomImageParameters Parameters)
        {
            this.Parameters = Parameters;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadDataroomLogoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadDataroomLogoResponse
    {

        [MessageHeader(Namespace="http://tempuri.org/")]
        public DownloadResult DownloadResult;

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public Stream ContentStream;

        public DownloadDataroomLogoResponse()
        {
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="DownloadDataroomLoginImageRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DownloadDataroomLoginImageRequest
    {

        [MessageBodyMember(Namespace="http://tempuri.org/", Order=0)]
        public DownloadDataroomImageParameters Parameters;

        public DownloadDataroomLoginImageRequest()
        {
        }

        public DownloadDataroomLoginImageRequest(DownloadDataroomImageParameters Parameters)
        {
            this.Parameters = Parameters;
        }
    }

}
