/*
 * Defines the data contracts for download requests sent through DataContractSerializer. There is a
 * base type holding a flag, an offset and a quota, plus three subclasses for customer files,
 * dataroom images and items. The base registers each subclass as a known type, so a member
 * declared as the base can carry and deserialize any of the three. Every property setter stores a
 * new value only when it differs from the current one, then calls the shared RaisePropertyChanged,
 * which invokes the one handler chain kept in the base. Handlers are added and removed without
 * locks, and unknown incoming elements are kept in ExtensionData.
 */
namespace SydaRel.EvdavexServices {
	
	
	/// <summary>
	/// DownloadParameters
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DownloadParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DownloadDataroomImageParameters))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DownloadItemParameters))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DownloadCustomerFileParameters))]
    public class DownloadParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// Holds elements found during deserialization that match no data member here; the
		/// serializer writes them back on serialization, so extra fields are not dropped on a
		/// read-then-write round trip.
		/// </summary>
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// Plain bool defaulting to false; its data member is not required, so a message without it
		/// deserializes with false.
		/// </summary>
		private bool IncludeFingerprintField;

		/// <summary>
		/// Null means no offset was set; because the member is required, the element must still
		/// appear in incoming XML, and a null is written as a nil element rather than omitted.
		/// </summary>
		private global::System.Nullable<long> OffsetField;

		/// <summary>
		/// Same required and nullable rules as OffsetField, but an int, so quotas above
		/// 2,147,483,647 cannot be represented.
		/// </summary>
		private global::System.Nullable<int> QuotaField;

		/// <summary>
		/// Backing delegate for the PropertyChanged event; the custom add and remove accessors
		/// replace it atomically, and RaisePropertyChanged reads it once per call. Null means no
		/// subscribers.
		/// </summary>
		private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			// NoInlining keeps each accessor a separate method that the JIT never folds into
			// callers; the same attribute sits on every accessor and on RaisePropertyChanged.
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.extensionDataField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Assigned by the serializer with no equality check and no change notification,
				// unlike every data-member setter in these types.
				this.extensionDataField = value;
			}
		}
		
		/// <summary>
		/// IncludeFingerprint
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeFingerprint
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.IncludeFingerprintField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Change-only notification: setting true twice raises PropertyChanged once, on the
				// change from false, so handlers never see an event for an unchanged value.
				if ((this.IncludeFingerprintField.Equals(value) != true))
				{
					this.IncludeFingerprintField = value;
					// The event names are string literals, so renaming a property without updating
					// its literal leaves subscribers listening for a name that is never raised.
					this.RaisePropertyChanged("IncludeFingerprint");
				}
			}
		}
		
		/// <summary>
		/// Offset
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<long> Offset
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.OffsetField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Nullable<long>.Equals treats two nulls as equal and null as unequal to any
				// value, so null to null raises nothing while null to 0 raises one Offset event.
				if ((this.OffsetField.Equals(value) != true))
				{
					// The field is updated before the event is raised, so a handler that reads
					// Offset back sees the new value.
					this.OffsetField = value;
					this.RaisePropertyChanged("Offset");
				}
			}
		}
		
		/// <summary>
		/// Quota
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> Quota
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.QuotaField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Same compare, store, then raise order as the other setters; setting Quota from 5
				// to 5 is a no-op, from 5 to null raises Quota.
				if ((this.QuotaField.Equals(value) != true))
				{
					this.QuotaField = value;
					this.RaisePropertyChanged("Quota");
				}
			}
		}
		
		/// <summary>
		/// PropertyChanged
		/// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler current;
				global::System.ComponentModel.PropertyChangedEventHandler previous;
				global::System.ComponentModel.PropertyChangedEventHandler combined;
				// Snapshot of the current chain; delegates are immutable, so each attempt builds a
				// new combined delegate from this snapshot instead of changing the field in place.
				current = this.propertyChangedHandler;
				do
				{
					previous = current;
					// Combining with a null previous chain yields value alone, so the first
					// subscriber becomes the whole chain.
					combined = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(previous, value)));
					// Stores combined only if the field still holds previous; CompareExchange
					// returns what it found, so if another thread changed the chain meanwhile,
					// current differs from previous and the loop retries. Example: two threads
					// both read null, one stores A, the other's exchange finds A, fails, and its
					// retry stores A+B.
					current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
				}
				while ((global::System.Object.ReferenceEquals(current, previous) != true));
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler current;
				global::System.ComponentModel.PropertyChangedEventHandler previous;
				global::System.ComponentModel.PropertyChangedEventHandler reduced;
				current = this.propertyChangedHandler;
				do
				{
					previous = current;
					// Remove drops the last occurrence of value in the chain; removing a handler
					// that was never added leaves the chain unchanged, and removing the only
					// handler yields null.
					reduced = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(previous, value)));
					// Same compare-and-retry as add, so a remove racing an add on another thread
					// cannot silently discard the added handler.
					current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, reduced, previous);
				}
				while ((global::System.Object.ReferenceEquals(current, previous) != true));
			}
		}
		
		/// <summary>
		/// RaisePropertyChanged
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			// Reads the field once into a local, so a concurrent remove that sets the field to
			// null between the check and the call cannot cause a NullReferenceException.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
			if ((handler != null))
			{
				// Handlers run synchronously on the thread that called the setter, in subscription
				// order; an exception from a handler propagates out of the setter after the field
				// has already changed.
				handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// DownloadCustomerFileParameters
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DownloadCustomerFileParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    public class DownloadCustomerFileParameters : global::SydaRel.EvdavexServices.DownloadParameters {
		
		/// <summary>
		/// Both IDs here are nullable but required, so a null is sent as a nil element instead of
		/// being left out; the image subclass uses a plain int for its DataroomID instead.
		/// </summary>
		private global::System.Nullable<int> DRCIDField;
		
		private global::System.Nullable<int> DataroomIDField;
		
        private string FileNameField;

		/// <summary>
		/// An enum field, so it holds the enum's zero value until set; the member is required, so
		/// incoming messages must contain it.
		/// </summary>
		private CustomerFileTypes FileTypeField;

		/// <summary>
		/// DRCID
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> DRCID
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.DRCIDField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if ((this.DRCIDField.Equals(value) != true))
				{
					this.DRCIDField = value;
					this.RaisePropertyChanged("DRCID");
				}
			}
		}
		
		/// <summary>
		/// DataroomID
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> DataroomID
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.DataroomIDField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if ((this.DataroomIDField.Equals(value) != true))
				{
					this.DataroomIDField = value;
					this.RaisePropertyChanged("DataroomID");
				}
			}
		}
		
		/// <summary>
		/// FileName
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FileName
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.FileNameField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Strings are compared by reference, not content: assigning a different instance
				// with the same text still stores it and raises FileName, while assigning the same
				// instance, or null over null, raises nothing.
				if ((object.ReferenceEquals(this.FileNameField, value) != true))
				{
					this.FileNameField = value;
					this.RaisePropertyChanged("FileName");
				}
			}
		}
		
		/// <summary>
		/// FileType
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CustomerFileTypes FileType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.FileTypeField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Enum values compare by value, so reassigning the current file type raises
				// nothing.
				if ((this.FileTypeField.Equals(value) != true)) {
					this.FileTypeField = value;
					this.RaisePropertyChanged("FileType");
				}
			}
		}
	}
	
	/// <summary>
	/// DownloadDataroomImageParameters
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DownloadDataroomImageParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    public class DownloadDataroomImageParameters : global::SydaRel.EvdavexServices.DownloadParameters {
		
		/// <summary>
		/// Plain int, unlike the nullable DataroomID of DownloadCustomerFileParameters, so it can
		/// never be null and is 0 until set.
		/// </summary>
		private int DataroomIDField;

		private global::System.Nullable<int> HeightField;

		private global::System.Nullable<int> WidthField;

		/// <summary>
		/// DataroomID
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int DataroomID
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.DataroomIDField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if ((this.DataroomIDField.Equals(value) != true))
				{
					this.DataroomIDField = value;
					this.RaisePropertyChanged("DataroomID");
				}
			}
		}
		
		/// <summary>
		/// Height
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> Height
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.HeightField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Height and Width are independent: setting one never reads or checks the other,
				// and either may stay null while the other has a value.
				if ((this.HeightField.Equals(value) != true))
				{
					this.HeightField = value;
					this.RaisePropertyChanged("Height");
				}
			}
		}
		
		/// <summary>
		/// Width
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> Width
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.WidthField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if ((this.WidthField.Equals(value) != true))
				{
					this.WidthField = value;
					this.RaisePropertyChanged("Width");
				}
			}
		}
	}
	
	/// <summary>
	/// DownloadItemParameters
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DownloadItemParameters", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel")]
    public class DownloadItemParameters : global::SydaRel.EvdavexServices.DownloadParameters {
		
		/// <summary>
		/// Nullable bool on a member that is not required; if absent from an incoming message it
		/// stays null, so it has three states: null, false and true.
		/// </summary>
		private global::System.Nullable<bool> AllowRMSField;

		/// <summary>
		/// Enum field holding its zero value until set; required, so every incoming message must
		/// carry it.
		/// </summary>
		private DownloadType DownloadTypeField;

		/// <summary>
		/// Non-nullable and required; an instance built in code and never given an ItemID is sent
		/// with 0.
		/// </summary>
		private int ItemIDField;

		private global::System.Nullable<int> ThumbnailHeightField;

		private global::System.Nullable<int> ThumbnailWidthField;

		private global::System.Nullable<int> VersionField;
		
		/// <summary>
		/// AllowRMS
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> AllowRMS {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.AllowRMSField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Nullable<bool>.Equals makes null to false a change that raises AllowRMS, while
				// false to false raises nothing.
				if ((this.AllowRMSField.Equals(value) != true)) {
					this.AllowRMSField = value;
					this.RaisePropertyChanged("AllowRMS");
				}
			}
		}
		
		/// <summary>
		/// DownloadType
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DownloadType DownloadType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.DownloadTypeField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Enum comparison by value, so only an actual change of download type raises the
				// event.
				if ((this.DownloadTypeField.Equals(value) != true)) {
					this.DownloadTypeField = value;
					this.RaisePropertyChanged("DownloadType");
				}
			}
		}
		
		/// <summary>
		/// ItemID
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ItemID {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.ItemIDField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Raises ItemID only when the number changes, for example 0 to 42, but not 42 to
				// 42.
				if ((this.ItemIDField.Equals(value) != true)) {
					this.ItemIDField = value;
					this.RaisePropertyChanged("ItemID");
				}
			}
		}
		
		/// <summary>
		/// ThumbnailHeight
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> ThumbnailHeight {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.ThumbnailHeightField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				if ((this.ThumbnailHeightField.Equals(value) != true)) {
					this.ThumbnailHeightField = value;
					this.RaisePropertyChanged("ThumbnailHeight");
				}
			}
		}
		
		/// <summary>
		/// ThumbnailWidth
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public global::System.Nullable<int> ThumbnailWidth {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.ThumbnailWidthField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Each thumbnail dimension raises its own event and is never checked against the
				// other, so one may be null while the other is set.
				if ((this.ThumbnailWidthField.Equals(value) != true)) {
					this.ThumbnailWidthField = value;
					this.RaisePropertyChanged("ThumbnailWidth");
				}
			}
		}
		
		/// <summary>
		/// Version
		/// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Version {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.VersionField;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				// Version is the second optional member of this subclass besides AllowRMS; absent
				// from a message it stays null, whereas the thumbnail sizes must be present even
				// when null.
				if ((this.VersionField.Equals(value) != true)) {
					this.VersionField = value;
					this.RaisePropertyChanged("Version");
				}
			}
		}
	}
}
