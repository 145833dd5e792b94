namespace Evdavex.Tests.Helper
{
    using System.Collections.Generic;
    using System.Reflection;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Office.Core;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Helper;
    using Evdavex.Client.Office.Helper.Util;

    using Xunit;

    /// <summary>
    /// The helper's jobs that run without WPF: reading an evdavex: link and filling a mail template.
    /// The container is set up the way App.Application_Startup does it (Logger and DesignTime read it).
    /// </summary>
    public class HelperTests
    {
        static HelperTests()
        {
            DependencyContainer.SetupDependencyContainer(new ApplicationInfo(typeof(HelperArguments).Assembly, OneClientComponentType.OfficeHelper, "*.*", new[] { "*.*" }));
        }

        [Fact]
        public void LinksAreReadByModeAndPosition()
        {
            // as 006 MailHtmlWrapper.AddDirectLink builds it (sender escaped as a shell hands it on)
            var download = new HelperArguments("evdavex:download&dr.example.test&42&anna%40example.test&o");
            Assert.Equal(HelperMode.Download, download.Mode);
            Assert.Equal("dr.example.test", download.ServerUrl);
            Assert.Equal(42, download.ItemId);
            Assert.Equal("anna@example.test", download.Sender);
            Assert.Equal("o", download.PermissionsRequested);

            // as 006 EvdavexDisplayedMail.CheckMailAndAddLink builds it: user id before the sender
            var request = new HelperArguments("evdavex:permissionrequest&dr.example.test&42&7&bob@example.test&e");
            Assert.Equal(HelperMode.PermissionRequest, request.Mode);
            Assert.Equal(7, request.UserID);
            Assert.Equal("bob@example.test", request.Sender);
            Assert.Equal("e", request.PermissionsRequested);

            // as 006 MailHtmlWrapper.ReplaceDirectLinksWithOtp builds it
            var otp = new HelperArguments("evdavex:otp&dr.example.test&42");
            Assert.Equal(HelperMode.TotpLogin, otp.Mode);
            Assert.Equal(42, otp.ItemId);
            Assert.Null(otp.Sender);

            Assert.Equal(0, (int)new HelperArguments("evdavex:upload&dr.example.test&42").Mode);
        }

        [Fact]
        public void MailTemplatesAreFilledFromTheirResources()
        {
            var values = new Dictionary<string, string>
            {
                { "{DATAROOM_NAME}", "Deal Room" },
                { "{ITEM_NAME}", "Contract.docx" },
                { "{ITEM_URL}", "https://dr.example.test/newdr/drcontent.aspx?intObjectID=42" },
                { "{USER}", "Anna" }
            };

            var request = MailBodyReplacement.GetText(values, "Evdavex.Client.Office.Helper.Resources.Mail.request_permissions.htm");
            Assert.Contains("<a href=\"https://dr.example.test/newdr/drcontent.aspx?intObjectID=42\">Contract.docx</a>", request);
            Assert.Contains("id=\"PermissionRequestButton\"", request); // where 006 adds the grant link
            Assert.DoesNotContain("{", request);

            var granted = MailBodyReplacement.GetText(values, "Evdavex.Client.Office.Helper.Resources.Mail.permissions_granted.htm");
            Assert.Contains("id=\"PermissionGrantedButton\"", granted);
            Assert.DoesNotContain("{", granted);
        }
    }
}
