<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="MovementsList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="btnExport" /></Triggers>
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" AlternateText="" />
                <asp:Label ID="Label1" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
                <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" SettingsSelection-Recursive="true" />
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
                <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
            </asp:Panel>
            <asp:Panel ID="GridPanel" runat="server">
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
