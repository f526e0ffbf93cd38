<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="VisitorsDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/visitors.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxCallbackPanel ID="ASPxCallbackPanel1" runat="server" OnCallback="ASPxCallbackPanel1_Callback">
                    <dx:ASPxImage ID="ASPxImagePhoto" runat="server" AlternateText="" />
                </dx:ASPxCallbackPanel>
                <asp:FileUpload ID="FileUpload1" runat="server" /><asp:Button ID="btnUpload" runat="server" OnClick="UploadFile" />
                <asp:Label ID="lblMessage" runat="server" Visible="false" />
                <dx:ASPxButton ID="ASPxButtonDeletePhoto" runat="server" Text="x" OnClick="ASPxButtonDeletePhoto_Click" />
                <div><dx:ASPxLabel ID="ASPxLabelNum" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxNumber" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelGender" runat="server" />
                    <dx:ASPxRadioButtonList ID="ASPxRadioButtonListGender" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonListGender_SelectedIndexChanged">
                        <Items><dx:ListEditItem Value="0" /><dx:ListEditItem Value="1" /></Items>
                    </dx:ASPxRadioButtonList></div>
                <div><dx:ASPxLabel ID="ASPxLabelDateBirth" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditDateBirth" runat="server" />
                    <dx:ASPxLabel ID="ASPxLabeAge" runat="server" /><dx:ASPxLabel ID="ASPxLabelAgeShow" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelNotas" runat="server" /><dx:ASPxMemo ID="ASPxMemoNotes" runat="server" /></div>
                <dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxAllowAccess" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxAllowMasterAssociation" runat="server" />
                <dx:ASPxPageControl ID="ASPxPageControl1" runat="server">
                    <TabPages>
                        <dx:TabPage Name="DadosFunc"><ContentCollection><dx:ContentControl ID="ContentControl1" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabelCompany" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCompany" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelProfession" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxProfession" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelMaritalStatus" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxMaritalStatus" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelDocuments" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxDocuments" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelDocNumber" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxDocNumber" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelNIF" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxNIF" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelAddress" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxAddress" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelEmail" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmail" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPhone" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPhone" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelCellphone" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCellphone" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelEmergencyName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmergencyName" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelEmergencyPhone" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmergencyPhone" runat="server" /></div>
                        </dx:ContentControl></ContentCollection></dx:TabPage>
                        <dx:TabPage Name="accessMethods"><ContentCollection><dx:ContentControl ID="ContentControl6" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabelPin" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPin" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelCard" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCardNumber" runat="server" /></div>
                            <dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxMaster" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxgenerateRandomQrcode" runat="server" />
                            <div><dx:ASPxLabel ID="ASPxLabelCardProfile" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxCardProfile" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelExpiringDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditExpiringDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelGroup" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxGroup" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelLogin" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxLogin" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPassword" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" Password="true" /></div>
                        </dx:ContentControl></ContentCollection></dx:TabPage>
                        <dx:TabPage Name="Company"><ContentCollection><dx:ContentControl ID="ContentControl3" runat="server">
                            <dx:ASPxCheckBox ID="ASPxCheckBoxAllowNegativeBalance" runat="server" />
                        </dx:ContentControl></ContentCollection></dx:TabPage>
                        <dx:TabPage Name="Contats"><ContentCollection><dx:ContentControl ID="ContentControl2" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabelRegistration" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditRegistration" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelFamily" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxFamily" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelProtocol" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxProtocol" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPackage" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPackage" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelGoals" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxGoals" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPreferences" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPreferences" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelWeight" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxWeight" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelHealth" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxHealth" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPersonalTrainerName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPersonalTrainerName" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPersonalTrainerSchedule" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPersonalTrainerSchedule" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelLastPayment" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditLastPayment" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelMonthlyPayment" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditMonthlyPayment" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelAnnuity" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditAnnuity" runat="server" /></div>
                        </dx:ContentControl></ContentCollection></dx:TabPage>
                        <dx:TabPage Name="DadosUser"><ContentCollection><dx:ContentControl ID="ContentControlSportAccessZones" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabelAccessZones" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxAccessZones" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelAccessZonesType" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxAccessZonesType" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeClasses" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxTypeClasses" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeSportTeamClasses" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxTypeSportTeamClasses" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeStartDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateTypeStartDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeEndDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditTypeEndDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeDailyEntries" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditTypeDailyEntries" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeWeekEntries" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditTypeWeekEntries" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelTypeMonthEntries" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditTypeMonthEntries" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelBalance" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditBalance" runat="server" /></div>
                            <dx:ASPxButton ID="ASPxButtonNewSportAccessZone" runat="server" Text="+" OnClick="ASPxButtonNewSportAccessZone_Click" />
                            <dx:ASPxButton ID="ASPxButtonEditSportAccessZone" runat="server" Text="=" OnClick="ASPxButtonEditSportAccessZone_Click" />
                            <dx:ASPxButton ID="ASPxButtonDeleteSportAccessZone" runat="server" Text="-" OnClick="ASPxButtonDeleteSportAccessZone_Click" />
                            <dx:ASPxGridView ID="ASPxGridViewSportAccessZone" runat="server">
                                <Columns>
                                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                                    <dx:GridViewDataTextColumn FieldName="nameAccessZone" Caption="nameAccessZone" />
                                    <dx:GridViewDataTextColumn FieldName="nameType" Caption="nameType" />
                                    <dx:GridViewDataTextColumn FieldName="className" Caption="className" />
                                    <dx:GridViewDataTextColumn FieldName="startDate" Caption="startDate" />
                                    <dx:GridViewDataTextColumn FieldName="endDate" Caption="endDate" />
                                    <dx:GridViewDataTextColumn FieldName="balance" Caption="balance" />
                                </Columns>
                            </dx:ASPxGridView>
                        </dx:ContentControl></ContentCollection></dx:TabPage>
                    </TabPages>
                </dx:ASPxPageControl>
                <dx:ASPxButton ID="ASPxButtonBack" runat="server" Text="&lt;" OnClick="ASPxButtonBack_Click" />
                <dx:ASPxButton ID="ASPxButtonForward" runat="server" Text="&gt;" OnClick="ASPxButtonForward_Click" />
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
                <dx:ASPxButton ID="ASPxButtonSaveAndSync" runat="server" OnClick="ASPxButtonSaveAndSync_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
