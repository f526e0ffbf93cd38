using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AccessLogic.Resources.Localization;
using AccessLogic;
using DevExpress.Web;
using System.IO;
using ClosedXML.Excel;
using AccessUtils;

public partial class ReturnCard : BasePage
{
    private System.Data.DataTable dtUnreturedCards
    {
        get { return (System.Data.DataTable)Session["dtUnreturedCards"]; }
        set { Session.Add("dtUnreturedCards", value); }
    }

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Método necessário para suporte ao Designer - não modifique 
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion

    private void Page_Load(object sender, System.EventArgs e)
    {
        if (Session.IsNewSession || AcTrack == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (Request.QueryString["sport"] != null && Convert.ToBoolean(Request.QueryString["sport"]))
        {
            if (!AcTrack.ModuleSport)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }
        }
        else if (!AcTrack.ModuleVisitors)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }
        
        loadLanguageResources();

        if (!IsCallback && !IsPostBack)
        {
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);
        }

        if (dtUnreturedCards != null && dtUnreturedCards.Rows.Count > 0)
        {
            ASPxGridView1.DataSource = dtUnreturedCards;
            ASPxGridView1.KeyFieldName = "idVisitors";
            ASPxGridView1.DataBind();
        }
    }

    private void RefreshGridView()
    {
        if (ASPxTextBoxCard.Text.Trim() == string.Empty) return;

        string cardNumber = ASPxTextBoxCard.Text;

        dtUnreturedCards = AcTrack.CardRequisition.GetVisitorUnreturnedCard(cardNumber, false);

        if (dtUnreturedCards == null) return;

        if (dtUnreturedCards.Rows.Count == 0)
        {
            ShowAlertBox("O cartão não está associado a nenhum visitante!", "Warning", "");
        }
        else
        {
            foreach (DataRow row in dtUnreturedCards.Rows)
            {
                if (Convert.ToBoolean(row["allowMasterAssociation"]))
                {
                    row["underVisitor"] = "2";
                    //Caso tenha sido selecionado o visitante que está abaixo no cartão feito
                    System.Data.DataTable tbl = AcTrack.Visitors.GetVisitorsAssociationsUnder(row["idVisitor"].ToString());
                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        System.Data.DataTable visitor = AcTrack.Visitors.GetVisitor(tbl.Rows[0]["idVisitorsUnder"].ToString(), false);
                        if (visitor != null && visitor.Rows.Count > 0)
                        {
                            row["idVisitor"] = visitor.Rows[0]["idVisitors"];
                            row["visitorNumber"] = visitor.Rows[0]["number"];
                            row["visitorName"] = visitor.Rows[0]["name"];
                            row["company"] = visitor.Rows[0]["company"];
                            row["underVisitor"] = "1";
                        }
                    }
                }
                row["company"] = AccessUtils.CryptorEngine.Decrypt(row["company"].ToString());
            }

            if(dtUnreturedCards.Rows[0]["underVisitor"].ToString() != "1")
            {
                ASPxCheckBoxDisassociateVisitor.Enabled = false;
                ASPxCheckBoxDisassociateVisitor.Checked = false;
                ASPxCheckBoxRemoveFromDevices.Enabled = true;
            }
            else
            {
                ASPxCheckBoxDisassociateVisitor.Enabled = true;
                ASPxCheckBoxDisassociateVisitor.Checked = true;
                ASPxCheckBoxRemoveFromDevices.Enabled = false;
                ASPxCheckBoxRemoveFromDevices.Checked = false;
            }

            ASPxTextBoxCard.Text = string.Empty;
            ASPxTextBoxCard.Focus();
        }
        ASPxGridView1.DataSource = dtUnreturedCards;
        ASPxGridView1.KeyFieldName = "idVisitors";
        ASPxGridView1.DataBind();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        ASPxLabelCard.Text = Resx.CardNumber + ":";
        ASPxButtonConsult.Text = Resx.Query;

        ASPxCheckBoxInactivateVisitors.Text = Resx.InactivateVisitors;

        ASPxCheckBoxRemoveFromDevices.Text = Resx.RemoveFromTerminals;
        ASPxCheckBoxDisassociateVisitor.Text = Resx.AnassociateVisitor;

        ButtonReturn.Text = Resx.ReturnCard;
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        RefreshGridView();
    }

    //Saída dos dados para folha de exel 
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtUnreturedCards != null && dtUnreturedCards.Rows.Count > 0)
            {
                string serverPath = Server.MapPath("~");
                if (!serverPath.EndsWith("\\")) serverPath += "\\";
                string fPath = serverPath + "Downloads\\Excel";
                string fileName = fPath + "\\" + Resx.Visitors + "_" + System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                AccessUtils.AccessUtils.Log.Debug("FileName: " + fileName);

                XLWorkbook wb = new XLWorkbook();
                System.Data.DataTable dt = new System.Data.DataTable();
                // Add columns
                dt.Columns.Add(Resx.Number, typeof(int));
                dt.Columns.Add(Resx.Name, typeof(string));
               
                for (int i = 0; i < dtUnreturedCards.Rows.Count; i++)
                {
                    dt.Rows.Add(new object[]{
                        dtUnreturedCards.Rows[i]["number"].ToString(),
                        dtUnreturedCards.Rows[i]["name"].ToString()
                    });
                }

                wb.Worksheets.Add(dt, Resx.Visitors);
                wb.SaveAs(fileName);

                var fi = new FileInfo(fileName);
                if (fi.Exists)
                {
                    string idx = DataLayer.PortalUrl + "Downloads/Excel/" + fi.Name;

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + idx + "','_blank');", true);
                }
            }
        }
        catch (Exception er)
        {
            AccessUtils.AccessUtils.Log.Error("", er);
        }
    }

    protected void ButtonReturn_Click(object sender, EventArgs e)
    {
        if (dtUnreturedCards != null && dtUnreturedCards.Rows.Count > 0)
        {
            System.Collections.ArrayList idUsersRemoveFromDevice = new System.Collections.ArrayList();
            foreach (DataRow row in dtUnreturedCards.Rows)
            {
                string idVisitors = row["idVisitor"].ToString();
                string visitorName = row["visitorName"].ToString();
                int visitorNumber = Convert.ToInt32(row["visitorNumber"]);
                string idVisitorCardRequisition = row["idVisitorCardRequisition"].ToString();

                if (row["underVisitor"].ToString() != "1")
                {
                    System.Data.DataTable visitor = AcTrack.Visitors.GetVisitorFromNumber(visitorNumber,false);
                    try
                    {
                        if (visitor.Rows.Count != 0)
                        {
                            if (visitor.Rows[0]["master"] != null && !(visitor.Rows[0]["master"].Equals("")))
                            {
                                int master = Convert.ToInt32(visitor.Rows[0]["master"]);
                                if (master == 2)
                                {
                                    ShowAlertBox(Resx.ThisCardIsAssociatedToOtherCardMakeTheDisassociationFirst, 2, "");
                                    return;
                                }
                                else if (master == 1)
                                {
                                    ShowAlertBox(Resx.ThisCardIsMasterItWasToBecomeANormalCardFirst, 2, "");
                                    return;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (ASPxCheckBoxRemoveFromDevices.Checked)
                    {
                        DataTable visitorDevices = AcTrack.Devs.GetVisitorDevices(idVisitors);
                        if (visitorDevices != null)
                        {
                            foreach (DataRow row1 in visitorDevices.Rows)
                            {
                                this.DeleteUsersCommand(row1["idDevices"].ToString(), visitorNumber.ToString());
                            }
                        }
                        AcTrack.Doors.DelVisitorInDoor(idVisitors);
                    }
                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", Resx.ReturnedCardVisitor + " " + visitorName, AcTrack.Users.IdUser, DataLayer.BrandAppName);
                    idUsersRemoveFromDevice = AcTrack.Cards.ReturnCard(idUsersRemoveFromDevice, row["cardNumber"].ToString(), idVisitors, idVisitorCardRequisition);
                }
                else
                {
                    if (ASPxCheckBoxDisassociateVisitor.Checked)
                    {
                        AcTrack.Visitors.DeleteVisitorsAssociationsUnder(idVisitors);
                    }                    
                }
                if (ASPxCheckBoxInactivateVisitors.Checked)
                {
                    AcTrack.Visitors.ActiveInactiveVisitor(idVisitors, false);
                }
            }

            if (idUsersRemoveFromDevice.Contains(-1))
            {
                ShowAlertBox(Resx.CardsReturnedSuccessfullyHoweverOccurredAnErrorWhileDeletingSomeVisitorsOfTerminalsTryRemoveManually, 2, "");
            }
            else if (ASPxCheckBoxRemoveFromDevices.Checked)
            {
                ShowAlertBox(Resx.GiveBackCardsAndDeleteVisitorsOfTerminalsCarriedWithSuccess, 0, "");
            }
            else
            {
                ShowAlertBox(Resx.ReturnCompletedSuccessfully, 0, "");
            }

            dtUnreturedCards.Rows.Clear();
            ASPxGridView1.DataSource = dtUnreturedCards;
            ASPxGridView1.KeyFieldName = "idVisitors";
            ASPxGridView1.DataBind();
        }
        else
        {
            ShowAlertBox(Resx.DoesntExistCardsToReturnInList, "Warning", "");
        }
    }

    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }
}
