using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SydaRel.EvdavexServices
{
    [MessageContract(WrapperName = "CreateMailItemRequest", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class CreateMailItemRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public CreateMailParameters CreateParameters;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Stream HtmlStream;

        public CreateMailItemRequest()
        {
        }
    }

    [MessageContract(WrapperName = "CreateMailItemResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class CreateMailItemResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public CreateMailItemResult Result;

        public CreateMailItemResponse()
        {
        }

        public CreateMailItemResponse(CreateMailItemResult Result)
        {
            this.Result = Result;
        }
    }
}
