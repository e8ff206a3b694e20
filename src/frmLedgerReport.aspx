<%@ Page Language="C#" AutoEventWireup="true" CodeFile="frmLedgerReport.aspx.cs" Inherits="FT.PaymentGateway.frmLedgerReport" Theme="Blue" %>
<%@ Register Src="~/UserControls/DateTimePickerUC.ascx" TagName="DateTimePickerUC" TagPrefix="uc1" %>
<%@ Register Src="~/UserControls/PopupHeader.ascx" TagName="PopupHeader" TagPrefix="uc2" %>
<%@ Register Assembly="FTWebControl" Namespace="FTWebControl" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head id="Head1" runat="server">
    <title>
        <cc1:FTWebLiteral ID="lblLedgerReport" runat="server" Text="Transfer Fund - Ledger Report"></cc1:FTWebLiteral>
    </title>
    <link href="<%= CSSFolder %>" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="Scripts/frmLedgerReport.js"></script>
</head>
<body>
<input type="hidden" id="hdDateTime" runat="server" />
<input type="hidden" id="hidErrMsgTitle" runat="server" />

<form id="LedgerReport" runat="server" autocomplete="off">
    <div id="wrapperPopup">
        <div id="divPopupHdr" style="display:none">
            <uc2:PopupHeader ID="PopupHeader1" runat="server" />
        </div>
        <div id="divMenus">
        </div>
        <div class="boxNB">
            <table cellpadding="1" cellspacing="1" border="0">
                <tr>
                    <td>
                        <div class="txtCt">
                            <table width="100%" class="stTxt tablebg" cellpadding="1" cellspacing="1" border="0">
                                 <tr>
                                    <td class="lblFld" style="width: 8%">
                                        <cc1:FTWebLiteral ID="FTWebLiteral1" runat="server" Text="Transaction:"></cc1:FTWebLiteral>
                                    </td>
                                    <td style="width: 10%">
                                        <asp:DropDownList ID="ddlTransaction" runat="server" TabIndex="1" CssClass="dropdownSize">
                                            <asp:ListItem Text="Both" Value="B"></asp:ListItem>
                                            <asp:ListItem Text="Credit" Value="C"></asp:ListItem>
                                            <asp:ListItem Text="Debit" Value="D"></asp:ListItem>
                                        </asp:DropDownList>
                                    </td>
                                    <td class="lblFld" style="width: 8%">
                                        <cc1:FTWebLiteral ID="FTWebLiteral2" runat="server" Text="Amount:"></cc1:FTWebLiteral></td>
                                    <td style="width: 10%">
                                       <asp:DropDownList ID="ddlAmount" runat="server" TabIndex="2" CssClass="dropdownSize">
                                           <asp:ListItem Text="&lt;" Value="0"></asp:ListItem>
                                           <asp:ListItem Text="&gt;" Value="1"></asp:ListItem>
                                       </asp:DropDownList>
                                       <asp:TextBox ID="txtAmount" runat="server" MaxLength="10" TabIndex="3" CssClass="txtboxSize_small txtuc"></asp:TextBox>
                                    </td>
                                    <td class="lblFld" style="width: 8%">
                                        <cc1:FTWebLiteral ID="FTWebLiteral3" runat="server" Text="Product:"></cc1:FTWebLiteral></td>
                                    <td style="width: 10%">
                                       <asp:DropDownList ID="ddlProduct" runat="server" TabIndex="4" CssClass="dropdownSize60">
                                           <asp:ListItem Text="All" Value="0"></asp:ListItem>
                                           <asp:ListItem Text="IPO" Value="7"></asp:ListItem>
                                           <asp:ListItem Text="MF" Value="8"></asp:ListItem>
                                       </asp:DropDownList>
                                    </td>
                                </tr>
                                <tr>
                                    <td class="lblFld" style="width: 8%">
                                        <cc1:FTWebLiteral ID="FTWebLiteral4" runat="server" Text="From Date:"></cc1:FTWebLiteral></td>
                                    <td>
                                        <uc1:DateTimePickerUC ID="dtFromDate" runat="server" TextClass="txtboxSizeNormal" TdClass="td" AlphaAllowed="N" Enabled="Y" DateFormat="dd-MM-yyyy" TodayDate="Y" XaxisVal="434px" YaxisVal="54px" tabindex="5" />
                                    </td>
                                    <td class="lblFld">
                                        <cc1:FTWebLiteral ID="FTWebLiteral5" runat="server" Text="To Date:"></cc1:FTWebLiteral></td>
                                    <td>
                                        <uc1:DateTimePickerUC ID="dtToDate" runat="server" TextClass="txtboxSizeNormal" TdClass="td" AlphaAllowed="N" Enabled="Y" DateFormat="dd-MM-yyyy" TodayDate="Y" XaxisVal="540px" YaxisVal="54px" tabindex="6" />
                                    </td>
                                    <td class="lblFld" style="width: 8%">
                                        <cc1:FTWebButton ID="btnSubmit" runat="server" TabIndex="7" CssClass="btn" Text="Submit" OnClientClick="javascript:return ValidateData();" OnClick="btnSubmit_Click" />
                                    </td>
                                    <td></td>
                               </tr>
                            </table>
                        </div>
                    </td>
               </tr>
               <tr>
                    <td>
                        <asp:Label ID="lblMessage" runat="server" CssClass="txtbd"></asp:Label>
                    </td>
               </tr>
               <tr>
                  <td>
                      <table cellpadding="0" cellspacing="0">
                            <tr>
                                <td>
                                    <div class="row pA2" style="width: 900px; overflow: auto">
                                        <asp:GridView ID="grdLedgerReport" runat="server" AutoGenerateColumns="False" Width="100%" TabIndex="8" AllowPaging="True" PageSize="10" EmptyDataText="No records found" OnPageIndexChanging="grdLedgerReport_PageIndexChanging" OnRowDataBound="grdLedgerReport_RowDataBound">
                                            <EmptyDataRowStyle CssClass="grdEmpty" />
                                            <HeaderStyle CssClass="grdHead txtbd stTxt" />
                                            <RowStyle CssClass="grdRows stTxt" />
                                            <AlternatingRowStyle CssClass="grdAltRows stTxt" />
                                            <PagerStyle CssClass="grdPager txtRt txtbd" />
                                            <Columns>
                                                <asp:BoundField DataField="sClientId" HeaderText="Client Code">
                                                    <HeaderStyle HorizontalAlign="Left" Height="18px" Width="80px" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="sTxnRefNo" HeaderText="Reference No.">
                                                    <HeaderStyle HorizontalAlign="Center" Width="110px" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="sTransactionDesc" HeaderText="Transaction Description">
                                                    <HeaderStyle HorizontalAlign="Center" Width="250px" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="nDebitAmount" HeaderText="Debit">
                                                    <HeaderStyle HorizontalAlign="Center" Width="100px" />
                                                    <ItemStyle HorizontalAlign="Right" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="nCreditAmount" HeaderText="Credit">
                                                    <HeaderStyle HorizontalAlign="Center" Width="100px" />
                                                    <ItemStyle HorizontalAlign="Right" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="nBalanceAmount" HeaderText="Balance">
                                                    <HeaderStyle HorizontalAlign="Center" Width="100px" />
                                                    <ItemStyle HorizontalAlign="Right" />
                                                </asp:BoundField>
                                                <asp:BoundField DataField="dtTransactionDate" HeaderText="Transaction DateTime" DataFormatString="{0:dd-MM-yyyy hh:mm:ss tt}">
                                                    <HeaderStyle HorizontalAlign="Center" Width="200px" />
                                                    <ItemStyle HorizontalAlign="Center" />
                                                </asp:BoundField>
                                            </Columns>
                                        </asp:GridView>
                                    </div>
                                </td>
                            </tr>
                        </table> 
                    </td>
               </tr>
            </table>
        </div>
    </div>
    </form>
    <asp:Literal ID="lblHidePopUpHdr" runat="server"></asp:Literal>
</body>
</html>
