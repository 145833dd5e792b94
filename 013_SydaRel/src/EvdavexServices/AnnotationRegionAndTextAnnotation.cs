namespace SydaRel.EvdavexServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationRegion", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel.Annot" +
        "ations")]
    public class AnnotationRegion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double x1Field;
        
        private double x2Field;
        
        private double x3Field;
        
        private double x4Field;
        
        private double y1Field;
        
        private double y2Field;
        
        private double y3Field;
        
        private double y4Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double x1 {
            get {
                return this.x1Field;
            }
            set {
                if ((this.x1Field.Equals(value) != true)) {
                    this.x1Field = value;
                    this.RaisePropertyChanged("x1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double x2 {
            get {
                return this.x2Field;
            }
            set {
                if ((this.x2Field.Equals(value) != true)) {
                    this.x2Field = value;
                    this.RaisePropertyChanged("x2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double x3 {
            get {
                return this.x3Field;
            }
            set {
                if ((this.x3Field.Equals(value) != true)) {
                    this.x3Field = value;
                    this.RaisePropertyChanged("x3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double x4 {
            get {
                return this.x4Field;
            }
            set {
                if ((this.x4Field.Equals(value) != true)) {
                    this.x4Field = value;
                    this.RaisePropertyChanged("x4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double y1 {
            get {
                return this.y1Field;
            }
            set {
                if ((this.y1Field.Equals(value) != true)) {
                    this.y1Field = value;
                    this.RaisePropertyChanged("y1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double y2 {
            get {
                return this.y2Field;
            }
            set {
                if ((this.y2Field.Equals(value) != true)) {
                    this.y2Field = value;
                    this.RaisePropertyChanged("y2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double y3 {
            get {
                return this.y3Field;
            }
            set {
                if ((this.y3Field.Equals(value) != true)) {
                    this.y3Field = value;
                    this.RaisePropertyChanged("y3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double y4 {
            get {
                return this.y4Field;
            }
            set {
                if ((this.y4Field.Equals(value) != true)) {
                    this.y4Field = value;
                    this.RaisePropertyChanged("y4");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationBaseTextAnnotationFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel.Annot" +
        "ations")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SydaRel.EvdavexServices.TextAnnotation))]
    public class AnnotationBaseTextAnnotationFields : SydaRel.EvdavexServices.AnnotationBase {

        private SydaRel.EvdavexServices.TextAnnotationFields fieldsField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public SydaRel.EvdavexServices.TextAnnotationFields Fields
        {
            get
            {
                return this.fieldsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.fieldsField, value) != true))
                {
                    this.fieldsField = value;
                    this.RaisePropertyChanged("Fields");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "TextAnnotation", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLib" +
        "rary.DataModel.Annotations")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class TextAnnotation : SydaRel.EvdavexServices.AnnotationBaseTextAnnotationFields {
    }
}
