/*
 * Data-contract types for a service's data model: two int-keyed status pairs, one for voter status
 * and one for participant status, plus a mail item connection record. Each pair class keeps
 * unknown incoming members in ExtensionData and raises PropertyChanged from its setters only when
 * the stored value actually changes. The ID-and-status subclasses add no members. They exist so
 * the serializer can read and write a subclass instance under its own contract name wherever a
 * base pair is declared.
 */
namespace SydaRel.EvdavexServices
{
    /// <summary>
    /// The KnownType attribute lets the data contract serializer accept a VoterIDAndStatus wherever
    /// this base type is declared. Without it, that subclass would fail to serialize or deserialize
    /// in a base-typed slot.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "intAndVoterStatus", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(VoterIDAndStatus))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class intAndVoterStatus : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Holds members found in incoming data that this contract doesn't define, so they are
        /// written back out on re-serialization instead of being dropped.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int keyField;

        private VoterStatus valueField;

        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// IsRequired makes deserialization throw when the element is absent, rather than leaving
        /// the key at its default of 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                // Assigning the current value again is a no-op: nothing is stored and no
                // PropertyChanged event is raised, so bindings see only real changes.
                if ((this.keyField.Equals(value) != true))
                {
                    this.keyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        /// <summary>
        /// Required like Key; an incoming pair with no Value element is rejected rather than taking
        /// the enum's default.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public VoterStatus Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                if ((this.valueField.Equals(value) != true))
                {
                    this.valueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter in the class funnels through here with the property's name, which
        /// subscribers use to tell which member changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local first so that a subscriber removed on another
            // thread between the null check and the call can't cause a null reference.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// It adds no members of its own. It serializes under the VoterIDAndStatus contract name with
    /// the same Key and Value as its base.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "VoterIDAndStatus", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class VoterIDAndStatus : intAndVoterStatus
    {
    }

    /// <summary>
    /// Mirrors intAndVoterStatus with ParticipantStatus as the value type. The KnownType attribute
    /// here plays the same role for ParticipantIDAndStatus.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "intAndParticipantStatus", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ParticipantIDAndStatus))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class intAndParticipantStatus : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int keyField;

        private ParticipantStatus valueField;

        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                // Same change check as the voter pair: equal keys neither store nor notify.
                if ((this.keyField.Equals(value) != true))
                {
                    this.keyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public ParticipantStatus Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                if ((this.valueField.Equals(value) != true))
                {
                    this.valueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Identical in shape to its base, existing only to carry the ParticipantIDAndStatus contract
    /// name on the wire.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "ParticipantIDAndStatus", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ParticipantIDAndStatus : intAndParticipantStatus
    {
    }

    /// <summary>
    /// The members of ItemIDAndVersion are serialized along with the three optional members here.
    /// Because the members here aren't marked required, missing elements deserialize to their
    /// defaults.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MailItemConnection", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class MailItemConnection : ItemIDAndVersion
    {

        private ItemType ItemTypeField;

        private System.DateTime LastAccessTimeField;

        private string NameField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ItemType ItemType
        {
            get
            {
                return this.ItemTypeField;
            }
            set
            {
                if ((this.ItemTypeField.Equals(value) != true))
                {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastAccessTime
        {
            get
            {
                return this.LastAccessTimeField;
            }
            set
            {
                // DateTime.Equals compares ticks only. So a value differing only in Kind, such as
                // local versus UTC with the same ticks, counts as equal, and it is neither stored
                // nor reported.
                if ((this.LastAccessTimeField.Equals(value) != true))
                {
                    this.LastAccessTimeField = value;
                    this.RaisePropertyChanged("LastAccessTime");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                // Strings are compared by reference, not content. A different string instance with
                // the same text is still stored and still raises Name. Setting null when the field
                // is already null does nothing.
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
    }

}
