/*
 * Downloads WebForm1.aspx once and replays each button click as a form post built from that page's
 * hidden fields. It then reads the status box from the reply, checking the reply formats and that
 * the call counter grows only on calls without the exception box ticked.
 */
namespace Tests {
    using System.Collections.Specialized;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using Xunit;

    // WebForm1.aspx as a browser uses it: its buttons post the page back, and it calls the service.
    public class PageTests {

        private const string PageUrl = "http://127.0.0.1:8080/WebForm1.aspx";

        /// <summary>
        /// Builds a pattern from the element's id followed by the given pattern, and HTML-decodes
        /// capture group 1; when nothing matches, the group's value is empty, so a missing field
        /// gives an empty string.
        /// </summary>
        private static string Field(string html, string id, string pattern) {
            return HttpUtility.HtmlDecode(Regex.Match(html, "id=\"" + id + "\"" + pattern).Groups[1].Value);
        }

        private static string Click(string page, string button, bool exception) {
            NameValueCollection form = new NameValueCollection();
            form["__VIEWSTATE"] = Field(page, "__VIEWSTATE", " value=\"([^\"]*)\"");
            form["__EVENTVALIDATION"] = Field(page, "__EVENTVALIDATION", " value=\"([^\"]*)\"");
            // The posted value is the button name minus its six-letter prefix, e.g. "ButtonEcho"
            // gives "Echo".
            form[button] = button.Substring(6);
            if (exception) {
                form["CheckBoxException"] = "on";
            }
            string html = Encoding.UTF8.GetString(new WebClient().UploadValues(PageUrl, form));
            return Field(html, "TextBoxStatus", ">([^<]*)</textarea>").Trim();
        }

        [Fact]
        public void ButtonsShowTheResultAndCountOnlyCallsThatSucceed() {
            string page = new WebClient().DownloadString(PageUrl);

            // The counter is read from this first reply, so later numbers are checked against it
            // rather than a fixed start.
            Match test = Regex.Match(Click(page, "ButtonTest", false), @"^#(\d+) - Done \[time=\d+ms\]$");
            Assert.True(test.Success);
            int count = int.Parse(test.Groups[1].Value);
            Assert.Matches(@"^#" + (count + 1) + @": .+: This is a test message\.\n Done \[time=\d+ms\]$", Click(page, "ButtonEcho", false));

            Assert.Contains("This is an exception test", Click(page, "ButtonTest", true));
            Assert.Contains("This is an exception test", Click(page, "ButtonEcho", true));
            // Two failed clicks came in between, yet the count is only two past the first, so they
            // left it unchanged.
            Assert.Matches(@"^#" + (count + 2) + " - Done", Click(page, "ButtonTest", false));
        }
    }
}
