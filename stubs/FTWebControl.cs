// Stand-in for the outside FTWebControl library: only the two controls that
// frmLedgerReport.aspx uses, as the plain Web Forms controls they extend.
using System.Web.UI.WebControls;

namespace FTWebControl
{
    public class FTWebLiteral : Literal
    {
    }

    public class FTWebButton : Button
    {
    }
}
