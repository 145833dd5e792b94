using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace SydaRel.EvdavexServices
{
    /// <summary>
    /// A collaboration Item
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CollaborationItem", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [KnownType(typeof(Milestone))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(Vote))]
    [KnownType(typeof(CalendarEvent))]
    public class CollaborationItem : TreeItem
    {
        private DateTime? endDateField;

        [DataMember(IsRequired = true)]
        public DateTime? EndDate
        {
            get { return endDateField; }
            set
            {
                if (!endDateField.Equals(value))
                {
                    endDateField = value;
                    RaisePropertyChanged("EndDate");
                }
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Milestone", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class Milestone : CollaborationItem
    {
        private ItemIDAndVersion[] connectionsField;
        private MilestoneStatus? statusField;

        [DataMember(IsRequired = true)]
        public ItemIDAndVersion[] Connections
        {
            get { return connectionsField; }
            set
            {
                if (!ReferenceEquals(connectionsField, value))
                {
                    connectionsField = value;
                    RaisePropertyChanged("Connections");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public MilestoneStatus? Status
        {
            get { return statusField; }
            set
            {
                if (!statusField.Equals(value))
                {
                    statusField = value;
                    RaisePropertyChanged("Status");
                }
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Task", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class Task : CollaborationItem
    {
        private ContributorIDAndStatus[] contributorsField;
        private int? resultObjectIDField;
        private TaskStatus? statusField;

        [DataMember(IsRequired = true)]
        public ContributorIDAndStatus[] Contributors
        {
            get { return contributorsField; }
            set
            {
                if (!ReferenceEquals(contributorsField, value))
                {
                    contributorsField = value;
                    RaisePropertyChanged("Contributors");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public int? ResultObjectID
        {
            get { return resultObjectIDField; }
            set
            {
                if (!resultObjectIDField.Equals(value))
                {
                    resultObjectIDField = value;
                    RaisePropertyChanged("ResultObjectID");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public TaskStatus? Status
        {
            get { return statusField; }
            set
            {
                if (!statusField.Equals(value))
                {
                    statusField = value;
                    RaisePropertyChanged("Status");
                }
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Vote", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class Vote : CollaborationItem
    {
        private bool hasAllVoteOptionsField;
        private int? linkedItemIDField;
        private int? negativeCountField;
        private int? neutralCountField;
        private int? positiveCountField;
        private VoteStatus? statusField;
        private int totalCountField;
        private VoterIDAndStatus[] votersField;

        [DataMember]
        public bool HasAllVoteOptions
        {
            get { return hasAllVoteOptionsField; }
            set
            {
                if (!hasAllVoteOptionsField.Equals(value))
                {
                    hasAllVoteOptionsField = value;
                    RaisePropertyChanged("HasAllVoteOptions");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public int? LinkedItemID
        {
            get { return linkedItemIDField; }
            set
            {
                if (!linkedItemIDField.Equals(value))
                {
                    linkedItemIDField = value;
                    RaisePropertyChanged("LinkedItemID");
                }
            }
        }

        [DataMember]
        public int? NegativeCount
        {
            get { return negativeCountField; }
            set
            {
                if (!negativeCountField.Equals(value))
                {
                    negativeCountField = value;
                    RaisePropertyChanged("NegativeCount");
                }
            }
        }

        [DataMember]
        public int? NeutralCount
        {
            get { return neutralCountField; }
            set
            {
                if (!neutralCountField.Equals(value))
                {
                    neutralCountField = value;
                    RaisePropertyChanged("NeutralCount");
                }
            }
        }

        [DataMember]
        public int? PositiveCount
        {
            get { return positiveCountField; }
            set
            {
                if (!positiveCountField.Equals(value))
                {
                    positiveCountField = value;
                    RaisePropertyChanged("PositiveCount");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public VoteStatus? Status
        {
            get { return statusField; }
            set
            {
                if (!statusField.Equals(value))
                {
                    statusField = value;
                    RaisePropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public int TotalCount
        {
            get { return totalCountField; }
            set
            {
                if (!totalCountField.Equals(value))
                {
                    totalCountField = value;
                    RaisePropertyChanged("TotalCount");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public VoterIDAndStatus[] Voters
        {
            get { return votersField; }
            set
            {
                if (!ReferenceEquals(votersField, value))
                {
                    votersField = value;
                    RaisePropertyChanged("Voters");
                }
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "QandA", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public class QandA : BLItem
    {
        private bool isAnsweredField;
        private bool isPublicField;
        private string questionField;
        private int referencedObjectIDField;

        [DataMember]
        public bool IsAnswered
        {
            get { return isAnsweredField; }
            set
            {
                if (!isAnsweredField.Equals(value))
                {
                    isAnsweredField = value;
                    RaisePropertyChanged("IsAnswered");
                }
            }
        }

        [DataMember]
        public bool IsPublic
        {
            get { return isPublicField; }
            set
            {
                if (!isPublicField.Equals(value))
                {
                    isPublicField = value;
                    RaisePropertyChanged("IsPublic");
                }
            }
        }

        [DataMember]
        public string Question
        {
            get { return questionField; }
            set
            {
                if (!ReferenceEquals(questionField, value))
                {
                    questionField = value;
                    RaisePropertyChanged("Question");
                }
            }
        }

        [DataMember(IsRequired = true)]
        public int ReferencedObjectID
        {
            get { return referencedObjectIDField; }
            set
            {
                if (!referencedObjectIDField.Equals(value))
                {
                    referencedObjectIDField = value;
                    RaisePropertyChanged("ReferencedObjectID");
                }
            }
        }
    }
}
