<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="AddNewEmployee" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/employees.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <dx:ASPxButton ID="ASPxButtonBack" runat="server" Text="&lt;" OnClick="ASPxButton34_Click" />
        <dx:ASPxButton ID="ASPxButtonForward" runat="server" Text="&gt;" OnClick="ASPxButtonForward_Click" />
        <dx:ASPxCallbackPanel ID="ASPxCallbackPanel1" runat="server" OnCallback="ASPxCallbackPanel1_Callback">
            <dx:ASPxImage ID="ASPxImagePhoto" runat="server" />
        </dx:ASPxCallbackPanel>
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="btnUpload" runat="server" OnClick="UploadFile" />
        <asp:Label ID="lblMessage" runat="server" Visible="false" />
        <dx:ASPxButton ID="ASPxButtonDeletePhoto" runat="server" Text="X" OnClick="ASPxButtonDeletePhoto_Click" />
        <div><dx:ASPxLabel ID="ASPxLabelNum" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxNumber" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelGender" runat="server" />
            <dx:ASPxRadioButtonList ID="ASPxRadioButtonListGender" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonListGender_SelectedIndexChanged">
                <Items>
                    <dx:ListEditItem Value="0" Selected="true" />
                    <dx:ListEditItem Value="1" />
                </Items>
            </dx:ASPxRadioButtonList>
        </div>
        <div><dx:ASPxLabel ID="ASPxLabelDateBirth" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditDateBirth" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabeAge" runat="server" /><dx:ASPxLabel ID="ASPxLabelAgeShow" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelEntryDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditEntryDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelExitDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditExitDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel40" runat="server" /><dx:ASPxLabel ID="ASPxLabelServiceShow" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" />
            <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                <DropDownWindowTemplate>
                    <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsBehavior-AllowFocusedNode="true" />
                </DropDownWindowTemplate>
            </dx:ASPxDropDownEdit>
        </div>
        <div><dx:ASPxLabel ID="ASPxLabelGroup" runat="server" />
            <dx:ASPxDropDownEdit ID="ASPxDropDownEditGroups" runat="server">
                <DropDownWindowTemplate>
                    <dx:ASPxListBox ID="listBoxGroups" runat="server" SelectionMode="CheckColumn" />
                </DropDownWindowTemplate>
            </dx:ASPxDropDownEdit>
        </div>
        <div><dx:ASPxLabel ID="ASPxLabelNotas" runat="server" /><dx:ASPxMemo ID="ASPxMemoNotes" runat="server" /></div>
        <dx:ASPxPageControl ID="ASPxPageControl1" runat="server">
            <TabPages>
                <dx:TabPage Name="DadosFunc">
                    <ContentCollection>
                        <dx:ContentControl ID="ContentControl1" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabelIdentityTicket" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxIdentityTicket" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelIdentityTicketDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditIdentityTicketDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelIdentityTicketPlace" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxIdentityTicketPlace" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelIdentityTicket2" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxIdentityTicket2" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPassportCountry" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxPassportCountry" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelFiscalNumber" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxFiscalNumber" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelSocialSecurity" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxSocialSecurity" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelNationality" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxNationality" runat="server" /></div>
                            <asp:Label ID="LabelContact" runat="server" />
                            <div><dx:ASPxLabel ID="ASPxLabelAddress" runat="server" /><dx:ASPxMemo ID="ASPxMemoAddress" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPostalCode" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPostalCode" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelCity" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxCity" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelCountry" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxCountry" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelHousePhone" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxHousePhone" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelMobilePhone" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxMobilePhone" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPersonalEmail" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPersonalEmail" runat="server" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="ASPxTextBoxPersonalEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></div>
                            <asp:Label ID="LabelEmergencies" runat="server" />
                            <div><dx:ASPxLabel ID="ASPxLabel21" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContactName1" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel23" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContact1" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel22" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContactName2" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel24" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContact2" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel20" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxBloodType" runat="server" /></div>
                            <dx:ASPxButton ID="ASPxButtonDeletePersonalData" runat="server" OnClick="ASPxButtonDeletePersonalData_Click" />
                        </dx:ContentControl>
                    </ContentCollection>
                </dx:TabPage>
                <dx:TabPage Name="DadosUser">
                    <ContentCollection>
                        <dx:ContentControl ID="ContentControl2" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabel13" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxUsername" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel6" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxUsernameAD" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel8" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" Password="true" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel10" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxRePassword" runat="server" Password="true" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel11" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxRoles" runat="server" /></div>
                            <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticApproval" runat="server" />
                            <dx:ASPxCheckBox ID="ASPxCheckBoxChangePasswordNextLogin" runat="server" />
                            <dx:ASPxCheckBox ID="ASPxCheckBoxAdminApproval" runat="server" />
                            <dx:ASPxCheckBox ID="ASPxCheckBoxNeed2FA" runat="server" />
                            <div><dx:ASPxLabel ID="ASPxLabel9" runat="server" />
                                <dx:ASPxDropDownEdit ID="ddNodesDeparmentUsers" runat="server">
                                    <DropDownWindowTemplate>
                                        <dx:ASPxTreeList ID="TreeDepsDepartmentsUsers" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" />
                                    </DropDownWindowTemplate>
                                </dx:ASPxDropDownEdit>
                            </div>
                            <div><dx:ASPxLabel ID="ASPxLabelUserDevices" runat="server" />
                                <dx:ASPxDropDownEdit ID="ASPxDropDownEditUserDevices" runat="server">
                                    <DropDownWindowTemplate>
                                        <dx:ASPxListBox ID="ASPxListBoxUserDevices" runat="server" SelectionMode="CheckColumn" />
                                    </DropDownWindowTemplate>
                                </dx:ASPxDropDownEdit>
                            </div>
                        </dx:ContentControl>
                    </ContentCollection>
                </dx:TabPage>
                <dx:TabPage Name="Company">
                    <ContentCollection>
                        <dx:ContentControl ID="ContentControl7" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabel17" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCompanyPhone" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel18" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCompanyCellPhone" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel19" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCompanyEmail" runat="server" /></div>
                            <dx:ASPxCheckBox ID="ASPxCheckBoxContacts" runat="server" />
                            <div><dx:ASPxLabel ID="ASPxLabelCompanyName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCompanyName" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelInsuranceType" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxInsuranceType" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelInsuranceCompany" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxInsuranceCompany" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelInsurancePolicy" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxInsurancePolicy" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelInsuranceStartDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditInsuranceStartDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelInsuranceEndDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditInsuranceEndDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelA1" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditA1" runat="server" /></div>
                        </dx:ContentControl>
                    </ContentCollection>
                </dx:TabPage>
                <dx:TabPage Name="accessMethods">
                    <ContentCollection>
                        <dx:ContentControl ID="ContentControl6" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabel12" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPin" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabel14" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCardNumber" runat="server" />
                                <dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" />
                                <dx:ASPxButton ID="ASPxButtonConvertLast6" runat="server" Text="HEX6" OnClick="ASPxButtonConvertLast6_Click" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelDeviceNumber" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxDeviceNumber" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelDeviceName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxDeviceName" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelPrivilege" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxPrivilege" runat="server" /></div>
                            <dx:ASPxButton ID="ASPxButtonDeleteFingerPrints" runat="server" OnClick="ASPxButtonDeleteFingerPrints_Click" />
                            <dx:ASPxButton ID="ASPxButtonDeleteFaces" runat="server" OnClick="ASPxButtonDeleteFaces_Click" />
                            <asp:Label ID="Label1" runat="server" />
                            <div><dx:ASPxLabel ID="ASPxLabelQRCode" runat="server" Text="QR Code:" /><dx:ASPxTextBox ID="ASPxTextBoxQRCode" runat="server" />
                                <dx:ASPxCheckBox ID="ASPxCheckBoxgenerateRandomQrcode" runat="server" />
                                <dx:ASPxButton ID="ASPxButtonRefreshQRCode" runat="server" Text="QR" OnClick="ASPxButtonRefreshQRCode_Click" /></div>
                        </dx:ContentControl>
                    </ContentCollection>
                </dx:TabPage>
                <dx:TabPage Name="AptitudeExams">
                    <ContentCollection>
                        <dx:ContentControl ID="ContentControl13" runat="server">
                            <div><dx:ASPxLabel ID="ASPxLabelExam" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxExam" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelExamDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditExamDate" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelExpDate2" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditExp" runat="server" /></div>
                            <div><dx:ASPxLabel ID="ASPxLabelDescr" runat="server" /><dx:ASPxMemo ID="ASPxMemoDescr" runat="server" /></div>
                            <dx:ASPxButton ID="ASPxButton14" runat="server" Text="+" OnClick="ASPxButtonNewExam_Click" />
                            <dx:ASPxButton ID="ASPxButton15" runat="server" Text="~" OnClick="ASPxButtonUpdateExam_Click" />
                            <dx:ASPxButton ID="ASPxButton16" runat="server" Text="-" OnClick="ASPxButtonDeleteExam_Click" />
                            <dx:ASPxGridView ID="ASPxGridViewExams" runat="server" KeyFieldName="idAptitudeExamsEmployee">
                                <Columns>
                                    <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                                    <dx:GridViewDataTextColumn FieldName="name" />
                                    <dx:GridViewDataTextColumn FieldName="exameDate" />
                                    <dx:GridViewDataTextColumn FieldName="expirationDate" />
                                    <dx:GridViewDataTextColumn FieldName="description" />
                                </Columns>
                            </dx:ASPxGridView>
                        </dx:ContentControl>
                    </ContentCollection>
                </dx:TabPage>
            </TabPages>
        </dx:ASPxPageControl>
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    </asp:Panel>
</asp:Content>
