<%@ Control Language="C#" AutoEventWireup="true" CodeFile="DateTimePickerUC.ascx.cs" Inherits="FT.PaymentGateway.DateTimePickerUC" %>
<table cellpadding="0" cellspacing="0" border="0">
    <tr>
        <td class="<%= TdClass %>">
            <asp:TextBox ID="txtDate" runat="server" MaxLength="10"></asp:TextBox>
            <asp:Button ID="btnCalendar" runat="server" Text="..." CssClass="btn" OnClick="btnCalendar_Click" />
            <asp:Panel ID="pnlCalendar" runat="server" Visible="false" style="position: absolute;" CssClass="tablebg">
                <asp:Calendar ID="calDate" runat="server" CssClass="stTxt" OnSelectionChanged="calDate_SelectionChanged"></asp:Calendar>
            </asp:Panel>
        </td>
    </tr>
</table>
