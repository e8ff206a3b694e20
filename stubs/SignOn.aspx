<%@ Page Language="C#" %>
<%-- Stand-in for the trading site's sign-on, which is not in this code: it signs on the
     client id given as ?ClientId= and opens the Ledger Report. --%>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        Session["TradingId"] = Request.QueryString["ClientId"];
        Session[Bean.Constants.SESSION_BENEDETAILS] = new Entity.DTOBase();
        Response.Redirect("frmLedgerReport.aspx");
    }
</script>
