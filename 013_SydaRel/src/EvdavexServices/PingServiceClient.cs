using System;
using System.ServiceModel;

namespace SydaRel.EvdavexServices {
   [System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class PingServiceClient : System.ServiceModel.ClientBase<IPingService>, IPingService {

		public PingServiceClient() {
		}

		public PingServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public PingServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public PingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
			: base(endpointConfigurationName, remoteAddress) {
		}

		public PingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
			: base(binding, remoteAddress) {
		}

		public ServiceInfo Ping() {
			return base.Channel.Ping();
		}
		
		public System.Threading.Tasks.Task<ServiceInfo> PingAsync() {
			return base.Channel.PingAsync();
		}

		public ArticleCollection GetSystemAnnouncements(ItemFields eDetails, System.Nullable<int> languageId) {
			return base.Channel.GetSystemAnnouncements(eDetails, languageId);
		}
		
		public System.Threading.Tasks.Task<ArticleCollection> GetSystemAnnouncementsAsync(ItemFields eDetails, System.Nullable<int> languageId) {
			return base.Channel.GetSystemAnnouncementsAsync(eDetails, languageId);
		}
	}
}
