<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="BasePage" %>
<%-- The home page FormLogin goes to (Session "homeUrl"): the master's menu of the user's pages. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server" />
