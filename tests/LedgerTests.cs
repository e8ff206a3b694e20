/*
 * NUnit tests that drive the running Ledger Report page over HTTP. A nested WebClient keeps
 * cookies, so the session started by SignOn carries through, and it replays the __-named hidden
 * fields of the last page on each post. Refs pulls the grid's reference numbers, so each test
 * compares the rows shown, in order, for one set of filters.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using NUnit.Framework;

namespace FT.PaymentGateway.Tests
{
    // Drives the Ledger Report as the site serves it; `make test` starts the site first.
    [TestFixture]
    public class LedgerReportTests
    {
        /// <summary>
        /// Every request goes to this base address, so the site must already be listening there.
        /// </summary>
        const string sSite = "http://127.0.0.1:8080/";

        // A browser: keeps the session cookie and posts the form back with the page's hidden fields.
        class Browser : WebClient
        {
            /// <summary>
            /// One container per Browser, so each test gets its own session.
            /// </summary>
            CookieContainer oCookies = new CookieContainer();
            public string sPage;

            protected override WebRequest GetWebRequest(Uri oUri)
            {
                // Attaching the container to each request keeps the session cookie between calls.
                HttpWebRequest oRequest = (HttpWebRequest)base.GetWebRequest(oUri);
                oRequest.CookieContainer = oCookies;
                return oRequest;
            }

            public string Open(string sPath)
            {
                // Remembered so the next Post can copy its hidden fields.
                return sPage = DownloadString(sSite + sPath);
            }

            public string Post(NameValueCollection oFields)
            {
                // Only matches hidden fields written with name, id and value in that order.
                foreach (Match oHidden in Regex.Matches(sPage, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                {
                    // Fields the caller set, such as __EVENTTARGET, win over the page's copy.
                    if (oFields[oHidden.Groups[1].Value] == null) oFields[oHidden.Groups[1].Value] = oHidden.Groups[2].Value;
                }
                // Always posts to the report page, whatever page was opened last.
                return sPage = Encoding.UTF8.GetString(UploadValues(sSite + "frmLedgerReport.aspx", oFields));
            }

            public string Submit(string sTransaction, string sOperator, string sAmount, string sProduct, string sFrom, string sTo)
            {
                // The $ names are the pickers' text boxes as posted, and the btnSubmit field
                // carries the button's click.
                return Post(new NameValueCollection { { "ddlTransaction", sTransaction }, { "ddlAmount", sOperator }, { "txtAmount", sAmount }, { "ddlProduct", sProduct }, { "dtFromDate$txtDate", sFrom }, { "dtToDate$txtDate", sTo }, { "btnSubmit", "Submit" } });
            }
        }

        static Browser SignOn(string sClientId)
        {
            Browser oBrowser = new Browser();
            // Open keeps the response in sPage, so the first post reads its hidden fields.
            oBrowser.Open("SignOn.aspx?ClientId=" + sClientId);
            return oBrowser;
        }

        // The reference numbers of the grid's rows, in their order.
        static string Refs(string sPage)
        {
            StringBuilder sRefs = new StringBuilder();
            // Only cells holding R plus four digits count, in page order.
            foreach (Match oRef in Regex.Matches(sPage, @"<td>(R\d{4})</td>")) sRefs.Append(" " + oRef.Groups[1].Value);
            return sRefs.ToString().Trim();
        }

        [Test]
        public void OpenPage_ShowsTitleThemeAndTodayInBothPickers()
        {
            string sPage = SignOn("C001").sPage;
            StringAssert.IsMatch(@"<title>\s*Transfer Fund - Ledger Report\s*</title><link href=""/CSS/Blue.css""", sPage);
            // Two value attributes equal to today's dd-MM-yyyy date: one per picker.
            Assert.AreEqual(2, Regex.Matches(sPage, "value=\"" + DateTime.Today.ToString("dd-MM-yyyy") + "\"").Count);
            // The grid stays empty until a submit.
            Assert.AreEqual("", Refs(sPage));
        }

        [Test]
        public void Submit_ListsTheClientsRowsInDateOrderWithAllColumns()
        {
            // Transaction 'B', operator '0', an empty amount and product '0' leave only the client
            // and date filters.
            string sPage = SignOn("C001").Submit("B", "0", "", "0", "01-11-2026", "05-11-2026");
            Assert.AreEqual("R1001 R1002 R1003 R1004", Refs(sPage));
            // The row with no credit shows &nbsp; in that column.
            StringAssert.Contains("<td>C001</td><td>R1002</td><td>IPO bid ABC Ltd</td><td align=\"right\">1500</td><td align=\"right\">&nbsp;</td><td align=\"right\">3500</td><td align=\"center\">02-11-2026 10:15:00 AM</td>", sPage);
        }

        [TestCase("C", "0", "", "0", "01-11-2026", "30-11-2026", "R1001 R1004 R1005 R1008 R1011", TestName = "Credit")]
        [TestCase("D", "0", "", "8", "01-11-2026", "30-11-2026", "R1003 R1007 R1009 R1012", TestName = "Debit of one product")]
        [TestCase("B", "0", "1000", "0", "01-11-2026", "30-11-2026", "R1003 R1005 R1007 R1009 R1012", TestName = "Amount below")]
        [TestCase("B", "1", "2000", "0", "01-11-2026", "30-11-2026", "R1001 R1010 R1011", TestName = "Amount above")]
        [TestCase("B", "0", "", "0", "25-11-2026", "25-11-2026", "R1012", TestName = "One day, To day included, other client's row left out")]
        [TestCase("B", "0", "", "0", "26-11-2026", "30-11-2026", "", TestName = "No match")]
        public void Submit_AppliesEveryFilter(string sTransaction, string sOperator, string sAmount, string sProduct, string sFrom, string sTo, string sExpected)
        {
            string sPage = SignOn("C001").Submit(sTransaction, sOperator, sAmount, sProduct, sFrom, sTo);
            Assert.AreEqual(sExpected, Refs(sPage));
            // The no-records text must appear exactly when no rows are expected.
            Assert.AreEqual(sExpected == "", sPage.Contains("No records found"));
        }

        [Test]
        public void FromAfterTo_ShowsTheMessageAndClearsTheRows()
        {
            Browser oBrowser = SignOn("C001");
            // This submit fills the grid first, so the check below proves the rows are cleared.
            oBrowser.Submit("B", "0", "", "0", "01-11-2026", "05-11-2026");
            string sPage = oBrowser.Submit("B", "0", "", "0", "06-11-2026", "05-11-2026");
            StringAssert.Contains("From Date should be lesser than To Date.", sPage);
            Assert.AreEqual("", Refs(sPage));
        }

        [Test]
        public void PagerLink_ShowsTheNextPageOfTheSameQuery()
        {
            Browser oBrowser = SignOn("C001");
            // The first page holds ten rows, so page 2 gets the remaining two.
            Assert.AreEqual("R1001 R1002 R1003 R1004 R1005 R1006 R1007 R1008 R1009 R1010", Refs(oBrowser.Submit("B", "0", "", "0", "01-11-2026", "30-11-2026")));
            // Page$2 through __EVENTTARGET acts as the grid's pager link, and the filters are
            // posted again with it.
            string sPage = oBrowser.Post(new NameValueCollection { { "__EVENTTARGET", "grdLedgerReport" }, { "__EVENTARGUMENT", "Page$2" }, { "ddlTransaction", "B" }, { "ddlAmount", "0" }, { "txtAmount", "" }, { "ddlProduct", "0" }, { "dtFromDate$txtDate", "01-11-2026" }, { "dtToDate$txtDate", "30-11-2026" } });
            Assert.AreEqual("R1011 R1012", Refs(sPage));
        }

        [Test]
        public void QueryError_PopsUpAndShowsTheDescription_ThenTheNextSubmitWorks()
        {
            Browser oBrowser = SignOn("C001");
            // 'abc' can't be read as an amount, so the query fails and the page shows the error.
            string sPage = oBrowser.Submit("B", "0", "abc", "0", "01-11-2026", "30-11-2026");
            StringAssert.Contains("alert(\"ERR: Input string was not in a correct format.\")", sPage);
            StringAssert.Contains("Inner Exception Error : Input string was not in a correct format.", sPage);
            // The next submit succeeds, so the error leaves nothing behind in the session.
            Assert.AreEqual("R1001", Refs(oBrowser.Submit("B", "0", "", "0", "01-11-2026", "01-11-2026")));
        }

        [Test]
        public void Submit_WithoutSignOn_ShowsTheExceptionMessage()
        {
            // Skips SignOn, so this browser's session gets nothing from it.
            Browser oBrowser = new Browser();
            oBrowser.Open("frmLedgerReport.aspx");
            StringAssert.Contains("Exception Error: ", oBrowser.Submit("B", "0", "", "0", "01-11-2026", "30-11-2026"));
        }

        [Test]
        public void CalendarDay_LandsInTheBoxAndSubmitUsesIt()
        {
            Browser oBrowser = SignOn("C001");
            // Posting the button's name opens the From picker's calendar panel.
            oBrowser.Post(new NameValueCollection { { "dtFromDate$txtDate", "15-11-2026" }, { "dtToDate$txtDate", "05-11-2026" }, { "dtFromDate$btnCalendar", "..." } });
            // The Web Forms Calendar posts a day as its count of days since 1 January 2000.
            int nDay = (new DateTime(2026, 11, 2) - new DateTime(2000, 1, 1)).Days;
            string sPage = oBrowser.Post(new NameValueCollection { { "__EVENTTARGET", "dtFromDate$calDate" }, { "__EVENTARGUMENT", nDay.ToString() }, { "dtFromDate$txtDate", "15-11-2026" }, { "dtToDate$txtDate", "05-11-2026" } });
            // Reads the From box back from the returned page.
            string sFrom = Regex.Match(sPage, "value=\"([^\"]*)\" maxlength=\"10\" name=\"dtFromDate\\$txtDate\"").Groups[1].Value;
            Assert.AreEqual("02-11-2026", sFrom);
            // The picked day replaces the typed 15-11-2026, so the submit lists the rows from 2 to
            // 5 November.
            Assert.AreEqual("R1002 R1003 R1004", Refs(oBrowser.Submit("B", "0", "", "0", sFrom, "05-11-2026")));
        }
    }
}
