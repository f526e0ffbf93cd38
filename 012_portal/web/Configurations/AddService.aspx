<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_AddService" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/services.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" /><dx:ASPxTextBox ID="ASPxTextBox1" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel2" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel3" runat="server" /><dx:ASPxTimeEdit ID="ASPxTimeEditDuration" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel5" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditDate" runat="server" /></div>
                <div><dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" /></div>
                <div><dx:ASPxCheckBox ID="ASPxCheckBoxRepeat" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeat_CheckedChanged" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" />
                    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                        <DropDownWindowTemplate>
                            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
                        </DropDownWindowTemplate>
                    </dx:ASPxDropDownEdit>
                </div>
                <div><dx:ASPxLabel ID="ASPxLabel4" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditNumberDays" runat="server" /></div>
                <div><dx:ASPxCheckBox ID="ASPxCheckBoxRepeatX" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeatX_CheckedChanged" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel9" runat="server" /><dx:ASPxTimeEdit ID="ASPxTimeEdit1" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel10" runat="server" /><dx:ASPxTimeEdit ID="ASPxTimeEdit2" runat="server" /></div>
                <div><dx:ASPxCheckBox ID="ASPxCheckBoxProccessEmployeeData" runat="server" /></div>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
