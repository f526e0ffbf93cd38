<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_AddDevice" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/devices.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabelDeviceBrand" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxBrand" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxBrand_SelectedIndexChanged" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDeviceModel" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxModel" runat="server" Enabled="false">
                    <Columns><dx:ListBoxColumn FieldName="reference" /><dx:ListBoxColumn FieldName="name" /></Columns>
                </dx:ASPxComboBox></div>
                <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelLocation" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxLocation" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelNumber" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxNumber" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelIP" runat="server" Text="IP:" /><dx:ASPxTextBox ID="ASPxTextBoxIP" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelPort" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPort" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelSerialNumber" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxSerialNumber" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelLogin" runat="server" Text="Login:" /><dx:ASPxTextBox ID="ASPxTextBoxLogin" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelCommunicationPassword" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCommunicationPassword" runat="server" Password="true" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelTimezone" runat="server" Text="GMT:" /><dx:ASPxSpinEdit ID="ASPxSpinEditTimezone" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelValueAddInSummerTime" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditValueAddInSummerTime" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelMovementType" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxMovementType" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelIntegrationDevice" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxIntegrationDevice" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelSecondsToIgnoreMovementsFromIntegrationDevice" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditSecondsToIgnoreMovementsFromIntegrationDevice" runat="server" Value="0" /></div>
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel2" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxTimeDevice" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel3" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxAccessDevice" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel4" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxADMS" runat="server" Text="ADMS" />
                <dx:ASPxLabel ID="ASPxLabel5" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxClientMode" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel6" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxServerMode" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel7" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxImportFP" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel8" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxImportFaces" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel9" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxDeleteMovimentsAfterImport" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxTimeAndAccessMovementDefinedInDevice" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxExclusiveTaskDevice" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxIsIntegrated" runat="server" />
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
