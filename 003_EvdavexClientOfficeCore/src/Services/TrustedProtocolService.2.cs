/*
 * Adds a machine-level step to the inherited protocol check and registration. Both overrides
 * return false as soon as the base call fails. Otherwise they register the machine protocol and
 * return the parameterless CheckProtocol result, so base success alone never yields true.
 */
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Services.NetworkAdapter;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// Service for registering and using a client protocol
    /// </summary>
    public partial class TrustedProtocolService : ITrustedProtocolService
    {
        [MethodTraceLogging]
        public override bool CheckProtocol(string appName)
        {
            // The base check runs first; if it fails, RegisterMachineProtocol is skipped.
            bool checkProtocol = base.CheckProtocol(appName);
            if (!checkProtocol)
            {
                return false;
            }
            this.RegisterMachineProtocol();

            // The answer after registration comes from the parameterless overload, not from the
            // base result.
            return this.CheckProtocol();
        }

        [MethodTraceLogging]
        public override bool RegisterProtocol(string appName)
        {
            var registerProtocol = base.RegisterProtocol(appName);
            if (!registerProtocol)
            {
                return false;
            }
            // Registration follows the same order as the check: base first, then machine, then
            // verification.
            this.RegisterMachineProtocol();
            return this.CheckProtocol();
        }
    }
}
