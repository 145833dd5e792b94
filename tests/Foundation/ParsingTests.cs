/*
 * Pins down three parsers: taking an e-mail address out of descriptive text, finding the login
 * token in a cookie header after other cookies, and reading an XML decimal written with a dot
 * while the thread's culture uses commas.
 */
using System.Globalization;
using System.Threading;
using System.Xml;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Tools.Services;
using Xunit;

namespace Evdavex.Tests.Foundation
{
    public class ParsingTests
    {
        [Fact]
        public void GetCanonicalEmail_takes_the_whole_address_after_descriptive_text()
        {
            Assert.True(StringUtil.GetCanonicalEmail(out var parsed, "mail address: MyEmailAddress@domain.com"));
            Assert.Equal("MyEmailAddress@domain.com", parsed);
        }

        [Fact]
        public void CheckSamlLoginCookie_finds_the_token_after_other_cookies()
        {
            // The cookie's value itself contains '=', and only the part after the "PIN=" prefix
            // counts as the token.
            Assert.True(new SamlTokenFromCookieService().CheckSamlLoginCookie("ASP.NET_SessionId=abc; apilogintoken=PIN=xyz", out var token));
            Assert.Equal("xyz", token);
        }

        [Fact]
        public void XmlDecimalReadsTheSameOnAMachineWithDecimalCommas()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so a parse that followed the current culture
            // would not read "1.5" as 1.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml("<evdavex><ratio>1.5</ratio></evdavex>");
                Assert.Equal(1.5, XmlUtil.GetDouble(xml, "/ratio", 0));
            }
            finally
            {
                // The culture is put back in finally, so a failure here cannot leave later tests
                // on this thread with a German culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
