namespace SydaRel.EvdavexServices {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IReportingService")]
    public interface IReportingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReports", ReplyAction="http://tempuri.org/IReportingService/GetReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/GetReportsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ReportCollection GetReports(int iStartRowsIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReports", ReplyAction="http://tempuri.org/IReportingService/GetReportsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ReportCollection> GetReportsAsync(int iStartRowsIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportsByDataroom", ReplyAction="http://tempuri.org/IReportingService/GetReportsByDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/GetReportsByDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ReportCollection GetReportsByDataroom(int iDataroomID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportsByDataroom", ReplyAction="http://tempuri.org/IReportingService/GetReportsByDataroomResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ReportCollection> GetReportsByDataroomAsync(int iDataroomID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportsByDRC", ReplyAction="http://tempuri.org/IReportingService/GetReportsByDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/GetReportsByDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ReportCollection GetReportsByDRC(int iDRCID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportsByDRC", ReplyAction="http://tempuri.org/IReportingService/GetReportsByDRCResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ReportCollection> GetReportsByDRCAsync(int iDRCID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReport", ReplyAction="http://tempuri.org/IReportingService/GetReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/GetReportEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Report GetReport(string sReportName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReport", ReplyAction="http://tempuri.org/IReportingService/GetReportResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Report> GetReportAsync(string sReportName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportByDRC", ReplyAction="http://tempuri.org/IReportingService/GetReportByDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/GetReportByDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Report GetReportByDRC(string sReportName, int iDRCID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportByDRC", ReplyAction="http://tempuri.org/IReportingService/GetReportByDRCResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Report> GetReportByDRCAsync(string sReportName, int iDRCID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportByDataroom", ReplyAction="http://tempuri.org/IReportingService/GetReportByDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/GetReportByDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Report GetReportByDataroom(string sReportName, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/GetReportByDataroom", ReplyAction="http://tempuri.org/IReportingService/GetReportByDataroomResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Report> GetReportByDataroomAsync(string sReportName, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/ExecuteReport", ReplyAction="http://tempuri.org/IReportingService/ExecuteReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IReportingService/ExecuteReportEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ReportExecutionResponse ExecuteReport(SydaRel.EvdavexServices.ReportExecutionRequest oRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportingService/ExecuteReport", ReplyAction="http://tempuri.org/IReportingService/ExecuteReportResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ReportExecutionResponse> ExecuteReportAsync(SydaRel.EvdavexServices.ReportExecutionRequest oRequest);
    }
}
