<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_Configuration" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="ASPxPageControl1$btnUpload" /></Triggers>
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/parameters.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxPageControl ID="ASPxPageControl1" runat="server">
                    <TabPages>
                        <dx:TabPage>
                            <ContentCollection>
                                <dx:ContentControl ID="ContentControl1" runat="server">
                                    <div><dx:ASPxLabel ID="ASPxLabelCompanyName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCompanyName" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelNIF" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxNIF" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelAddress" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxAddress" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelPostalCode" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPostalCode" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelCity" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCity" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelCountry" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCountry" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelPhone" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPhone" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelFax" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxFax" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelEmail" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmail" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelLogo" runat="server" />
                                        <dx:ASPxCallbackPanel ID="ASPxCallbackPanel1" runat="server" OnCallback="ASPxCallbackPanel1_Callback">
                                            <dx:ASPxImage ID="ASPxImagePhoto" runat="server" />
                                        </dx:ASPxCallbackPanel>
                                        <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
                                        <asp:FileUpload ID="FileUpload1" runat="server" />
                                        <asp:Button ID="btnUpload" runat="server" OnClick="UploadFile" />
                                        <asp:Label ID="lblMessage" runat="server" Text="OK" Visible="false" />
                                    </div>
                                </dx:ContentControl>
                            </ContentCollection>
                        </dx:TabPage>
                        <dx:TabPage>
                            <ContentCollection>
                                <dx:ContentControl ID="ContentControl5" runat="server">
                                    <div><dx:ASPxLabel ID="ASPxLabelIPServer" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxIPServer" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelServerPort" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditServerPort" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelMinIntervalVisitors" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditMinIntervalVisitors" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelMaxIntervalVisitors" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditMaxIntervalVisitors" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelRegular" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxRegular" runat="server" /></div>
                                </dx:ContentControl>
                            </ContentCollection>
                        </dx:TabPage>
                        <dx:TabPage>
                            <ContentCollection>
                                <dx:ContentControl ID="ContentControl4" runat="server">
                                    <div><dx:ASPxLabel ID="ASPxLabelSendServerEmails" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxSendServerEmails" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelPortSend" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditPortSend" runat="server" /></div>
                                    <div><dx:ASPxCheckBox ID="ASPxCheckBoxUseSmtp" runat="server" /></div>
                                    <div><dx:ASPxCheckBox ID="ASPxCheckBoxSendEmailsHtml" runat="server" /></div>
                                    <div><dx:ASPxCheckBox ID="ASPxCheckBoxSslSend" runat="server" /></div>
                                    <div><dx:ASPxCheckBox ID="ASPxCheckBoxSendCredentials" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelLoginSend" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxLoginSend" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelPassword" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelTimeSend" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditTimeSend" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelEmailSend" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmailSend" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelNameSend" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxNameSend" runat="server" /></div>
                                    <div><dx:ASPxLabel ID="ASPxLabelEmailTest" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxEmailTest" runat="server" />
                                        <dx:ASPxButton ID="ASPxButtonTestSendEmail" runat="server" OnClick="ASPxButtonTestSendEmail_Click" /></div>
                                </dx:ContentControl>
                            </ContentCollection>
                        </dx:TabPage>
                    </TabPages>
                </dx:ASPxPageControl>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
