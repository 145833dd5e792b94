namespace SydaRel.EvdavexServices {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Representiert einen Artikel.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Article", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMode" +
        "l")]
    public class Article : SydaRel.EvdavexServices.BLItem {
        private System.Nullable<int> AttachmentItemIDField;
        
        private System.Nullable<System.DateTime> EndDateField;
        
        private string HtmlContentField;
        
        private System.Nullable<System.DateTime> StartDateField;
        
        private string SubjectField;
        
        private string WikiContentField;
        
        /// <summary>
        /// Ruft die ID der zugehörigen Anlage ab oder legt diese fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> AttachmentItemID {
            get {
                return this.AttachmentItemIDField;
            }
            set {
                if ((this.AttachmentItemIDField.Equals(value) != true)) {
                    this.AttachmentItemIDField = value;
                    this.RaisePropertyChanged("AttachmentItemID");
                }
            }
        }
        
        /// <summary>
        /// Ruft das Endedatum des anzuzeigenden Artikels ab oder legt dieses fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        /// <summary>
        /// Ruft den HTML-Inhalt des anzuzeigenden Artikels ab oder legt diesen fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string HtmlContent {
            get {
                return this.HtmlContentField;
            }
            set {
                if ((object.ReferenceEquals(this.HtmlContentField, value) != true)) {
                    this.HtmlContentField = value;
                    this.RaisePropertyChanged("HtmlContent");
                }
            }
        }
        
        /// <summary>
        /// Ruft das Startdatum des anzuzeigenden Artikels ab oder legt dieses fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        /// <summary>
        /// Ruft die Betreffzeile des anzuzeigenden Artikels ab oder legt diese fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        /// <summary>
        /// Ruft den Wiki-Inhalt des anzuzeigenden Artikels ab oder legt diesen fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string WikiContent {
            get {
                return this.WikiContentField;
            }
            set {
                if ((object.ReferenceEquals(this.WikiContentField, value) != true)) {
                    this.WikiContentField = value;
                    this.RaisePropertyChanged("WikiContent");
                }
            }
        }
    }
    
    /// <summary>
    /// Basisklasse für alle Objekte im Verzeichnisbaum.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Search))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Folder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Vote))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Milestone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Task))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VersionableItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CollaborationItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ContentItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Document))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Link))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchResult))]
    [System.Runtime.Serialization.DataContractAttribute(Name="TreeItem", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMode" +
        "l")]
    [System.ComponentModel.DefaultPropertyAttribute("Name")]
    public class TreeItem : SydaRel.EvdavexServices.BLItem {
        private System.Nullable<int> DepthField;
        
        private int ParentIDField;
        
        private string PathField;
        
        private System.Collections.ObjectModel.ReadOnlyCollection<SydaRel.EvdavexServices.TreeItem> items;

        private bool items_IsDirty;

        private SydaRel.EvdavexServices.TreeItem Parent_BackingField;

        private SydaRel.EvdavexServices.Dataroom Dataroom_BackingField;

        /// <summary>
        /// Ruft die Verzeichnistiefe ab, in der sich das Objekt im Dataroom-Verzeichnisbaum
        /// befindet.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> Depth {
            get {
                return this.DepthField;
            }
            set {
                if ((this.DepthField.Equals(value) != true)) {
                    this.DepthField = value;
                    this.RaisePropertyChanged("Depth");
                }
            }
        }
        
        /// <summary>
        /// Ruft die eindeutige ID des übergeordneten Containers (z.B. eines Dokumentenordners)
        /// ab oder legt diese fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ParentID {
            get {
                return this.ParentIDField;
            }
            set {
                if ((this.ParentIDField.Equals(value) != true)) {
                    this.ParentIDField = value;
                    this.RaisePropertyChanged("ParentID");
                }
            }
        }
        
        /// <summary>
        /// Ruft den Backend-internen Pfad zum jeweiligen Datenbankeintrag (z.B. Ordner) ab oder
        /// legt diesen fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                if ((object.ReferenceEquals(this.PathField, value) != true)) {
                    this.PathField = value;
                    this.RaisePropertyChanged("Path");
                }
            }
        }
        
        /// <summary>
        /// Ruft die Unterelemente des aktuellen Items ab.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<SydaRel.EvdavexServices.TreeItem> Children {
            get {
                if ((this.Children_BackingField == null)) {
                    this.Children_BackingField = new System.Collections.Generic.Dictionary<int, SydaRel.EvdavexServices.TreeItem>();
                }
                if (((this.items == null) 
                            || (this.items_IsDirty == true))) {
                    this.items_IsDirty = false;
                    this.items = new System.Collections.ObjectModel.ReadOnlyCollection<SydaRel.EvdavexServices.TreeItem>(System.Linq.Enumerable.ToList(this.Children_BackingField.Values));
                }
                return this.items;
            }
        }

        /// <summary> Parent folder, if loaded. </summary>
        public TreeItem Parent
        {
            get { return this.Parent_BackingField; }
            internal set { this.Parent_BackingField = value; }
        }

        /// <summary> containing Dataroom object, if loaded. </summary>
        public Dataroom Dataroom
        {
            get { return this.Dataroom_BackingField; }
            internal set { this.Dataroom_BackingField = value; }
        }

        public override string ToString()
        {
            return string.Format("{0} [{1}]", this.Name, this.Type );
        }

        public override bool Equals(object obj)
        {
            var item = obj as TreeItem;
            return item != null && GetHashCode() == item.GetHashCode();
        }

        public override int GetHashCode()
        {
            return string.Format("{0}-{1}-{2}-{3}", this.ID, this.ParentID, this.Name, this.Type).GetHashCode();
        }

        /// <summary>
        /// Adds a child item and sets its parent and dataroom.
        /// </summary>
        public void AddChild(TreeItem childItem)
        {
            childItem.Parent = this;
            childItem.Dataroom = this.Dataroom;
            this.Children_BackingField[childItem.ID] = childItem;
            this.items_IsDirty = true;
        }

        public void RemoveChild(TreeItem item)
        {
            this.items_IsDirty = true;
            Children_BackingField[item.ID].Parent = null;
            Children_BackingField.Remove(item.ID);
        }

        private Dictionary<int, TreeItem> Children_BackingField = new Dictionary<int, TreeItem>();
        /// <summary> Called by WCF upon deserializing, client-only </summary>
        [OnDeserialized]
        internal void OnDeserialize(StreamingContext streamingContext)
        {
            Children_BackingField = new Dictionary<int,TreeItem>();
        }
    }
    
    /// <summary>
    /// Stellt eine Ergebnisanzeige für eine Suche dar.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchResult", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMode" +
        "l")]
    public class SearchResult : SydaRel.EvdavexServices.TreeItem {
        private double NormalizedRankingField;
        
        private int RankingField;
        
        /// <summary>
        /// Ruft die normalisierte Gewichtung für die Übereinstimmung der Suche ab.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double NormalizedRanking {
            get {
                return this.NormalizedRankingField;
            }
            set {
                if ((this.NormalizedRankingField.Equals(value) != true)) {
                    this.NormalizedRankingField = value;
                    this.RaisePropertyChanged("NormalizedRanking");
                }
            }
        }
        
        /// <summary>
        /// Ruft die Gewichtung für die Übereinstimmung der Suche ab.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Ranking {
            get {
                return this.RankingField;
            }
            set {
                if ((this.RankingField.Equals(value) != true)) {
                    this.RankingField = value;
                    this.RaisePropertyChanged("Ranking");
                }
            }
        }
    }
    
    /// <summary>
    /// Basisklasse für Dokumente und Ordner (Backend-seitig).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Document))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Folder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VersionableItem))]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContentItem", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMode" +
        "l")]
    public class ContentItem : SydaRel.EvdavexServices.TreeItem {
        private System.DateTime ContentModifiedField;
        
        private System.Nullable<bool> IsAutoVersionedField;
        
        private System.Nullable<int> RetentionDaysField;
        
        private System.Nullable<int> SecurityCategoryIDField;
        
        /// <summary>
        /// Ruft das Datum der letzten Änderung am Inhalt ab oder legt dieses fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime ContentModified {
            get {
                return this.ContentModifiedField;
            }
            set {
                if ((this.ContentModifiedField.Equals(value) != true)) {
                    this.ContentModifiedField = value;
                    this.RaisePropertyChanged("ContentModified");
                }
            }
        }
        
        /// <summary>
        /// Ruft einen Wert ab oder legt diesen fest, der angibt, ob eine automatische Versionierung
        /// durchgeführt werden soll.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> IsAutoVersioned {
            get {
                return this.IsAutoVersionedField;
            }
            set {
                if ((this.IsAutoVersionedField.Equals(value) != true)) {
                    this.IsAutoVersionedField = value;
                    this.RaisePropertyChanged("IsAutoVersioned");
                }
            }
        }
        
        /// <summary>
        /// Ruft die Aufbewahrungsdauer in Tagen ab oder legt diese fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> RetentionDays {
            get {
                return this.RetentionDaysField;
            }
            set {
                if ((this.RetentionDaysField.Equals(value) != true)) {
                    this.RetentionDaysField = value;
                    this.RaisePropertyChanged("RetentionDays");
                }
            }
        }
        
        /// <summary>
        /// Ruft die einzigartige ID zur entsprechenden Security-Kategorie ab oder legt diese fest.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> SecurityCategoryID {
            get {
                return this.SecurityCategoryIDField;
            }
            set {
                if ((this.SecurityCategoryIDField.Equals(value) != true)) {
                    this.SecurityCategoryIDField = value;
                    this.RaisePropertyChanged("SecurityCategoryID");
                }
            }
        }
    }
}
