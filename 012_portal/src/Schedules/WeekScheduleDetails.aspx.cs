using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using AccessLogic;
using AccessLogic.AccessEntities;

using System.Web.Security;

using DevExpress.Data;

using AccessLogic.Enum;
using static AccessUtils.AccessUtils;

public partial class Schedules_WeekScheduleDetails : BasePage {
    private string idTimeZones;

    private DataTable dtTemp {
        get { return (DataTable)Session["dtTemp"]; }
        set { Session.Add("dtTemp", value); }
    }

    private DataTable dtSchedules {
        get { return (DataTable)Session["dtSchedules"]; }
        set { Session.Add("dtSchedules", value); }
    }

    protected void Page_Load(object sender, EventArgs e) {
        if (Session.IsNewSession || AcTrack == null) {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }
        idTimeZones = "-1";
        try {
            if (Request.QueryString["idTimeZones"] != null) {
                idTimeZones = Request.QueryString["idTimeZones"].ToString();
            }
        } catch (Exception ex) {
            Log.Error("Error getting idTimeZones to add data to form: ", ex);
            idTimeZones = "-1";
        }

        loadLanguageResources();
        if (!IsCallback && !IsPostBack) {

            string auditPT = string.Format(AcTrack.Rm_GetString("ViewPage", "PT"), AcTrack.Rm_GetString("AddDailyPlan", "PT"));
            string auditEN = string.Format(AcTrack.Rm_GetString("ViewPage", "EN"), AcTrack.Rm_GetString("AddDailyPlan", "EN"));
            string auditFR = string.Format(AcTrack.Rm_GetString("ViewPage", "FR"), AcTrack.Rm_GetString("AddDailyPlan", "FR"));
            string auditES = string.Format(AcTrack.Rm_GetString("ViewPage", "ES"), AcTrack.Rm_GetString("AddDailyPlan", "ES"));

            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", String.Concat(auditPT, " ", auditEN, " ", auditFR, " ", auditES), AcTrack.Users.IdUser, "Portal");
            SaveLog(AcTrack.Users.IdUser, AcTrack.Users.Login, AccountID, Request.Url.AbsolutePath);

            LoadInitialData();

            try {
                if (idTimeZones != "-1" && idTimeZones != null) {
                    BindDetails(idTimeZones);
                }
            } catch (Exception) {
                Page.Response.Redirect("WeekScheduleShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
            }
        }
    }

    private void LoadInitialData() {
        dtSchedules = AcTrack.Schedules.GetAllActiveSchedules();
        LoadListBox((ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), dtSchedules.Copy());
        LoadListBox((ASPxListBox)ASPxDropDownEditHoliday.FindControl("listBoxHoliday"), dtSchedules.Copy());
    }

    private void LoadListBox(ASPxListBox listBox, DataTable dtSchedules) {
        listBox.Items.Clear();
        listBox.DataSource = dtSchedules;
        listBox.ValueField = "idAccessSchedules";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    private void loadLanguageResources() {
        setLanguageFromSelect();

        // Get all the titles according to the language
        Label28.Text = AccessLogic.Resources.Localization.Resx.WeeklySchedule;

        ASPxLabelName.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";
        ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Back;

        ASPxCheckBoxAtive.Text = AccessLogic.Resources.Localization.Resx.ActiveM;

    }

    private void BindDetails(string id) {
        AccessTimeZone access = new AccessTimeZone(DataLayer);
        if (access.LoadAccessTimeZone(idTimeZones)) {
            ASPxTextBoxName.Text = access.Name;            
            ASPxCheckBoxAtive.Checked = access.Active;

            ASPxDropDownEditMonday.Text = BindListBox((ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), access.Mon);
            ASPxDropDownEditTuesday.Text = BindListBox((ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), access.Tue);
            ASPxDropDownEditWednesday.Text = BindListBox((ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), access.Wed);
            ASPxDropDownEditThursday.Text = BindListBox((ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), access.Thu);
            ASPxDropDownEditFriday.Text = BindListBox((ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), access.Fri);
            ASPxDropDownEditSaturday.Text = BindListBox((ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), access.Sat);
            ASPxDropDownEditSunday.Text = BindListBox((ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), access.Sun);
            ASPxDropDownEditHoliday.Text = BindListBox((ASPxListBox)ASPxDropDownEditHoliday.FindControl("listBoxHoliday"), access.Hol);
        }
    }

    private string BindListBox(ASPxListBox listBox, SchedulesCollection schedule) {
        string selectedItens = "";
        Hashtable al = AccessTimeZone.GetSchedulesHash(schedule);

        for (int i = 0; i < listBox.Items.Count; i++) {
            if (al.ContainsKey(listBox.Items[i].Value)) {
                listBox.Items[i].Selected = true;
                selectedItens = selectedItens + listBox.Items[i].Text + ";";
            } else
                listBox.Items[i].Selected = false;
        }

        return selectedItens;
    }

    protected override void OnInit(EventArgs e) {
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent() {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    //Builds accessTimeZone object
    private AccessTimeZone BuildAccessZoneTime(string idTimeZone) {
        SchedulesCollection colMon = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditMonday.FindControl("listBoxMonday"), DayOfWeek.Monday);
        SchedulesCollection colTue = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditTuesday.FindControl("listBoxTuesday"), DayOfWeek.Tuesday);
        SchedulesCollection colWed = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditWednesday.FindControl("listBoxWednesday"), DayOfWeek.Wednesday);
        SchedulesCollection colThu = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditThursday.FindControl("listBoxThursday"), DayOfWeek.Thursday);
        SchedulesCollection colFri = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditFriday.FindControl("listBoxFriday"), DayOfWeek.Friday);
        SchedulesCollection colSat = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditSaturday.FindControl("listBoxSaturday"), DayOfWeek.Saturday);
        SchedulesCollection colSun = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditSunday.FindControl("listBoxSunday"), DayOfWeek.Sunday);
        SchedulesCollection colHol = GetSchedulesCollection((ASPxListBox)ASPxDropDownEditHoliday.FindControl("listBoxHoliday"), DayOfWeek.Sunday);

        return new AccessTimeZone(DataLayer, idTimeZone, ASPxCheckBoxAtive.Checked, ASPxTextBoxName.Text, colMon, colTue, colWed, colThu, colFri, colSat, colSun, colHol);
    }

    private SchedulesCollection GetSchedulesCollection(ASPxListBox listBox, DayOfWeek day) {
        SchedulesCollection addCol = new SchedulesCollection();

            foreach (ListEditItem item in listBox.SelectedItems) {
                Schedules itemAC = new Schedules(DataLayer);
                itemAC.LoadSchedule(item.Value.ToString());
                addCol.Add(itemAC);
            }

        return addCol;
    }

    private bool ValidateTimeZones(AccessTimeZone objATZ) {
        int qtdeInt = 3;

        if(objATZ.Mon.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Tue.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Wed.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Thu.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Fri.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Sat.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Sun.Count > qtdeInt) {
            return true;
        }
        if(objATZ.Hol.Count > qtdeInt) {
            return true;
        }

        return false;
    }

    protected void ButtonSave_Click(object sender, EventArgs e) {
        Save();
    }

    protected void ButtonBack_Click(object sender, EventArgs e) {
        Page.Response.Redirect("WeekScheduleShow.aspx" + (Request.QueryString["option"] != null ? "?option=" + Request.QueryString["option"] : ""));
    }

    private AccessTimeZone Save() {
        AccessTimeZone atz = null;

        if(ASPxTextBoxName.Text.ToString() == string.Empty) {
            ShowAlertBox(AccessLogic.Resources.Localization.Resx.TheNameIsNotFilled, "Error", "");
            return null;
        }                     

            if (idTimeZones != "-1") {
                atz = BuildAccessZoneTime(idTimeZones);
                if (ValidateTimeZones(atz)) {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouCanOnlySelectAMaximumOfThreeDailyBlocksForTheSameDay, "Error", "");
                    return null;
                }
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", String.Concat(AccessLogic.Resources.Localization.Resx.WeeklySchedule, " ", atz.Name), AcTrack.Users.IdUser , this.DataLayer.BrandAppName);
                if (!atz.UpdateAccessTimeZoneToDB()) {
                    //Error
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereWasAProblemCreatingTheWeeklySchedule, "Error", "");
                    return null;
                }
                ShowAlertBox(AccessLogic.Resources.Localization.Resx.ScheduleChangedWithSuccess, "Success", "WeekScheduleShow.aspx");
            } else {
                atz = BuildAccessZoneTime("0");
                if (ValidateTimeZones(atz)) {
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.YouCanOnlySelectAMaximumOfThreeDailyBlocksForTheSameDay, "Error", "");
                    return null;
                }
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", String.Concat(AccessLogic.Resources.Localization.Resx.WeeklySchedule, " ", atz.Name), AcTrack.Users.IdUser , this.DataLayer.BrandAppName);
                if (!atz.AddAccessTimeZoneToDB()) {
                    //Erro
                    ShowAlertBox(AccessLogic.Resources.Localization.Resx.ThereWasAProblemCreatingTheWeeklySchedule, "Error", "");
                    return null;
                }

                ShowAlertBox(AccessLogic.Resources.Localization.Resx.WeeklyScheduleCreatedSuccessfully, "Success", "WeekScheduleShow.aspx");
            }                   

        return atz;
    }

    protected void ASPxButtonSaveAndSync_Click(object sender, EventArgs e) {
        AccessTimeZone atz = Save();

        if(atz != null) {
            foreach(string ip in AcTrack.Devs.AllDevices.Keys) {
                DeviceConnections.DeviceConnection device = (DeviceConnections.DeviceConnection)AcTrack.Devs.AllDevices[ip];

                if(device.Enable) {
                    AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b859", String.Format(AccessLogic.Resources.Localization.Resx.WeekScheduleSentDevice, atz.Name, device.Name), AcTrack.Users.IdUser, this.DataLayer.BrandAppName);
                    AcTrack.Param.AllAuxTab.CreateCommand(ip, "0f11008f-8e34-454e-94c5-f1e5d3041204", atz.IdTimeZones, AcTrack.Users.IdUser, string.Format("Enviar horário {0} para o terminal", atz.Name));
                }
            }
        }
    }
}
