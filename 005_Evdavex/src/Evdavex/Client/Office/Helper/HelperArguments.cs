namespace Evdavex.Client.Office.Helper
{
    using System;

    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Office.Core.Logging;

    /// <summary>
    /// The fields of one evdavex: link (mode, then fields split on '&amp;' by position), read the way
    /// App.Application_Startup hands them on; a plain class so the link reading runs without WPF.
    /// </summary>
    public class HelperArguments
    {
        public HelperMode Mode { get; private set; }
        public string ServerUrl { get; private set; }
        public int ItemId { get; private set; }
        public int UserID { get; private set; }
        public string Sender { get; private set; }
        public string PermissionsRequested { get; private set; }

        public HelperArguments(string arg)
        {
            var unescapedArgs = Uri.UnescapeDataString(arg);
            var cleanargs = unescapedArgs.Replace("evdavex:", string.Empty);
            var completeargs = cleanargs.Split(new Char[] { '&' });
            var mode = completeargs[0];

            Logger.Write("mode: " + mode);
            switch (mode.ToLower())
            {
                case "download":
                    Mode = HelperMode.Download;
                    break;
                case "permissionrequest":
                    Mode = HelperMode.PermissionsRequest;
                    break;
                case "otp":
                    Mode = HelperMode.Otp;
                    break;
            }

            if (Mode == HelperMode.Otp)
            {
                ServerUrl = completeargs[1];
                Logger.Write("serverUrl: " + ServerUrl);

                ItemId = Convert.ToInt32(completeargs[2]);
                Logger.Write("itemId: " + ItemId);
            }

            if (Mode == HelperMode.Download)
            {
                ServerUrl = completeargs[1];
                Logger.Write("serverUrl: " + ServerUrl);

                ItemId = Convert.ToInt32(completeargs[2]);
                Logger.Write("itemId: " + ItemId);
                Sender = completeargs[3];
                PermissionsRequested = completeargs[4];
            }

            if (Mode == HelperMode.PermissionsRequest)
            {
                ServerUrl = completeargs[1];
                Logger.Write("serverUrl: " + ServerUrl);

                ItemId = Convert.ToInt32(completeargs[2]);
                Logger.Write("itemId: " + ItemId);

                UserID = Convert.ToInt32(completeargs[3]);
                Logger.Write("UserID: " + UserID);
                Sender = completeargs[4];
                PermissionsRequested = completeargs[5];
            }
        }
    }
}
