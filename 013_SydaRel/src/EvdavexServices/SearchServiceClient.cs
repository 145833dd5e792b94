namespace SydaRel.EvdavexServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    public class SearchServiceClient : System.ServiceModel.ClientBase<ISearchService>, ISearchService
    {

        public SearchServiceClient()
        {
        }

        public SearchServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public SearchServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SearchServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SearchServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// WS: Executes and adhoc search.
        /// </summary>
        public SearchResultCollection ExecuteAdHocSearch(SearchCriteria[] oSearchCriteria, int iStartRowIndex, int iMaxRowCount)
        {
            return base.Channel.ExecuteAdHocSearch(oSearchCriteria, iStartRowIndex, iMaxRowCount);
        }

        public System.Threading.Tasks.Task<SearchResultCollection> ExecuteAdHocSearchAsync(SearchCriteria[] oSearchCriteria, int iStartRowIndex, int iMaxRowCount)
        {
            return base.Channel.ExecuteAdHocSearchAsync(oSearchCriteria, iStartRowIndex, iMaxRowCount);
        }

        /// <summary>
        /// WS: Executes a saved search.
        /// </summary>
        public SearchResultCollection ExecuteSavedSearch(int iSearchDefinitionID, int iStartRowIndex, int iMaxRowCount)
        {
            return base.Channel.ExecuteSavedSearch(iSearchDefinitionID, iStartRowIndex, iMaxRowCount);
        }

        public System.Threading.Tasks.Task<SearchResultCollection> ExecuteSavedSearchAsync(int iSearchDefinitionID, int iStartRowIndex, int iMaxRowCount)
        {
            return base.Channel.ExecuteSavedSearchAsync(iSearchDefinitionID, iStartRowIndex, iMaxRowCount);
        }
    }
}
