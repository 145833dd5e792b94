using System.Collections.Generic;
using Evdavex.Client.Common.Enums;
using Evdavex.Common;
using PostSharp.Aspects;

namespace Evdavex.Client.Office.Core.Converters
{
    /// <summary>
    /// Maps PostSharp's FlowBehavior to ExceptionFlowBehavior in both directions.
    /// </summary>
    public class ExceptionFlowBehaviorConverter : Evdavex.Client.Tools.Converters.EnumTypeConverterGeneric<FlowBehavior, ExceptionFlowBehavior>
    {
        // Need to be written out because Postsharp compiler is failing when trying to find
        // params in the similar enums. because they are in different namespaces and have
        // the same params
        private static readonly List<KeyValuePair<FlowBehavior, ExceptionFlowBehavior>> EXCEPTION_FLOWBEHAVIOR = new List<KeyValuePair<FlowBehavior, ExceptionFlowBehavior>>()
        {
            new KeyValuePair<FlowBehavior, ExceptionFlowBehavior>(FlowBehavior.Continue, ExceptionFlowBehavior.Continue),
            new KeyValuePair<FlowBehavior, ExceptionFlowBehavior>(FlowBehavior.Default, ExceptionFlowBehavior.Default),
            new KeyValuePair<FlowBehavior, ExceptionFlowBehavior>(FlowBehavior.MarkAsHandled, ExceptionFlowBehavior.MarkAsHandled),
            new KeyValuePair<FlowBehavior, ExceptionFlowBehavior>(FlowBehavior.RethrowException, ExceptionFlowBehavior.RethrowException),
            new KeyValuePair<FlowBehavior, ExceptionFlowBehavior>(FlowBehavior.Return, ExceptionFlowBehavior.Return),
            new KeyValuePair<FlowBehavior, ExceptionFlowBehavior>(FlowBehavior.ThrowException, ExceptionFlowBehavior.ThrowException)
        };

        public ExceptionFlowBehaviorConverter() : base(EnumConvertType.Single, EXCEPTION_FLOWBEHAVIOR) { }
    }
}
