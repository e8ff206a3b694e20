/*
 * A date-entry user control: a text box plus a calendar panel that a button toggles. Its string
 * settings come from markup and are applied on every load, but the box is prefilled with today
 * only on the first request. Dates go in and out of the box in DateFormat with the invariant
 * culture, and GetDate parses the box back.
 */
using System;
using System.Globalization;
using System.Web.UI;

namespace FT.PaymentGateway
{
    // A date box with a calendar that pops up at XaxisVal, YaxisVal. "Y"/"N" settings: AlphaAllowed, Enabled, TodayDate.
    public partial class DateTimePickerUC : UserControl
    {
        public string TextClass, TdClass, AlphaAllowed, Enabled, DateFormat, TodayDate, XaxisVal, YaxisVal;

        public DateTime GetDate
        {
            // Throws FormatException if the box text doesn't match DateFormat exactly.
            get { return DateTime.ParseExact(txtDate.Text, DateFormat, CultureInfo.InvariantCulture); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && TodayDate == "Y")
            {
                txtDate.Text = DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            txtDate.CssClass = TextClass;
            // Anything but "N", including null, leaves both enabled.
            txtDate.Enabled = btnCalendar.Enabled = Enabled != "N";
            txtDate.Attributes["tabindex"] = Attributes["tabindex"];
            if (AlphaAllowed == "N")
            {
                // Blocks letter keystrokes only; pasted text is not checked.
                txtDate.Attributes["onkeypress"] = "return !/[a-z]/i.test(String.fromCharCode(event.which || event.keyCode));";
            }
            pnlCalendar.Style["left"] = XaxisVal;
            pnlCalendar.Style["top"] = YaxisVal;
        }

        protected void btnCalendar_Click(object sender, EventArgs e)
        {
            DateTime dtDate;
            // An unparsable box leaves the calendar on its current month.
            if (DateTime.TryParseExact(txtDate.Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate))
            {
                calDate.VisibleDate = dtDate;
            }
            pnlCalendar.Visible = !pnlCalendar.Visible;
        }

        protected void calDate_SelectionChanged(object sender, EventArgs e)
        {
            txtDate.Text = calDate.SelectedDate.ToString(DateFormat, CultureInfo.InvariantCulture);
            pnlCalendar.Visible = false;
        }
    }
}
