using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using SydaRel.EvdavexServices;


  namespace SydaRel.EvdavexServices {
      /// <remarks/>
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
      [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInfo", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel"
          )]
      public partial class ServiceInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
          private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

          private System.DateTime serverTimeField;

          private string versionField;

          public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.extensionDataField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  this.extensionDataField = value;
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
          public System.DateTime ServerTime {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.serverTimeField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((this.serverTimeField.Equals(value) != true)) {
                      this.serverTimeField = value;
                      this.RaisePropertyChanged("ServerTime");
                  }
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
          public string Version {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.versionField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((object.ReferenceEquals(this.versionField, value) != true)) {
                      this.versionField = value;
                      this.RaisePropertyChanged("Version");
                  }
              }
          }
          
          public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

          [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          protected void RaisePropertyChanged(string propertyName) {
              System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
              if ((propertyChanged != null)) {
                  propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
              }
          }
          
          [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public ServiceInfo() {
          }
      }


      /// <remarks/>
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
      [System.Runtime.Serialization.DataContractAttribute(Name="ArticleCollection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel"
          )]
      public partial class ArticleCollection : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
          private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

          private Article[] dataSourceField;

          private bool isPagedField;

          private int maximumRowCountField;

          private int startRowIndexField;

          private int totalRowCountField;

          public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.extensionDataField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  this.extensionDataField = value;
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute()]
          public Article[] DataSource {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.dataSourceField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((object.ReferenceEquals(this.dataSourceField, value) != true)) {
                      this.dataSourceField = value;
                      this.RaisePropertyChanged("DataSource");
                  }
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
          public bool IsPaged {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.isPagedField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((this.isPagedField.Equals(value) != true)) {
                      this.isPagedField = value;
                      this.RaisePropertyChanged("IsPaged");
                  }
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
          public int MaximumRowCount {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.maximumRowCountField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((this.maximumRowCountField.Equals(value) != true)) {
                      this.maximumRowCountField = value;
                      this.RaisePropertyChanged("MaximumRowCount");
                  }
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
          public int StartRowIndex {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.startRowIndexField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((this.startRowIndexField.Equals(value) != true)) {
                      this.startRowIndexField = value;
                      this.RaisePropertyChanged("StartRowIndex");
                  }
              }
          }

          [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
          public int TotalRowCount {
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              get {
                  return this.totalRowCountField;
              }
              [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
              set {
                  if ((this.totalRowCountField.Equals(value) != true)) {
                      this.totalRowCountField = value;
                      this.RaisePropertyChanged("TotalRowCount");
                  }
              }
          }
          
          public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

          [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          protected void RaisePropertyChanged(string propertyName) {
              System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
              if ((propertyChanged != null)) {
                  propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
              }
          }
          
          [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public ArticleCollection() {
          }
      }
  }
