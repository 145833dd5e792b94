namespace SydaRel.EvdavexServices {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateDataroomParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataroomCenter")]
    public class CreateDataroomParameters : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private int dataroomTemplateIDField;
        
        private int drcIDField;
        
        private EncryptionStatus encryptionStatusField;
        
        private LoginMethods loginMethodsField;

        private string nameField;
        
        private string ownerEmailField;
        
        private int timeoutInSecondsField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return extensionDataField;
            }
            set {
                extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataroomTemplateID {
            get {
                return dataroomTemplateIDField;
            }
            set {
                if ((dataroomTemplateIDField.Equals(value) != true)) {
                    dataroomTemplateIDField = value;
                    RaisePropertyChanged("DataroomTemplateID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DrcID {
            get {
                return drcIDField;
            }
            set {
                if ((drcIDField.Equals(value) != true)) {
                    drcIDField = value;
                    RaisePropertyChanged("DrcID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EncryptionStatus EncryptionStatus {
            get {
                return encryptionStatusField;
            }
            set {
                if ((encryptionStatusField.Equals(value) != true)) {
                    encryptionStatusField = value;
                    RaisePropertyChanged("EncryptionStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginMethods LoginMethods {
            get {
                return loginMethodsField;
            }
            set {
                if ((loginMethodsField.Equals(value) != true)) {
                    loginMethodsField = value;
                    RaisePropertyChanged("LoginMethods");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return nameField;
            }
            set {
                if (ReferenceEquals(nameField, value) != true) {
                    nameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerEmail {
            get {
                return ownerEmailField;
            }
            set {
                if ((ReferenceEquals(ownerEmailField, value) != true)) {
                    ownerEmailField = value;
                    RaisePropertyChanged("OwnerEmail");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutInSeconds {
            get {
                return timeoutInSecondsField;
            }
            set {
                if ((timeoutInSecondsField.Equals(value) != true)) {
                    timeoutInSecondsField = value;
                    RaisePropertyChanged("TimeoutInSeconds");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref propertyChangedHandler, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref propertyChangedHandler, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
