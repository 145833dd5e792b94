/*
 * Maps UserInteractionResult values to Windows Forms DialogResult values and back through the
 * two-way lookup of its base class, and exports itself through MEF under the converter interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Common;

namespace Evdavex.Client.Tools.Converters
{
    /// <summary>
    /// Importers ask for IEnumTypeConverter&lt;UserInteractionResult, DialogResult&gt; rather than
    /// this class, because that interface is the exported contract.
    /// </summary>
    [Export(typeof(IEnumTypeConverter<UserInteractionResult, DialogResult>))]
    public class UserIteractionResultConverter:EnumTypeConverterGeneric<UserInteractionResult, DialogResult>
    {
        /// <summary>
        /// Eight pairs, with each value appearing once on each side, so Single lookups succeed in
        /// both directions; for example, Convert(DialogResult.Retry) returns
        /// UserInteractionResult.Retry. A value missing from this list makes Convert throw
        /// InvalidOperationException, so a new member of either enum needs its pair here.
        /// </summary>
        private static readonly List<KeyValuePair<UserInteractionResult, DialogResult>> lookup = new List<KeyValuePair<UserInteractionResult, DialogResult>>
                                                                                                     {
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.Abort, DialogResult.Abort),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.Cancel, DialogResult.Cancel),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.Ignore, DialogResult.Ignore),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.No, DialogResult.No),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.None, DialogResult.None),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.OK, DialogResult.OK),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.Retry, DialogResult.Retry),
                                                                                                         new KeyValuePair<UserInteractionResult, DialogResult>(UserInteractionResult.Yes, DialogResult.Yes)
                                                                                                     };

        /// <summary>
        /// MEF calls this parameterless constructor, and every instance shares the same static
        /// list; Single also makes Convert throw if a value ever matched two pairs.
        /// </summary>
        [ImportingConstructor]
        public UserIteractionResultConverter()
            :base(EnumConvertType.Single, lookup)
        {
            
        }
    }
}
