/*
 * Shows and edits one aptitude exam record whose only editable field is its name. Page_Load checks
 * the session, reads the record id from the query string and sets the labels; on the first full
 * request it writes a view audit and loads the existing row into the text box. The loaded
 * DataTable is kept in session so the save handler, which runs on a later postback, can compare
 * the stored name with the typed one when building the change audit. An id of "-1" selects insert
 * mode; any other id selects update mode.
 */
using System;
using System.Data;
using System.Web.UI;
using AccessLogic;
using AccessLogic.Resources;
using AccessLogic.Resources.Localization;
using AccessUtils;
using DevExpress.Web;
using DevExpress.Data.Filtering;

public partial class AuxiliaryTables_AptitudeExamsDetails : BasePage
{
    /// <summary>
    /// "-1" means a new record. Page_Load reassigns it from the query string on every request,
    /// postbacks included, so the save handler sees the id the page was opened with.
    /// </summary>
    public string idAptitudeExams = "-1";

    #region Session

    private DataTable dtAptitudeExamsDetails
    {

        // Filled by BindDetails on the first load and read by the update branch of ButtonAdd_Click
        // on a later postback, which is why it lives in session and not in a field.
        get { return (DataTable)(Session["dtAptitudeExamsDetails"]); }
        set { Session.Add("dtAptitudeExamsDetails", value); }

    }

    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //SEM ESTA VALIDAÇÃO ELE DA HTTP.utilizador dá erro no excel
            if (this.Session.IsNewSession || AcTrack == null)
            {
                // The return stops the rest of the load from using AcTrack when it is missing.
                BasePage.RedirectToLoginN("SessionExpired", this.Request.Url.LocalPath);
                return;
            }
            try
            {
                //recebe os parametros do painel anterior para preencher os campos do painel atual
                if (Request.QueryString["idAptitudeExams"] != null)
                {
                    // Taken as given, with no numeric check, so a missing parameter keeps the page
                    // in insert mode.
                    this.idAptitudeExams =
                        Request.QueryString["idAptitudeExams"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idAptitudeExams to add data to form: ", ex);
                // A failure here falls back to insert mode instead of aborting the page.
                this.idAptitudeExams = "-1";
            }
            // Runs on postbacks too, so the labels are set again on each request.
            this.loadLanguageResources();
            if (!this.IsCallback && !this.IsPostBack)
            {
                // The same two resource keys are formatted in four languages and joined into one
                // audit message. This happens only on the initial request, so a save postback does
                // not log a second view.
                string msg = string.Format(this.AcTrack.Rm_GetString("ViewPage", "PT"), this.AcTrack.Rm_GetString("AptitudeExams", "PT"));
                string msg2 = string.Format(this.AcTrack.Rm_GetString("ViewPage", "EN"), this.AcTrack.Rm_GetString("AptitudeExams", "EN"));
                string msg3 = string.Format(this.AcTrack.Rm_GetString("ViewPage", "FR"), this.AcTrack.Rm_GetString("AptitudeExams", "FR"));
                string msg4 = string.Format(this.AcTrack.Rm_GetString("ViewPage", "ES"), this.AcTrack.Rm_GetString("AptitudeExams", "ES"));
                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", msg + " " + msg2 + " " + msg3 + " " + msg4, this.AcTrack.Users.IdUser, "Portal");
                this.SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

                //só insere informação se não for novo
                if (idAptitudeExams != "-1")
                {
                    // Skipped in insert mode, which leaves the text box empty.
                    this.BindDetails(idAptitudeExams);
                }

            }

        }
        catch
        {
            // Any exception in the load ends here, including errors from auditing or data access,
            // not only expired sessions.
            this.Page.Response.Redirect("../SessionEnd.aspx"); 
        }

    }

