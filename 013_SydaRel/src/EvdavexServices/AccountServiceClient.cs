namespace SydaRel.EvdavexServices {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AccountServiceClient : System.ServiceModel.ClientBase<IAccountService>, IAccountService {
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AccountServiceClient() {
        }
        
        public AccountServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AccountServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AccountServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AccountServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public User RegisterUser(UserRegistrationParameters parameters) {
            return base.Channel.RegisterUser(parameters);
        }
        
        public System.Threading.Tasks.Task<User> RegisterUserAsync(UserRegistrationParameters parameters) {
            return base.Channel.RegisterUserAsync(parameters);
        }
        
        public SessionTokenRequest RequestIdentityPIN() {
            return base.Channel.RequestIdentityPIN();
        }
        
        public System.Threading.Tasks.Task<SessionTokenRequest> RequestIdentityPINAsync() {
            return base.Channel.RequestIdentityPINAsync();
        }
        
        public ServicePropertyCollection GetUserProperties(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetUserProperties(iStartRowIndex, iMaximumRowCount);
        }
        
        public System.Threading.Tasks.Task<ServicePropertyCollection> GetUserPropertiesAsync(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetUserPropertiesAsync(iStartRowIndex, iMaximumRowCount);
        }
        
        public User SetUserProperties(PropertyAndValue[] aProperties) {
            return base.Channel.SetUserProperties(aProperties);
        }
        
        public System.Threading.Tasks.Task<User> SetUserPropertiesAsync(PropertyAndValue[] aProperties) {
            return base.Channel.SetUserPropertiesAsync(aProperties);
        }
        
        public SessionTokenRequest RequestMobileChange(MobileChangeParameters mobileChangeParameters) {
            return base.Channel.RequestMobileChange(mobileChangeParameters);
        }
        
        public System.Threading.Tasks.Task<SessionTokenRequest> RequestMobileChangeAsync(MobileChangeParameters mobileChangeParameters) {
            return base.Channel.RequestMobileChangeAsync(mobileChangeParameters);
        }
        
        public User ConfirmMobileChange(string sPIN) {
            return base.Channel.ConfirmMobileChange(sPIN);
        }
        
        public System.Threading.Tasks.Task<User> ConfirmMobileChangeAsync(string sPIN) {
            return base.Channel.ConfirmMobileChangeAsync(sPIN);
        }
        
        public User GetProfile() {
            return base.Channel.GetProfile();
        }
        
        public System.Threading.Tasks.Task<User> GetProfileAsync() {
            return base.Channel.GetProfileAsync();
        }
        
        public System.DateTime GetPasswordExpirationDate() {
            return base.Channel.GetPasswordExpirationDate();
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetPasswordExpirationDateAsync() {
            return base.Channel.GetPasswordExpirationDateAsync();
        }
        
        public User ConfirmMobileDeletion(string sPIN) {
            return base.Channel.ConfirmMobileDeletion(sPIN);
        }
        
        public System.Threading.Tasks.Task<User> ConfirmMobileDeletionAsync(string sPIN) {
            return base.Channel.ConfirmMobileDeletionAsync(sPIN);
        }
    }
}
