<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="AuthenticationPathDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/path.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <dx:ASPxCheckBox ID="ASPxCheckBoxValidateEnable" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxValidateIdentityTicketDate" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxValidateAptitudeExams" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxValidateA1" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabelAuthenticationDevice" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxAuthenticationDevice" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceType" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxDeviceType" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelOrder" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditOrder" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceGranted" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxDeviceGranted" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceGrantedRelay" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditDeviceGrantedRelay" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceGrantedRelayExit" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditDeviceGrantedRelayExit" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceDenied" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxDeviceDenied" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceDeniedRelay" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditDeviceDeniedRelay" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDevicesPair" runat="server" /><dx:ASPxDropDownEdit ID="ASPxDropDownEditDevicesPair" runat="server">
                    <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxDevicesPair" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                </dx:ASPxDropDownEdit></div>
                <div><dx:ASPxLabel ID="ASPxLabelDevicesExit" runat="server" /><dx:ASPxDropDownEdit ID="ASPxDropDownEditDevicesExit" runat="server">
                    <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxDevicesExit" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                </dx:ASPxDropDownEdit></div>
                <dx:ASPxButton ID="ASPxButtonClear" runat="server" OnClick="ASPxButtonClear_Click" />
                <dx:ASPxButton ID="ASPxButtonAddAuthenticationPathDevices" runat="server" OnClick="ASPxButtonAddAuthenticationPathDevices_Click" />
                <dx:ASPxButton ID="ASPxButtonEdit" runat="server" OnClick="ASPxButtonEdit_Click" />
                <dx:ASPxButton ID="ASPxButtonDelete" runat="server" OnClick="ASPxButtonDelete_Click" />
                <dx:ASPxGridView ID="ASPxGridViewAuthenticationPathDevices" runat="server" KeyFieldName="idAuthenticationPathDevices">
                    <SettingsBehavior AllowFocusedRow="true" />
                    <Columns>
                        <dx:GridViewCommandColumn ShowSelectCheckbox="true" Name="" Caption="" />
                        <dx:GridViewDataTextColumn FieldName="orderPath" Name="orderPath" Caption="Ordem" />
                        <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Nome" />
                        <dx:GridViewDataTextColumn FieldName="deviceTypeName" Name="deviceTypeName" Caption="Tipo" />
                        <dx:GridViewDataTextColumn FieldName="devicesGranted" Name="devicesGranted" Caption="Terminal permitido" />
                        <dx:GridViewDataTextColumn FieldName="relayGranted" Name="relayGranted" Caption="Relé" />
                        <dx:GridViewDataTextColumn FieldName="relayGrantedExit" Name="relayGrantedExit" Caption="Relé de saída" />
                        <dx:GridViewDataTextColumn FieldName="devicesDenied" Name="devicesDenied" Caption="Terminal negado" />
                        <dx:GridViewDataTextColumn FieldName="relayDenied" Name="relayDenied" Caption="Relé negado" />
                        <dx:GridViewDataTextColumn FieldName="devicesPair" Name="devicesPair" Caption="Terminais de entrada" />
                        <dx:GridViewDataTextColumn FieldName="devicesExit" Name="devicesExit" Caption="Terminais de saída" />
                    </Columns>
                </dx:ASPxGridView>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