    private void BindDetails(string idAptitudeExams)
    {
        //vai buscar os dados
        dtAptitudeExamsDetails = this.AcTrack.Employees.getAptitudeExamsById(idAptitudeExams);
        // When the result is null or has no rows, nothing is audited and the text box stays empty,
        // although the session value has already been replaced.
        if (dtAptitudeExamsDetails != null && dtAptitudeExamsDetails.Rows.Count > 0)
        {
            string msg = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "PT") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            string msg2 = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "EN") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            string msg3 = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "FR") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            string msg4 = string.Format(this.AcTrack.Rm_GetString("AptitudeExams", "ES") + " {0}", dtAptitudeExamsDetails.Rows[0]["name"].ToString());
            this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", msg + " " + msg2 + " " + msg3 + " " + msg4, this.AcTrack.Users.IdUser, "Portal");
            // Only the first row's name column is used.
            this.ASPxTextBox1.Text = dtAptitudeExamsDetails.Rows[0]["name"].ToString();

        }

    }

    private void loadLanguageResources()
    {
        this.setLanguageFromSelect();
        //Title
        this.Label28.Text = "Ficha de aptidão";

        //Labels
        this.ASPxLabel1.Text = "*" + Resx.Name + ":";

        //Botões
        this.ButtonSave.Text = Resx.Save;
        this.ButtonBack.Text = Resx.Return;

    }

    protected void ButtonAdd_Click(object sender, EventArgs e)
    {

        // Only an exactly empty string is rejected, so a name made only of spaces passes this
        // check.
        if (this.ASPxTextBox1.Text.CompareTo(string.Empty) == 0)
        {
            this.ShowAlertBox(AccessLogic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
            return;
        }
        if (idAptitudeExams == "-1")
        {
            // The return value -1 signals failure, and any other value counts as success.
            int retV = this.AcTrack.Employees.addAptitudeExams(ASPxTextBox1.Text);
            if (retV != -1)
            {
                string msg = this.AcTrack.Rm_GetString("NewAptitudeExam", "PT") + " " + this.ASPxTextBox1.Text;
                string msg2 = this.AcTrack.Rm_GetString("NewAptitudeExam", "EN") + " " + this.ASPxTextBox1.Text;
                string msg3 = this.AcTrack.Rm_GetString("NewAptitudeExam", "FR") + " " + this.ASPxTextBox1.Text;
                string msg4 = this.AcTrack.Rm_GetString("NewAptitudeExam", "ES") + " " + this.ASPxTextBox1.Text;
                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", msg + " " + msg2 + " " + msg3 + " " + msg4, this.AcTrack.Users.IdUser, "Portal");
                this.ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
                // Clearing the box lets the user add another exam, since the id stays "-1" and the
                // page remains in insert mode.
                this.ASPxTextBox1.Text = ""; //limpa o campo de texto
            }
            else
            {
                this.ShowAlertBox(Resx.ErrorAddingData, "Error", "");
            }

        }
        else
        {
            // Update reports success with 0, unlike insert, which reports failure with -1.
            if (this.AcTrack.Employees.changeAptitudeExams(idAptitudeExams, ASPxTextBox1.Text) == 0)
            {
                string Data = "";
                string lang = "PT";
                // The session table still holds the name loaded with the page, so this compares
                // the old name with the new one. For example, with old "A" and new "B",
                // ChangedField is formatted with the localized "Name", "A" and "B". When the name
                // is unchanged, Data stays empty and the message is just the prefix and a space.
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    Data += String.Format(this.AcTrack.Rm_GetString("ChangedField", lang), this.AcTrack.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string msg = this.AcTrack.Rm_GetString("ChangeAptitudeExam", "PT") + " " + Data;
                string Data2 = "";
                lang = "EN";
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    Data2 += String.Format(this.AcTrack.Rm_GetString("ChangedField", lang), this.AcTrack.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string msg2 = this.AcTrack.Rm_GetString("ChangeAptitudeExam", "EN") + " " + Data2;
                string Data3 = "";
                lang = "FR";
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    Data3 += String.Format(this.AcTrack.Rm_GetString("ChangedField", lang), this.AcTrack.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string msg3 = this.AcTrack.Rm_GetString("ChangeAptitudeExam", "FR") + " " + Data3;
                string Data4 = "";
                lang = "ES";
                if (dtAptitudeExamsDetails.Rows[0]["name"].ToString() != this.ASPxTextBox1.Text)
                {
                    Data4 += String.Format(this.AcTrack.Rm_GetString("ChangedField", lang), this.AcTrack.Rm_GetString("Name", lang), dtAptitudeExamsDetails.Rows[0]["name"].ToString(), this.ASPxTextBox1.Text);
                }
                string msg4 = this.AcTrack.Rm_GetString("ChangeAptitudeExam", "ES") + " " + Data4;

                this.AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", msg + " " + msg2 + " " + msg3 + " " + msg4, this.AcTrack.Users.IdUser, "Portal");
                // Unlike the insert path, this passes the list page as the alert's third argument.
                this.ShowAlertBox(Resx.ChangedWithASuccess, "Success", "AptitudeExams.aspx");
            }
            else
            {
                this.ShowAlertBox(Resx.ErrorChangingTheData, "Error", "");
            }

        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // The "~" resolves from the application root, so the target does not depend on this page's
        // folder.
        this.Page.Response.Redirect("~/AuxiliaryTables/AptitudeExams.aspx");
    }

    #endregion

}
