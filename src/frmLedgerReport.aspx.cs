/*
 * Fetches a ledger report for the signed-in trading client and shows it in a paged grid. The
 * submit handler clears the message and grid, rejects a From date later than the To date, then
 * calls GetTransactionDetails. The paging handler sets the new page index and calls it again, so
 * every page change repeats the query. GetTransactionDetails takes the details object from
 * session, sets its client id, passes the filter controls to the data layer and binds the result
 * that ends up on that object.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Entity;
using Bean;
using Log;
using _FT.WebValidation;
using GenericBL;
using System.Security.Cryptography;

namespace FT.PaymentGateway
{
    public partial class frmLedgerReport :BasePage
    {
        void GetTransactionDetails()
        {
            try
            {
                DBL oBL = new DBL();
                DTOBase oD = (DTOBase)Session[Constants.SESSION_BENEDETAILS];
                // This writes into the object held in session; Convert.ToString turns a missing
                // TradingId into an empty string.
                oD.NewUser.ClientId =Convert.ToString( Session["TradingId"]);
                // The return value carries only error status; the rows to bind are read back from
                // oD.NewUser afterwards.
                string sError = oBL.LedgerReport_Select(oD, ddlTransaction.SelectedValue, txtAmount.Text, ddlProduct.SelectedValue, ddlAmount.SelectedValue, dtFromDate.GetDate, dtToDate.GetDate);
                //---- Error Handling ----
                if (sError == Constants.ErrConstIsNull) return;
                // A prefixed error is shown twice, in a script message box and in the label
                // together with the object's error description.
                if (sError.StartsWith(Constants.ErrPrefix))
                {
                    JSMsgBox(sError);
                    lblMessage.Text = "Inner Exception Error : " + oD.NewErrorObject.ErrorCodeDesc;
                    return;
                }
                //---- Error Handling ----
                if (oD.NewUser == null)
                {
                    lblMessage.Text = "No records found";
                    return;
                }
                else
                {
                    // The grid binds whatever object the data layer left in NewUser.
                    grdLedgerReport.DataSource = oD.NewUser;
                    grdLedgerReport.DataBind();
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred when there is one, so the label shows
                // the underlying cause.
                if (ex.InnerException != null)
                {
                    lblMessage.Text = "Inner Exception Error: " + ex.InnerException.Message;
                }
                else
                {
                    lblMessage.Text = "Exception Error: " + ex.Message;
                }
            }
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                lblMessage.Text = "";
                // Clearing first means a rejected date range or a failed query leaves an empty
                // grid, not the previous results.
                grdLedgerReport.DataSource = null;
                grdLedgerReport.DataBind();             
                // From the 10th to the 9th stops here, while equal dates pass through to the
                // query.
                if (dtFromDate.GetDate > dtToDate.GetDate)
                {
                    lblMessage.Text = "From Date should be lesser than To Date.";
                    return;
                }
                GetTransactionDetails();
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    lblMessage.Text = "Inner Exception Error: " + ex.InnerException.Message;
                }
                else
                {
                    lblMessage.Text = "Exception Error: " + ex.Message;
                }
            }
        }
        protected void grdLedgerReport_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The index is set before the query so that DataBind renders the requested page of
                // the newly fetched rows.
                grdLedgerReport.PageIndex = e.NewPageIndex;
                GetTransactionDetails();
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    lblMessage.Text = "Inner Exception Error: " + ex.InnerException.Message;
                }
                else
                {
                    lblMessage.Text = "Exception Error: " + ex.Message;
                }
            }
        }
        /// <summary>
        /// Empty, so rows are bound without per-row changes.
        /// </summary>
        protected void grdLedgerReport_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }
    }
}
