/*
 * Base page that gives forms a theme stylesheet URL and a startup alert.
 */
using System.Web;
using System.Web.UI;

namespace _FT.WebValidation
{
    public class BasePage : Page
    {
        // The theme's stylesheet, kept outside App_Themes (see README).
        protected string CSSFolder
        {
            get { return ResolveUrl("~/CSS/" + Theme + ".css"); }
        }

        protected void JSMsgBox(string sMessage)
        {
            // The encoder adds the surrounding quotes, and reusing one key means a second call in
            // the same request is ignored.
            ClientScript.RegisterStartupScript(GetType(), "JSMsgBox", "alert(" + HttpUtility.JavaScriptStringEncode(sMessage, true) + ");", true);
        }
    }
}
