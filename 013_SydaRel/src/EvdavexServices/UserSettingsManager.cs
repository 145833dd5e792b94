namespace SydaRel.EvdavexServices {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationBaseInkAnnotationFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel.Annotatio" +
        "ns")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.InkAnnotation))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class AnnotationBaseInkAnnotationFields : AnnotationBase {
    
    private InkAnnotationFields FieldsField;
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public InkAnnotationFields Fields {
        get {
            return this.FieldsField;
        }
        set {
            if ((object.ReferenceEquals(this.FieldsField, value) != true)) {
                this.FieldsField = value;
                this.RaisePropertyChanged("Fields");
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="InkAnnotation", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel.Annotatio" +
    "ns")]
public class InkAnnotation : AnnotationBaseInkAnnotationFields {
}

[System.Runtime.Serialization.DataContractAttribute(Name="ReportIdentification", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.Report))]
[System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.ReportExecutionRequest))]
[System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.ReportExecutionResponse))]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ReportIdentification : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
    
    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    private System.Nullable<int> dRCIDField;
    
    private System.Nullable<int> dataroomIDField;
    
    private System.Nullable<int> itemIDField;
    
    private string reportNameField;
    
    private SydaRel.EvdavexServices.ReportType typeField;
    
    public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public System.Nullable<int> DRCID {
        get {
            return this.dRCIDField;
        }
        set {
            if ((this.dRCIDField.Equals(value) != true)) {
                this.dRCIDField = value;
                this.RaisePropertyChanged("DRCID");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public System.Nullable<int> DataroomID {
        get {
            return this.dataroomIDField;
        }
        set {
            if ((this.dataroomIDField.Equals(value) != true)) {
                this.dataroomIDField = value;
                this.RaisePropertyChanged("DataroomID");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public System.Nullable<int> ItemID {
        get {
            return this.itemIDField;
        }
        set {
            if ((this.itemIDField.Equals(value) != true)) {
                this.itemIDField = value;
                this.RaisePropertyChanged("ItemID");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public string ReportName {
        get {
            return this.reportNameField;
        }
        set {
            if ((object.ReferenceEquals(this.reportNameField, value) != true)) {
                this.reportNameField = value;
                this.RaisePropertyChanged("ReportName");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public SydaRel.EvdavexServices.ReportType Type {
        get {
            return this.typeField;
        }
        set {
            if ((this.typeField.Equals(value) != true)) {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Name="Report", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
public class Report : SydaRel.EvdavexServices.ReportIdentification {
    
    private bool allowSortingField;
    
    private string captionField;
    
    private string descriptionField;
    
    private SydaRel.EvdavexServices.ReportColumnCollection fieldsField;
    
    private string groupField;
    
    private bool isDynamicField;
    
    private SydaRel.EvdavexServices.ReportParameterCollection parametersField;
    
    private System.TimeSpan utcOffsetField;
    
    private System.Nullable<System.DateTime> versionDateField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool AllowSorting {
        get {
            return this.allowSortingField;
        }
        set {
            if ((this.allowSortingField.Equals(value) != true)) {
                this.allowSortingField = value;
                this.RaisePropertyChanged("AllowSorting");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public string Caption {
        get {
            return this.captionField;
        }
        set {
            if ((object.ReferenceEquals(this.captionField, value) != true)) {
                this.captionField = value;
                this.RaisePropertyChanged("Caption");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public SydaRel.EvdavexServices.ReportColumnCollection Fields {
        get {
            return this.fieldsField;
        }
        set {
            if ((object.ReferenceEquals(this.fieldsField, value) != true)) {
                this.fieldsField = value;
                this.RaisePropertyChanged("Fields");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public string Group {
        get {
            return this.groupField;
        }
        set {
            if ((object.ReferenceEquals(this.groupField, value) != true)) {
                this.groupField = value;
                this.RaisePropertyChanged("Group");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool IsDynamic {
        get {
            return this.isDynamicField;
        }
        set {
            if ((this.isDynamicField.Equals(value) != true)) {
                this.isDynamicField = value;
                this.RaisePropertyChanged("IsDynamic");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public SydaRel.EvdavexServices.ReportParameterCollection Parameters {
        get {
            return this.parametersField;
        }
        set {
            if ((object.ReferenceEquals(this.parametersField, value) != true)) {
                this.parametersField = value;
                this.RaisePropertyChanged("Parameters");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public System.TimeSpan UtcOffset {
        get {
            return this.utcOffsetField;
        }
        set {
            if ((this.utcOffsetField.Equals(value) != true)) {
                this.utcOffsetField = value;
                this.RaisePropertyChanged("UtcOffset");
            }
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public System.Nullable<System.DateTime> VersionDate {
        get {
            return this.versionDateField;
        }
        set {
            if ((this.versionDateField.Equals(value) != true)) {
                this.versionDateField = value;
                this.RaisePropertyChanged("VersionDate");
            }
        }
    }
}
}
