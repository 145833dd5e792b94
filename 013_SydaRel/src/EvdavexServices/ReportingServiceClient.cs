namespace SydaRel.EvdavexServices
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ReportingServiceClient : System.ServiceModel.ClientBase<IReportingService>, IReportingService
    {

        public ReportingServiceClient()
        {
        }

        public ReportingServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public ReportingServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ReportingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ReportingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public ReportCollection GetReports(int iStartRowsIndex, int iMaximumRowCount)
        {
            return base.Channel.GetReports(iStartRowsIndex, iMaximumRowCount);
        }

        public System.Threading.Tasks.Task<ReportCollection> GetReportsAsync(int iStartRowsIndex, int iMaximumRowCount)
        {
            return base.Channel.GetReportsAsync(iStartRowsIndex, iMaximumRowCount);
        }

        /// <summary>
        /// WS: Returns the list of reports of a dataroom given the dataroom id.
        /// </summary>
        public ReportCollection GetReportsByDataroom(int iDataroomID, int iStartRowIndex, int iMaximumRowCount)
        {
            return base.Channel.GetReportsByDataroom(iDataroomID, iStartRowIndex, iMaximumRowCount);
        }

        public System.Threading.Tasks.Task<ReportCollection> GetReportsByDataroomAsync(int iDataroomID, int iStartRowIndex, int iMaximumRowCount)
        {
            return base.Channel.GetReportsByDataroomAsync(iDataroomID, iStartRowIndex, iMaximumRowCount);
        }

        public ReportCollection GetReportsByDRC(int iDRCID, int iStartRowIndex, int iMaximumRowCount)
        {
            return base.Channel.GetReportsByDRC(iDRCID, iStartRowIndex, iMaximumRowCount);
        }

        public System.Threading.Tasks.Task<ReportCollection> GetReportsByDRCAsync(int iDRCID, int iStartRowIndex, int iMaximumRowCount)
        {
            return base.Channel.GetReportsByDRCAsync(iDRCID, iStartRowIndex, iMaximumRowCount);
        }

        /// <summary>
        ///  WS: Returns a report given the report name.
        /// </summary>
        public Report GetReport(string sReportName)
        {
            return base.Channel.GetReport(sReportName);
        }

        public System.Threading.Tasks.Task<Report> GetReportAsync(string sReportName)
        {
            return base.Channel.GetReportAsync(sReportName);
        }

        /// <summary>
        ///  WS: Returns a report given the id of the data room context and report name
        /// </summary>
        public Report GetReportByDRC(string sReportName, int iDRCID)
        {
            return base.Channel.GetReportByDRC(sReportName, iDRCID);
        }

        public System.Threading.Tasks.Task<Report> GetReportByDRCAsync(string sReportName, int iDRCID)
        {
            return base.Channel.GetReportByDRCAsync(sReportName, iDRCID);
        }

        /// <summary>
        /// WS: Returns the report with the given name for the given data room.
        /// </summary>
        public Report GetReportByDataroom(string sReportName, int iDataroomID)
        {
            return base.Channel.GetReportByDataroom(sReportName, iDataroomID);
        }

        public System.Threading.Tasks.Task<Report> GetReportByDataroomAsync(string sReportName, int iDataroomID)
        {
            return base.Channel.GetReportByDataroomAsync(sReportName, iDataroomID);
        }

        public ReportExecutionResponse ExecuteReport(ReportExecutionRequest oRequest)
        {
            return base.Channel.ExecuteReport(oRequest);
        }

        public System.Threading.Tasks.Task<ReportExecutionResponse> ExecuteReportAsync(ReportExecutionRequest oRequest)
        {
            return base.Channel.ExecuteReportAsync(oRequest);
        }
    }
}
