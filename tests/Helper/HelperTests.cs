/*
 * Fills the two permission mail templates from HTML resources and checks the links and button ids
 * they must contain. It also checks that every brace placeholder was replaced. The static
 * constructor runs once, before any test of the class, so the dependency container is set up
 * before the code under test reads it.
 */
namespace Evdavex.Tests.Helper
{
    using System.Collections.Generic;
    using System.Reflection;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Office.Core;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Helper.Util;

    using Xunit;

    /// <summary>
    /// The helper's job that runs without WPF: filling a mail template.
    /// The container is set up the way App.Application_Startup does it (Logger and DesignTime read it).
    /// </summary>
    public class HelperTests
    {
        static HelperTests()
        {
            DependencyContainer.SetupDependencyContainer(new ApplicationInfo(typeof(MailBodyReplacement).Assembly, OneClientComponentType.ProtocolHandler, "*.*", new[] { "*.*" }));
        }

        [Fact]
        public void MailTemplatesAreFilledFromTheirResources()
        {
            // The keys include their braces and are replaced literally wherever they appear in the
            // template.
            var values = new Dictionary<string, string>
            {
                { "{DATAROOM_NAME}", "Deal Room" },
                { "{ITEM_NAME}", "Contract.docx" },
                { "{ITEM_URL}", "https://dr.example.test/newdr/drcontent.aspx?intObjectID=42" },
                { "{USER}", "Anna" }
            };

            // The resource name is the full manifest name: root namespace plus folder path, joined
            // by dots.
            var request = MailBodyReplacement.GetText(values, "Evdavex.Client.Office.Helper.Resources.Mail.request_permissions.htm");
            Assert.Contains("<a href=\"https://dr.example.test/newdr/drcontent.aspx?intObjectID=42\">Contract.docx</a>", request);
            Assert.Contains("id=\"PermissionRequestButton\"", request); // where 006 adds the grant link
            // Checks that no placeholder is left. Any other brace in the template would also fail
            // this assertion.
            Assert.DoesNotContain("{", request);

            var granted = MailBodyReplacement.GetText(values, "Evdavex.Client.Office.Helper.Resources.Mail.permissions_granted.htm");
            Assert.Contains("id=\"PermissionGrantedButton\"", granted);
            Assert.DoesNotContain("{", granted);
        }
    }
}
