/*
 * Exports a class to MEF as an IHashingProvider whose contract name is the HashingName value's
 * text, so importers can pick a provider by that name.
 */
using System.ComponentModel.Composition;
using Evdavex.Client.Tools.Hashing.Enums;
using Evdavex.Security;

namespace Evdavex.Client.Tools.Hashing.Attributes
{
    public class ExportHashingProviderAttribute : ExportAttribute
    {
        public ExportHashingProviderAttribute(HashingName hashingName) : base(hashingName.ToString(), typeof(IHashingProvider))
        {
        } 
    }
}
