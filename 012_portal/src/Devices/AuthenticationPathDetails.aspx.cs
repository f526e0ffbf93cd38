/*
 * Edits one authentication path and its ordered list of path devices on a single page. Page_Load
 * checks the session and reads the path id from the query string, where "-1" means a new path. On
 * the first request only, it fills the device pickers and, for an existing path, loads the header
 * fields and device rows. The device rows live in a session-held DataTable that the add, edit and
 * delete buttons change in memory and rebind to the grid. Nothing reaches storage until the save
 * handler writes the path header and then passes the whole table to
 * ProcessAuthenticationPathDevices.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.Parameters;
using AccessLogic;
using System.Data;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using AccessLogic.AccessCore;
using AccessLogic.Resources.Localization;

public partial class AuthenticationPathDetails : BasePage
{
    /// <summary>
    /// Header row of the path being edited, held in session under a fixed key so it outlives
    /// postbacks. BindDetails is the only code that fills it. Session.Add with an existing key
    /// overwrites the earlier value.
    /// </summary>
    private DataTable dtAuthenticationPath
    {
        get
        {
            return (DataTable)Session["dtAuthenticationPath"];
        }

        set
        {
            Session.Add("dtAuthenticationPath", value);
        }
    }

    /// <summary>
    /// Working copy of the path's device rows, held in session so that rows added, edited or
    /// deleted across several postbacks build up until save. Any instance of this page in the same
    /// session reads and writes the same key.
    /// </summary>
    private DataTable dtAuthenticationPathDevices
    {
        get
        {
            return (DataTable)Session["dtAuthenticationPathDevices"];
        }

        set
        {
            Session.Add("dtAuthenticationPathDevices", value);
        }
    }

    /// <summary>
    /// Path id as text, where "-1" means add mode. Because it is an instance field, Page_Load
    /// derives it again from the query string on every request, and the button handlers depend on
    /// Load having run before postback events.
    /// </summary>
    public string idAuthenticationPath = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A new session or a missing AcTrack means the login state is gone, so the user is
            // sent to log in again with the current path so they can return to it.
            if (this.Session.IsNewSession || this.AcTrack == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //
            // Verifica se a variavel idAuthenticationPath existe, caso contrário coloca esse valor a -1, para saber se é para atualizar ou adicionar um registo, respetivamente.
            //
            this.idAuthenticationPath = "-1";
            // This inner try keeps a failure to read the id from aborting the page. In that case
            // the page falls back to add mode with "-1".
            try
            {
                if (Request.QueryString["idAuthenticationPath"] != null)
                {
                    //
                    // Se não for a -1 (adicionar registo), então converte o valor da variável para string e guarda para a aceder posteriormente nas operações da página.
                    //
                    this.idAuthenticationPath = Request.QueryString["idAuthenticationPath"].ToString();
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("Error getting idAuthenticationPath to add data to form: ", ex);
                this.idAuthenticationPath = "-1";
            }

            this.loadLanguageResources();

            // Logging, list binding and detail loading happen only on the first plain request.
            // Postbacks and callbacks skip them, so the form values the user has typed are not
            // overwritten.
            if (!this.IsCallback && !this.IsPostBack)
            {

                this.SaveLog(this.AcTrack.Users.IdUser, this.AcTrack.Users.Login, this.AccountID, Request.Url.AbsolutePath);

                this.LoadData();

                //
                // Verfica se o id do percurso é diferente de -1, caso seja, entao faz a leitura da respetiva informação e preenche os campos correspondentes
                //
                if (this.idAuthenticationPath != "-1")
                {
                    this.BindDetails(this.idAuthenticationPath);
                }
            }

            // The grid is rebound on every request, callbacks included, from the session table.
            // This keeps it showing the current working rows even though it was bound only once
            // during the first request.
            this.ASPxGridViewAuthenticationPathDevices.DataSource = dtAuthenticationPathDevices;
            this.ASPxGridViewAuthenticationPathDevices.DataBind();
        }
        catch
        {
            // Any exception in Load, not only session expiry, ends on the session-end page. That
            // includes a failed FindControl or a bad data conversion in LoadData or BindDetails.
            Response.Redirect("../SessionEnd.aspx");
        }
    }


    //
    // Funcoes uteis
    //
    private void LoadData()
    {
        // Seeds the working table with a fixed-id query. For an existing path, BindDetails
        // replaces it right after with that path's own rows.
        dtAuthenticationPathDevices = AcTrack.Devs.GetAuthenticationPathDevices("00000000-0000-0000-0000-000000000000");

        this.ASPxGridViewAuthenticationPathDevices.DataSource = this.dtAuthenticationPathDevices;
        this.ASPxGridViewAuthenticationPathDevices.DataBind();

        DataTable auxDT;
		// When IdRoles differs from this fixed id, only the devices returned by getDevicesByUsers
		// for the current user are offered. Otherwise the full cached device list is used, copied
		// so the binding below works on a separate table from AcTrack.Devs.DtDevices.
		if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
		{
			auxDT = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
		}
		else
		{
			auxDT = AcTrack.Devs.DtDevices.Copy();
		}
        //Apaga os dispositivos disabelitados
        auxDT = CommonMethods.FilterTable(auxDT, "enable = true");

        //---- Combo por login
        this.ASPxComboBoxAuthenticationDevice.Items.Clear();
        // The terminal picker lists only the enabled devices left after the filter above, keyed by
        // idDevices and showing name. The same keys are later stored in the row's idDevices
        // column.
        this.ASPxComboBoxAuthenticationDevice.DataSource = auxDT;
        this.ASPxComboBoxAuthenticationDevice.ValueField = "idDevices";
        this.ASPxComboBoxAuthenticationDevice.TextField = "name";
        this.ASPxComboBoxAuthenticationDevice.DataBind();

        // The granted and denied pickers each get their own copy of the filtered table. The pair
        // and exit list boxes below bind to auxDT itself.
        DataTable dtCopy = auxDT.Copy();
        //---- Combo por login
        this.ASPxComboBoxDeviceGranted.Items.Clear();
        this.ASPxComboBoxDeviceGranted.DataSource = dtCopy;
        this.ASPxComboBoxDeviceGranted.ValueField = "idDevices";
        this.ASPxComboBoxDeviceGranted.TextField = "name";
        this.ASPxComboBoxDeviceGranted.DataBind();

        DataTable dtCopy2 = auxDT.Copy();
        //---- Combo por login
        this.ASPxComboBoxDeviceDenied.Items.Clear();
        this.ASPxComboBoxDeviceDenied.DataSource = dtCopy2;
        this.ASPxComboBoxDeviceDenied.ValueField = "idDevices";
        this.ASPxComboBoxDeviceDenied.TextField = "name";
        this.ASPxComboBoxDeviceDenied.DataBind();

        // Device types are built in code rather than loaded. Ids 0 and 1 are the same codes
        // BindDetails turns back into these two names for stored rows.
        DataTable auxView = new DataTable("dtDeviceType");
        auxView.Columns.Add("id", typeof(int));
        auxView.Columns.Add("name", typeof(string));
        auxView.Rows.Add(new object[] { 0, "Terminal de controlo" });
        auxView.Rows.Add(new object[] { 1, "Terminal de movimentos" });

        //---- Combo por login
        this.ASPxComboBoxDeviceType.Items.Clear();
        this.ASPxComboBoxDeviceType.DataSource = auxView;
        this.ASPxComboBoxDeviceType.ValueField = "id";
        this.ASPxComboBoxDeviceType.TextField = "name";
        this.ASPxComboBoxDeviceType.DataBind();

        //---- Combo por login
        ASPxListBox ListDevices = (ASPxListBox)ASPxDropDownEditDevicesPair.FindControl("listBoxDevicesPair");
        // The list box sits inside the drop-down's template and is found by id. If the id did not
        // match, FindControl would return null and the next line would throw into Page_Load's
        // catch.
        ListDevices.Items.Clear();
        ListDevices.DataSource = auxDT;
        ListDevices.ValueField = "idDevices";
        ListDevices.TextField = "name";
        ListDevices.DataBind();

        //---- Combo por login
        ASPxListBox ListDevices2 = (ASPxListBox)ASPxDropDownEditDevicesExit.FindControl("listBoxDevicesExit");
        ListDevices2.Items.Clear();
        ListDevices2.DataSource = auxDT;
        ListDevices2.ValueField = "idDevices";
        ListDevices2.TextField = "name";
        ListDevices2.DataBind();

        
    }

    /// <summary>
    /// Loads the header and device rows of an existing path into the form and the session tables.
    /// The id must exist, or the form is simply left empty.
    /// </summary>
    private void BindDetails(string idAuthenticationPath)
    {
        //
        // Vai buscar o detalhe do percurso através do ID do percurso que tem que existir!
        //
        dtAuthenticationPath = AcTrack.Devs.GetAuthenticationPathByID(idAuthenticationPath);

        // When no header row comes back, the form stays blank, the working table keeps what
        // LoadData put there, and ClearOptions is skipped.
        if (dtAuthenticationPath != null && dtAuthenticationPath.Rows.Count > 0)
        {
            this.ASPxTextBoxName.Text = dtAuthenticationPath.Rows[0]["name"].ToString();
            // These columns must hold values Convert.ToBoolean accepts. A DBNull throws
            // InvalidCastException, which Page_Load turns into the session-end redirect.
            this.ASPxCheckBoxValidateEnable.Checked = Convert.ToBoolean(dtAuthenticationPath.Rows[0]["validateEnable"]);
            this.ASPxCheckBoxValidateIdentityTicketDate.Checked = Convert.ToBoolean(dtAuthenticationPath.Rows[0]["validateIdentityTicketDate"]);
            this.ASPxCheckBoxValidateAptitudeExams.Checked = Convert.ToBoolean(dtAuthenticationPath.Rows[0]["validateAptitudeExams"]);
            this.ASPxCheckBoxValidateA1.Checked = Convert.ToBoolean(dtAuthenticationPath.Rows[0]["validateA1"]);

            this.dtAuthenticationPathDevices = AcTrack.Devs.GetAuthenticationPathDevices(idAuthenticationPath);

            if (this.dtAuthenticationPathDevices != null)
            {
                // Fills the display-only columns (type name, pair names and exit names) from the
                // stored codes. The grid can then show readable text next to the ids.
                foreach (DataRow resultRow in this.dtAuthenticationPathDevices.Rows)
                {
                    //Tipo
                    if (resultRow["deviceType"].ToString() == "0")
                    {
                        resultRow["deviceTypeName"] = "Terminal de controlo";
                    }
                    else if (resultRow["deviceType"].ToString() == "1")
                    {
                        resultRow["deviceTypeName"] = "Terminal de movimentos";
                    }

                    //Entrada
                    foreach (string valueEntrada in resultRow["idDevicesPair"].ToString().Split(';'))
                    {
                        //Pesquisa o id
                        DataRow[] devicesPairSearched = AcTrack.Devs.DtDevices.Select("idDevices = '" + valueEntrada.Trim() + "'");
                        // Each id in idDevicesPair is trimmed and looked up in the full cached
                        // device list, not the role-filtered one. For "a; b", the pieces "a" and
                        // "b" are looked up, and found names are appended as "NameA;NameB;". Ids
                        // that are not found, including the empty piece from a trailing ";", are
                        // skipped.
                        if (devicesPairSearched.Length != 0)
                        {
                            // Concatenating onto a DBNull column gives a plain string, because
                            // DBNull converts to an empty string. Existing text in the column is
                            // kept and the names are appended after it.
                            resultRow["devicesPair"] += devicesPairSearched[0]["name"].ToString() + ";";
                        }
                    }

                    //Saída
                    foreach (string valueSaida in resultRow["idDevicesExit"].ToString().Split(';'))
                    {
                        //Pesquisa o id
                        DataRow[] devicesPairSearched = AcTrack.Devs.DtDevices.Select("idDevices = '" + valueSaida.Trim() + "'");
                        // Exit devices are resolved the same way as pair devices, giving a
                        // ";"-terminated name list in devicesExit.
                        if (devicesPairSearched.Length != 0)
                        {
                            resultRow["devicesExit"] += devicesPairSearched[0]["name"].ToString() + ";";
                        }
                    }
                }

                this.ASPxGridViewAuthenticationPathDevices.DataSource = this.dtAuthenticationPathDevices;
                this.ASPxGridViewAuthenticationPathDevices.DataBind();
            }

            // Resets the entry fields after loading so the order spin starts at the current row
            // count plus one.
            this.ClearOptions();
        }
    }

    /// <summary>
    /// Runs on every request, postbacks included, so label and button texts are set each time the
    /// page is built.
    /// </summary>
    private void loadLanguageResources()
    {

        this.setLanguageFromSelect();

        //Campos Form
        this.ASPxLabelName.Text = Resx.Name + ":";

        //Buttons
        this.ButtonBack.Text = Resx.Return;
        this.ButtonSave.Text = Resx.Save;
    }

    //
    // Trata os eventos dos botoes da página!
    // Verifica se o procedimento é para adicionar ou atualizar registo.
    //
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // Saves the header first and writes the device rows only if that step succeeded. Both
        // branches pass the same constant 1 as the second argument.
        string name = this.ASPxTextBoxName.Text;

        //
        // Se a variável idAuthenticationPath for -1, ele vai por o procedimento para adicionar o registo.
        //
        if (this.idAuthenticationPath == "-1")
        {
            string returnValue = AcTrack.Devs.AddAuthenticationPath(name, 1, this.ASPxCheckBoxValidateEnable.Checked, this.ASPxCheckBoxValidateIdentityTicketDate.Checked, this.ASPxCheckBoxValidateAptitudeExams.Checked, this.ASPxCheckBoxValidateA1.Checked);

            // AddAuthenticationPath returns the new path id, or "-1" on failure. The device rows
            // are then attached to that returned id.
            if (returnValue != "-1")
            {
                AcTrack.Devs.ProcessAuthenticationPathDevices(returnValue, this.dtAuthenticationPathDevices);

                ShowAlertBox("Percurso adicionado com sucesso", "Success", "");

                // Only the name box is cleared. The query string still has no id, so the page
                // stays in add mode, and another save here adds another path with the rows still
                // held in session.
                this.ASPxTextBoxName.Text = "";
            }
            else
            {
                ShowAlertBox("Erro ao adicionar percurso", "Error", "");
            }
        }
        else
        {
            // UpdateAuthenticationPath reports success with 0. Any other value skips the device
            // update and shows the error alert.
            if (AcTrack.Devs.UpdateAuthenticationPath(idAuthenticationPath, name, 1, this.ASPxCheckBoxValidateEnable.Checked, this.ASPxCheckBoxValidateIdentityTicketDate.Checked, this.ASPxCheckBoxValidateAptitudeExams.Checked, this.ASPxCheckBoxValidateA1.Checked) == 0)
            {
                AcTrack.Devs.ProcessAuthenticationPathDevices(idAuthenticationPath, this.dtAuthenticationPathDevices);

                ShowAlertBox("Percurso atualizado com sucesso", "Success", "AuthenticationPathShow.aspx");
            }
            else
            {
                ShowAlertBox("Erro ao atualizar percurso", "Error", "");
            }
        }
    }

    //
    // Trata do evento do botão para ir para a página anterior!
    //
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Devices/AuthenticationPathShow.aspx");
    }
      
    /// <summary>
    /// Resets the entry fields without touching the rows already in the working table.
    /// </summary>
    protected void ASPxButtonClear_Click(object sender, EventArgs e)
    {
        this.ClearOptions();
    }
    protected void ASPxButtonEdit_Click(object sender, EventArgs e)
    {
        // Editing works on grid selection, while delete uses the focused row. Exactly one selected
        // row is required.
        List<object> id = this.ASPxGridViewAuthenticationPathDevices.GetSelectedFieldValues("idAuthenticationPathDevices");

        if (id.Count == 0)
        {
            ShowAlertBox(Resx.YouMustChooseLineToEdit, "Warning", "");
            return;
        }

        if (id.Count > 1)
        {
            ShowAlertBox(Resx.YouCanOnlySelectOneRecordToUpdate, "Warning", "");
            return;
        }

        string idString = id[0].ToString();

        if (this.ASPxComboBoxDeviceType.Value == null)
        {
            ShowAlertBox("Tem de escolher um tipo de terminal!", "Warning", "");
            return;
        }

        // Finds the working row by its key so the changes below go into the session table in
        // place.
        DataRow[] foundRows = dtAuthenticationPathDevices.Select(string.Format("idAuthenticationPathDevices = '{0}' ", idString));

        // No match means the selected row is no longer in the session table. A missing terminal or
        // order value stops the edit as well.
        if (foundRows.Length == 0 || this.ASPxComboBoxAuthenticationDevice.Value == null || this.ASPxSpinEditOrder.Value == null)
        {
            ShowAlertBox(Resx.YouHaveToChooseTheTerminalToAdd, "Warning", "");
            return;
        }


        // Writing into the found row changes the session table itself, so the edit persists
        // without reassigning the property.
        foundRows[0]["idDevices"] = this.ASPxComboBoxAuthenticationDevice.Value.ToString();
        foundRows[0]["name"] = this.ASPxComboBoxAuthenticationDevice.Text;
        foundRows[0]["deviceType"] = this.ASPxComboBoxDeviceType.Value.ToString();
        foundRows[0]["deviceTypeName"] = this.ASPxComboBoxDeviceType.Text;
        foundRows[0]["orderPath"] = this.ASPxSpinEditOrder.Value.ToString();

        // Unlike the add handler, edit allows leaving granted or denied empty. In that case it
        // stores DBNull for the id and an empty name.
        if (this.ASPxComboBoxDeviceGranted.Value != null)
        {
            foundRows[0]["idDevicesGranted"] = this.ASPxComboBoxDeviceGranted.Value.ToString();
            foundRows[0]["devicesGranted"] = this.ASPxComboBoxDeviceGranted.Text;
        }
        else
        {
            foundRows[0]["idDevicesGranted"] = DBNull.Value;
            foundRows[0]["devicesGranted"] = "";
        }
        

        // The relay spins must hold a value, since ToString on a null Value throws. ClearOptions
        // seeds them with 1, 0 and 1.
        foundRows[0]["relayGranted"] = this.ASPxSpinEditDeviceGrantedRelay.Value.ToString();
        foundRows[0]["relayGrantedExit"] = this.ASPxSpinEditDeviceGrantedRelayExit.Value.ToString();

        if (this.ASPxComboBoxDeviceDenied.Value != null)
        {
            foundRows[0]["idDevicesDenied"] = this.ASPxComboBoxDeviceDenied.Value.ToString();
            foundRows[0]["devicesDenied"] = this.ASPxComboBoxDeviceDenied.Text;
        }
        else
        {
            foundRows[0]["idDevicesDenied"] = DBNull.Value;
            foundRows[0]["devicesDenied"] = "";
        }

        foundRows[0]["relayDenied"] = this.ASPxSpinEditDeviceDeniedRelay.Value.ToString();

        // Rebuilds the pair lists from the current selection, with ";" placed only between items.
        // For example, items valued "id1" and "id2, id3" give "id1;id2;id3", with commas turned
        // into ";" and spaces removed from the ids.
        foundRows[0]["idDevicesPair"] = "";
        foundRows[0]["devicesPair"] = "";
        foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditDevicesPair.FindControl("listBoxDevicesPair")).SelectedItems)
        {
            foundRows[0]["idDevicesPair"] += (foundRows[0]["idDevicesPair"].ToString().Length > 0 ? ";" : "") + item.Value.ToString().Replace(",", ";").Replace(" ", "");
            foundRows[0]["devicesPair"] += (foundRows[0]["devicesPair"].ToString().Length > 0 ? ";" : "") + item.Text.Replace(",", ";");
        }

        foundRows[0]["idDevicesExit"] = "";
        foundRows[0]["devicesExit"] = "";
        // Exit lists are rebuilt the same way as pair lists. Selecting nothing leaves both columns
        // empty.
        foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditDevicesExit.FindControl("listBoxDevicesExit")).SelectedItems)
        {
            foundRows[0]["idDevicesExit"] += (foundRows[0]["idDevicesExit"].ToString().Length > 0 ? ";" : "") + item.Value.ToString().Replace(",", ";").Replace(" ", "");
            foundRows[0]["devicesExit"] += (foundRows[0]["devicesExit"].ToString().Length > 0 ? ";" : "") + item.Text.Replace(",", ";");
        }

        this.ASPxGridViewAuthenticationPathDevices.DataSource = dtAuthenticationPathDevices;
        this.ASPxGridViewAuthenticationPathDevices.DataBind();
    }

    /// <summary>
    /// Adds a new device row to the working table in memory. It is written to storage only by the
    /// save handler.
    /// </summary>
    protected void ASPxButtonAddAuthenticationPathDevices_Click(object sender, EventArgs e)
    {
        try
        {
            //Cria a tabela dos dispositivos caso esta esteja a null
            if (dtAuthenticationPathDevices == null)
            {
                // Recreates the working table with the fixed-id query if the session lost it, so
                // the Select and NewRow calls below have a table to work on.
                this.dtAuthenticationPathDevices = AcTrack.Devs.GetAuthenticationPathDevices("00000000-0000-0000-0000-000000000000");
            }

            //Verifica se foi selecionado o tipo do terminal
            if (this.ASPxComboBoxDeviceType.Value == null)
            {
                ShowAlertBox("Tem de escolher um tipo de terminal!", "Warning", "");
                return;
            } 

            //Verifica se foi selecionado o terminal de autenticação permitida
            if (this.ASPxComboBoxDeviceGranted.Value == null)
            {
                ShowAlertBox("Tem de escolher um terminal de autenticação permitida!", "Warning", "");
                return;
            }

            //Verifica se foi selecionado o terminal de autenticação negada
            if (this.ASPxComboBoxDeviceDenied.Value == null)
            {
                ShowAlertBox("Tem de escolher um terminal de autenticação negada!", "Warning", "");
                return;
            }

            //Verifica se existe algum terminal selecionado
            if (this.ASPxComboBoxAuthenticationDevice.Value != null)
            {
                //Caso não exista adiciona a tabela dos terminais do percurso, caso existe envia um aviso
                if (dtAuthenticationPathDevices.Select("idDevices = '" + this.ASPxComboBoxAuthenticationDevice.Value.ToString() + "'").Length == 0)
                {

                    //Adiciona os campos aos terminais
                    DataRow dr = dtAuthenticationPathDevices.NewRow();
                    // A fresh GUID key lets edit and delete find this row before it has ever been
                    // saved.
                    dr["idAuthenticationPathDevices"] = Guid.NewGuid().ToString();
                    dr["idDevices"] = this.ASPxComboBoxAuthenticationDevice.Value.ToString();
                    dr["name"] = this.ASPxComboBoxAuthenticationDevice.Text;

                    dr["orderPath"] = this.ASPxSpinEditOrder.Value.ToString();
                    dr["deviceType"] = this.ASPxComboBoxDeviceType.Value.ToString();
                    dr["deviceTypeName"] = this.ASPxComboBoxDeviceType.Text;

                    if (this.ASPxComboBoxDeviceGranted.Value != null)
                    {
                        dr["idDevicesGranted"] = this.ASPxComboBoxDeviceGranted.Value.ToString();
                        dr["devicesGranted"] = this.ASPxComboBoxDeviceGranted.Text;
                    }
                    else
                    {
                        dr["idDevicesGranted"] = DBNull.Value;
                        dr["devicesGranted"] = "";
                    }

                    dr["relayGranted"] = this.ASPxSpinEditDeviceGrantedRelay.Value.ToString();
                    dr["relayGrantedExit"] = this.ASPxSpinEditDeviceGrantedRelayExit.Value.ToString();

                    if (this.ASPxComboBoxDeviceDenied.Value != null)
                    {
                        dr["idDevicesDenied"] = this.ASPxComboBoxDeviceDenied.Value.ToString();
                        dr["devicesDenied"] = this.ASPxComboBoxDeviceDenied.Text;
                    }
                    else
                    {
                        dr["idDevicesDenied"] = DBNull.Value;
                        dr["devicesDenied"] = "";
                    }

                    dr["relayDenied"] = this.ASPxSpinEditDeviceDeniedRelay.Value.ToString();

                    dr["idDevicesPair"] = "";
                    dr["devicesPair"] = "";
                    foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditDevicesPair.FindControl("listBoxDevicesPair")).SelectedItems)
                    {
                        dr["idDevicesPair"] += (dr["idDevicesPair"].ToString().Length > 0 ? ";" : "") + item.Value.ToString().Replace(",", ";").Replace(" ", "");
                        dr["devicesPair"] += (dr["devicesPair"].ToString().Length > 0 ? ";" : "") + item.Text.Replace(",", ";");
                    }

                    dr["idDevicesExit"] = "";
                    dr["devicesExit"] = "";
                    foreach (ListEditItem item in ((ASPxListBox)ASPxDropDownEditDevicesExit.FindControl("listBoxDevicesExit")).SelectedItems)
                    {
                        dr["idDevicesExit"] += (dr["idDevicesExit"].ToString().Length > 0 ? ";" : "") + item.Value.ToString().Replace(",", ";").Replace(" ", "");
                        dr["devicesExit"] += (dr["devicesExit"].ToString().Length > 0 ? ";" : "") + item.Text.Replace(",", ";");
                    }

                    // The row joins the table only after every column is filled. An exception
                    // above leaves the table unchanged.
                    dtAuthenticationPathDevices.Rows.Add(dr);

                    //Bind do gridview dos terminais do percurso
                    this.ASPxGridViewAuthenticationPathDevices.DataSource = dtAuthenticationPathDevices;
                    this.ASPxGridViewAuthenticationPathDevices.DataBind();
                }
                else
                {
                    ShowAlertBox(Resx.AlreadyAddedTheDesiredTerminal, "Warning", "");
                }
            }
            else
            {
                ShowAlertBox(Resx.YouHaveToChooseTheTerminalToAdd, "Warning", "");
            }
        }
        catch (Exception ex)
        {
            // Errors are logged and the user sees a generic add-error alert.
            AccessUtils.AccessUtils.Log.Error("", ex);

            ShowAlertBox(Resx.ErrorAddingData, "Error", "");
        }
    }

    protected void ASPxButtonDelete_Click(object sender, EventArgs e)
    {
        try
        {
            // Reads the key of the focused grid row. A value of "0" is treated as no line chosen
            // and gets the warning.
            string auxId = this.ASPxGridViewAuthenticationPathDevices.GetRowValues(this.ASPxGridViewAuthenticationPathDevices.FocusedRowIndex, "idAuthenticationPathDevices").ToString();
            if (auxId != "0")
            {
                //Pesquisa os terminais
                string valueFilter = "idAuthenticationPathDevices = '" + auxId + "'";

                DataRow[] foundRows;
                foundRows = dtAuthenticationPathDevices.Select(valueFilter);

                if (foundRows.Length != 0)
                {
                    // Removes the row only from the session table. Storage changes when the save
                    // handler passes the table to ProcessAuthenticationPathDevices.
                    dtAuthenticationPathDevices.Rows.Remove(foundRows[0]);

                    this.ASPxGridViewAuthenticationPathDevices.DataSource = dtAuthenticationPathDevices;
                    this.ASPxGridViewAuthenticationPathDevices.DataBind();
                }
            }
            else
            {
                ShowAlertBox(Resx.YouMustChooseTheLineToDelete, "Warning", "");
            }
        }
        catch (Exception ex)
        {
            // Delete failures are only logged, with no alert shown to the user.
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    private void ClearOptions()
    {
        this.ASPxComboBoxAuthenticationDevice.Value = null;
        // The next order defaults to the row count plus one, so with 3 rows the spin shows 4. The
        // working table must not be null here.
        this.ASPxSpinEditOrder.Value = dtAuthenticationPathDevices.Rows.Count + 1;
        this.ASPxComboBoxDeviceGranted.Value = null;
        // Default relays are 1 for granted, 0 for granted exit and 1 for denied. Edit and add read
        // these back with ToString.
        this.ASPxSpinEditDeviceGrantedRelay.Value = 1;
        this.ASPxSpinEditDeviceGrantedRelayExit.Value = 0;
        this.ASPxComboBoxDeviceDenied.Value = null;
        this.ASPxSpinEditDeviceDeniedRelay.Value = 1;
        ((ASPxListBox)ASPxDropDownEditDevicesPair.FindControl("listBoxDevicesPair")).UnselectAll();
        ((ASPxListBox)ASPxDropDownEditDevicesExit.FindControl("listBoxDevicesExit")).UnselectAll();
        this.ASPxComboBoxDeviceType.Value = null;
    }

}
