<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="EmployeesDeviceSync" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/sync.png" AlternateText="" />
                <asp:Label ID="Label1" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
                <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" />
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
                <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxCheckBox ID="ASPxCheckBoxConvert" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxDelete" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendPassword" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendCard" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendFingerPrint" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendFace" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendVisibleLight" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendBioPhoto" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxSendPalm" runat="server" />
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
                <dx:ASPxButton ID="Button1" runat="server" OnClick="ButtonSync_Click" />
            </asp:Panel>
            <asp:Panel ID="GridPanel" runat="server">
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared" OnRowUpdating="ASPxGridView1_RowUpdating">
                    <Columns>
                        <dx:GridViewCommandColumn ShowSelectCheckbox="true" SelectAllCheckboxMode="AllPages" ShowEditButton="true" />
                        <dx:GridViewDataTextColumn FieldName="number" ReadOnly="true" />
                        <dx:GridViewDataTextColumn FieldName="name" ReadOnly="true" />
                        <dx:GridViewDataTextColumn FieldName="privilege" />
                        <dx:GridViewDataColumn FieldName="password"><DataItemTemplate><asp:Image ID="ImageHasPassword" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotHasPassword" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                        <dx:GridViewDataColumn FieldName="card"><DataItemTemplate><asp:Image ID="ImageHasCard" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotHasCard" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                        <dx:GridViewDataColumn FieldName="fingerPrint"><DataItemTemplate><asp:Image ID="ImageHasFP" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotHasFP" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                        <dx:GridViewDataColumn FieldName="faces"><DataItemTemplate><asp:Image ID="ImageHasFace" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotHasFace" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                        <dx:GridViewDataColumn FieldName="faceVisibleLight"><DataItemTemplate><asp:Image ID="ImageHasFaceVisibleLight" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotHasFaceVisibleLight" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                        <dx:GridViewDataColumn FieldName="bioPhoto"><DataItemTemplate><asp:Image ID="ImageBioPhoto" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotBioPhoto" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                        <dx:GridViewDataColumn FieldName="palm"><DataItemTemplate><asp:Image ID="ImageHasPalm" runat="server" AlternateText="Yes" /><asp:Image ID="ImageNotHasPalm" runat="server" AlternateText="No" /></DataItemTemplate></dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
