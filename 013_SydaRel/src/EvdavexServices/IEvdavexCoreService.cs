#pragma warning disable 1591

namespace SydaRel.EvdavexServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationColor", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.Data" +
        "Model.Annotations")]
    public partial class AnnotationColor : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private float alphaField;
        
        private byte blueField;
        
        private byte greenField;
        
        private byte redField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public float Alpha {
            get {
                return this.alphaField;
            }
            set {
                if ((this.alphaField.Equals(value) != true)) {
                    this.alphaField = value;
                    this.RaisePropertyChanged("Alpha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public byte Blue {
            get {
                return this.blueField;
            }
            set {
                if ((this.blueField.Equals(value) != true)) {
                    this.blueField = value;
                    this.RaisePropertyChanged("Blue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public byte Green {
            get {
                return this.greenField;
            }
            set {
                if ((this.greenField.Equals(value) != true)) {
                    this.greenField = value;
                    this.RaisePropertyChanged("Green");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public byte Red {
            get {
                return this.redField;
            }
            set {
                if ((this.redField.Equals(value) != true)) {
                    this.redField = value;
                    this.RaisePropertyChanged("Red");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="StrikeoutAnnotationFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.Data" +
        "Model.Annotations")]
    public partial class StrikeoutAnnotationFields : SydaRel.EvdavexServices.AnnotationFields {
        
        private SydaRel.EvdavexServices.AnnotationColor colorField;
        
        private SydaRel.EvdavexServices.AnnotationRegion[] coordsField;
        
        private string textField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SydaRel.EvdavexServices.AnnotationColor Color {
            get {
                return this.colorField;
            }
            set {
                if ((object.ReferenceEquals(this.colorField, value) != true)) {
                    this.colorField = value;
                    this.RaisePropertyChanged("Color");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SydaRel.EvdavexServices.AnnotationRegion[] Coords {
            get {
                return this.coordsField;
            }
            set {
                if ((object.ReferenceEquals(this.coordsField, value) != true)) {
                    this.coordsField = value;
                    this.RaisePropertyChanged("Coords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                if ((object.ReferenceEquals(this.textField, value) != true)) {
                    this.textField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnderlineAnnotationFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.Data" +
        "Model.Annotations")]
    public partial class UnderlineAnnotationFields : SydaRel.EvdavexServices.AnnotationFields {
        
        private SydaRel.EvdavexServices.AnnotationColor colorField;
        
        private SydaRel.EvdavexServices.AnnotationRegion[] coordsField;
        
        private string textField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SydaRel.EvdavexServices.AnnotationColor Color {
            get {
                return this.colorField;
            }
            set {
                if ((object.ReferenceEquals(this.colorField, value) != true)) {
                    this.colorField = value;
                    this.RaisePropertyChanged("Color");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SydaRel.EvdavexServices.AnnotationRegion[] Coords {
            get {
                return this.coordsField;
            }
            set {
                if ((object.ReferenceEquals(this.coordsField, value) != true)) {
                    this.coordsField = value;
                    this.RaisePropertyChanged("Coords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                if ((object.ReferenceEquals(this.textField, value) != true)) {
                    this.textField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InkAnnotationFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.Data" +
        "Model.Annotations")]
    public partial class InkAnnotationFields : SydaRel.EvdavexServices.AnnotationFields {
        
        private SydaRel.EvdavexServices.AnnotationColor colorField;
        
        private SydaRel.EvdavexServices.AnnotationPoint[][] strokePathField;
        
        private int widthField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SydaRel.EvdavexServices.AnnotationColor Color {
            get {
                return this.colorField;
            }
            set {
                if ((object.ReferenceEquals(this.colorField, value) != true)) {
                    this.colorField = value;
                    this.RaisePropertyChanged("Color");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SydaRel.EvdavexServices.AnnotationPoint[][] StrokePath {
            get {
                return this.strokePathField;
            }
            set {
                if ((object.ReferenceEquals(this.strokePathField, value) != true)) {
                    this.strokePathField = value;
                    this.RaisePropertyChanged("StrokePath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Width {
            get {
                return this.widthField;
            }
            set {
                if ((this.widthField.Equals(value) != true)) {
                    this.widthField = value;
                    this.RaisePropertyChanged("Width");
                }
            }
        }
    }
}
