/*
 * Opens an item in the web interface after signing in. On a long-running task it fetches the item
 * with authentication prompts forced to modal, then sets prompts back to silent. If the fetch
 * fails, it opens the item's web address directly and exits with 1. If it succeeds, it opens the
 * item through the object helper and exits with 0. Exceptions are logged and end the process with
 * 1.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Client.Common.ServerOperations.Enums;

namespace Evdavex.Client.Office.Helper.Util
{
    public class TotpLoginJob
    {

        private readonly MainWindow _updateWindow;
        
        public TotpLoginJob(MainWindow updateWindow)
        {
            _updateWindow = updateWindow;
        }

        public void PerformAction()
        {
            Task.Factory.StartNew(DoWork, TaskCreationOptions.LongRunning);
        }

        private void DoWork()
        {
            try
            {
                _updateWindow.SetActionLabel("Opening link...");
                
                // Forcing the modal prompt lets the user authenticate during this single request.
                // The level is set back to silent right after it.
                App.Server.SetPromptLevel(AuthenticationPrompt.ForceModal);

                // get item from server
                var result = App.Server.GetItemNoCache(App.ItemId);

                App.Server.SetPromptLevel(AuthenticationPrompt.Silent);

                if (result.Result != RequestResultCode.Successful)
                {
                    // The fallback link uses the same drcontent page as the download job's
                    // permission email.
                    new ProcessHelper().StartProcess(App.Server.URL + "newdr/drcontent.aspx?intObjectID=" + App.ItemId);
                    
                    Logger.Write("Unable to get item from server");
                    Environment.Exit(1);
                }

                var objectHelper = DependencyContainer.Instance.GetInstance<IObjectHelper>();
                objectHelper.OpenObjectInWebInterface(App.Server, App.ItemId);

                Environment.Exit(0);
            }
            catch (Exception e)
            {
                Logger.Write("PermissionJob.PerformAction() Error: " + e);
                Environment.Exit(1);
            }
        }
    }
}
