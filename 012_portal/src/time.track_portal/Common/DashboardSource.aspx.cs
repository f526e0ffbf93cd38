/*
 * Builds the JSON text behind a dashboard: today's birthdays, recent movements, warnings with
 * attached documents, enabled devices with a connection status, and today's device commands.
 * Page_Load first checks the session, and only on the initial request it loads the device list for
 * the user's role into Session and removes one fixed device from it. It then sets the language and
 * calls updateGraphs, which runs each builder inside its own try block. A builder that throws
 * therefore leaves only its own field empty. The device list in Session is shared by the device
 * builder and the command builder, and the photo and document bytes read from the database are
 * written to disk so the page can link to them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using AccessUtils;

namespace time.track_portal.Common
{
    /// <summary>
    /// Page code-behind. It relies on inherited members such as AcTrack, DataLayer, Session,
    /// LoggedEmployeeDataTable, LoggedIdEmployees, RedirectToLoginN and setLanguageFromSelect, none
    /// of which is declared in this class.
    /// </summary>
    public class DashboardSource : BasePage
    {
        protected string _result;

        /// <summary>
        /// Each dataSource field holds JSON objects joined by ", " with no enclosing brackets, for
        /// example {...}, {...}. An empty string means either that there was nothing to show or
        /// that its builder failed and updateGraphs cleared it.
        /// </summary>
        protected string dataSourceBirthday;
        protected string dataSourceMoviments;
        protected string dataSourceWarnings;
        protected string dataSourceDevices;
        protected string dataSourceAudit;
        protected string dataSourceComms;

        /// <summary>
        /// Overwritten for every movement row in buildDataSourceMoviments. After the loop it holds
        /// the CSS class of the last row, and it stays null if there were no rows. Each row also
        /// carries its own copy inside the JSON.
        /// </summary>
        protected string classDivMovimentType;
        /// <summary>
        /// Row limit passed through GetTable to GetLastMoviments. With the value 40, at most the
        /// forty rows that call returns become JSON objects.
        /// </summary>
        private int maxMovs = 40;
        /// <summary>
        /// Session-backed table of the last movements, written by GetTable. The getter casts
        /// whatever is stored under "sDtMovs", so it yields null until GetTable has run in this
        /// session. Session.Add replaces an existing entry with the same key.
        /// </summary>
        private DataTable sDtMovs
        {
            get { return (DataTable)Session["sDtMovs"]; }
            set { Session.Add("sDtMovs", value); }
        }

        /// <summary>
        /// Session-backed device list. It is filled only on the initial request, and later
        /// postbacks and callbacks reuse the stored table. buildDataSourceDevices and
        /// buildDataSourceComms both read it, so a null here makes both of them produce nothing.
        /// </summary>
        private DataTable dtDevices
        {
            get { return (DataTable)Session["dtDevices"]; }
            set { Session.Add("dtDevices", value); }
        }

        /// <summary>
        /// Order matters: the session check must come first, then the device load, then the
        /// language, and finally the JSON build, because the builders use AcTrack, the stored
        /// device table and the localized strings.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A fresh session, or one without AcTrack, sends the user to the login page with
                // the "SessionExpired" reason and the current path. The return stops every
                // builder, since each of them dereferences AcTrack.
                if (Session.IsNewSession || AcTrack == null)
                {
                    RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                    return;
                }

                // The device list is loaded only on a plain first GET. Callbacks and postbacks
                // keep the table already in Session, so devices added in the meantime appear only
                // after a fresh page load.
                if (!IsCallback && !IsPostBack)
                {
                    // Users whose IdRoles differs from this fixed role id get only the devices
                    // tied to their IdUser. Users with exactly this role get every device.
                    // LoadWarnings compares against the same role id.
                    if (AcTrack.Users.IdRoles != "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
                    {
                        dtDevices = AcTrack.Devs.getDevicesByUsers(AcTrack.Users.IdUser);
                    }
                    else
                    {
                        dtDevices = AcTrack.Devs.GetAllDevices();
                    }

                    //Remover Aplicação Access sempre
                    DataRow[] results = dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");

                    // Select returns every row whose idDevices equals the fixed id, but only the
                    // first match is removed. The movement builder gives special labels to
                    // movements from this same device id.
                    if (results.Length != 0)
                    {
                        dtDevices.Rows.Remove(results[0]);
                    }
                }

                // Runs before updateGraphs, and that order counts: the builders read
                // AccessLogic.Resources.Localization.Resx strings for movement type names and for
                // the "Administrator" label.
                loadLanguageResources();

                // Runs on every request, including postbacks and callbacks, so all JSON fields are
                // rebuilt each time from the current database state and the device table kept in
                // Session.
                updateGraphs();

            }
            catch (Exception ex)
            {
                // Only the message and the exception are logged. Fields set before the failure
                // keep their values, and the rest stay null.
                AccessUtils.AccessUtils.Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }


        /// <summary>
        /// Thin wrapper; all the language selection happens in the inherited setLanguageFromSelect.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
        }

        /// <summary>
        /// Calls the builders in a fixed order: birthdays, movements, warnings, devices, audit,
        /// commands. Each call has its own try block, so an exception in one does not stop the ones
        /// after it.
        /// </summary>
        public void updateGraphs() {
            try
            {
                buildDataSourceBirthday();
            }
            catch (Exception ex)
            {
                // Builders append object by object, so an exception in the middle of a loop would
                // leave a half-built list with a trailing fragment. Resetting the field to ""
                // makes the page get either a complete list or nothing.
                dataSourceBirthday = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceBirthday error: " + ex.Message, ex);
            }
            try
            {
                buildDataSourceMoviments();
            }
            catch (Exception ex)
            {
                dataSourceMoviments = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
            }
            try
            {
                buildDataSourceWarnings();
            }
            catch (Exception ex)
            {
                dataSourceWarnings = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceWarnings error: " + ex.Message, ex);
            }
            try
            {
                buildDataSourceDevices();
            }
            catch (Exception ex)
            {
                dataSourceDevices = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceDevices error: " + ex.Message, ex);
            }
            try
            {
                buildDataSourceAudit();
            }
            catch (Exception ex)
            {
                dataSourceAudit = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceAudit error: " + ex.Message, ex);
            }
            try
            {
                buildDataSourceComms();
            }
            catch (Exception ex)
            {
                dataSourceComms = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceComms error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Lists employees returned for today, skipping a row when its auxiliar flag is "-1" and
        /// the decrypted birth day and month are not today. Each listed row becomes one JSON object
        /// with a shortened name, department, age and photo URL.
        /// </summary>
        public void buildDataSourceBirthday()
        {
            // Reset first, because the separator logic below checks for an empty string to decide
            // whether a ", " is needed.
            dataSourceBirthday = string.Empty;
            try
            {
                DataTable dt = AcTrack.Employees.GetEmployeesListOfBirthday(System.DateTime.Now);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        bool dateBirthDay = true;
                        // dateBirth is stored encrypted. It is decrypted and then parsed, so a
                        // value that fails to decrypt or parse throws to the outer catch of this
                        // method. That ends the loop with the entries built so far still in
                        // dataSourceBirthday, and updateGraphs does not clear it because nothing
                        // escapes.
                        DateTime birth = Convert.ToDateTime(CryptorEngine.Decrypt(dt.Rows[i]["dateBirth"].ToString()));
                        string empID = dt.Rows[i]["idEmployees"].ToString();
                        // When the auxiliar column is "-1", UpdateEmployeeAuxiliar is called with
                        // the decrypted date, and the row is listed only if its day and month
                        // equal today's. Rows with any other auxiliar value are listed without
                        // this check.
                        if (dt.Rows[i]["auxiliar"].ToString() == "-1")
                        {
                            dateBirthDay = false;
                            AcTrack.Employees.UpdateEmployeeAuxiliar(birth, empID);
                            if (birth.Day == DateTime.Now.Day && birth.Month == DateTime.Now.Month)
                            {
                                dateBirthDay = true;
                            }
                        }
                        
                        if (dateBirthDay) {
                            // The separator depends on whether text was already added, not on the
                            // index, because skipped rows would otherwise leave leading or doubled
                            // commas.
                            if (dataSourceBirthday != "")
                            {
                                dataSourceBirthday = dataSourceBirthday + ", ";
                            }

                            // Strips line feeds, tabs and carriage returns so the name stays on
                            // one line inside the JSON string.
                            string name = dt.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "");
                            string[] sName = name.Split(' ');

                            // A name with more than two space-separated parts keeps only the first
                            // and last, so "A B C D" becomes "A D". Without Trim, a double space
                            // adds an empty part: "A  B" splits into three parts and becomes "A
                            // B".
                            if (sName.Length > 2)
                            {
                                name = sName[0] + " " + sName[sName.Length - 1];
                            }

                            string depName = dt.Rows[i]["depName"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "");
                            // Date and hour are formatted from the birth date itself, so
                            // MovimentHour shows the time part stored with dateBirth.
                            string movimentDate = birth.ToString("yyyy-MM-dd");
                            string movimentHour =  birth.ToString("HH:mm");
                            // Only the year difference is used. A birth year of N with a current
                            // year of N+30 gives "30", whether or not the day has come yet this
                            // year.
                            string age = (DateTime.Now.Year - birth.Year).ToString();
                            string imagePathEmployee = "../images/defaultMen.gif";

                            try
                            {
                                // The photo column picks the image. "defaultWomen.gif" and
                                // "defaultMen.gif" map to bundled images, and an empty value falls
                                // back to the men's image. Any other value is treated as a file
                                // name whose bytes are read from the database and written to disk.
                                if (dt.Rows[i]["photo"].ToString() == "defaultWomen.gif")
                                {
                                    imagePathEmployee = "../images/defaultWomen.gif";
                                }
                                else if (dt.Rows[i]["photo"].ToString() == "defaultMen.gif" || dt.Rows[i]["photo"].ToString() == "")
                                {
                                    imagePathEmployee = "../images/defaultMen.gif";
                                }
                                else
                                {
                                    try
                                    {
                                        // bmp stays null when GetEmployeesPicture returns no rows.
                                        // Save then throws into the inner catch, which logs it,
                                        // and imagePathEmployee keeps the file URL set below.
                                        System.Drawing.Bitmap bmp = null;
                                        DataTable dtPhoto = AcTrack.Employees.GetEmployeesPicture(empID);
                                        if (dtPhoto != null)
                                        {
                                            if (dtPhoto.Rows.Count > 0)
                                            {
                                                bmp = Bytes2Bitmap((byte[])dtPhoto.Rows[0]["imageBytes"]);
                                            }
                                        }
                                        // DataLayer.Pictures is the filesystem folder, and
                                        // imagePathEmployee is the matching relative URL under
                                        // ../images/. Both must describe the same layout for the
                                        // link to resolve.
                                        string pathPicture = DataLayer.Pictures;
                                        imagePathEmployee = "../images/" + dt.Rows[i]["photo"].ToString();
                                        // In cloud mode both the disk path and the URL gain a
                                        // ClientId subfolder, written with "\" on disk and "/" in
                                        // the URL, and the folder is created if it is missing.
                                        if (DataLayer.UseCloud)
                                        {
                                            // adiciona a pasta da public key
                                            pathPicture += DataLayer.ClientId + @"\";
                                            if (!System.IO.Directory.Exists(pathPicture))
                                            {
                                                System.IO.Directory.CreateDirectory(pathPicture);
                                            }

                                            imagePathEmployee = "../images/" + DataLayer.ClientId + "/" + dt.Rows[i]["photo"].ToString();
                                        }

                                        pathPicture += dt.Rows[i]["photo"].ToString();

                                        // The bitmap is written under the name from the photo
                                        // column every time the list is built, replacing any file
                                        // of the same name.
                                        bmp.Save(pathPicture);
                                    }
                                    catch (Exception ex)
                                    {
                                        AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", ex);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                AccessUtils.AccessUtils.Log.Error("buildDataSourceBirthday error: " + ex.Message, ex);
                            }

                            // Name and Department go through HttpUtility.JavaScriptStringEncode.
                            // The id, dates, age and image path are inserted as they are.
                            dataSourceBirthday += "{\"ID\": \"" + empID + "\", \"Name\": \"" + HttpUtility.JavaScriptStringEncode(name) + "\", \"Department\": \"" + HttpUtility.JavaScriptStringEncode(depName) + "\", \"MovimentDate\": \"" + movimentDate + "\", \"MovimentHour\": \"" + movimentHour + "\", \"Age\": \"" + age + "\", \"EmployeePhoto\": \"" + imagePathEmployee + "\"}";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the query or the loop. Entries added before the failure stay
                // in dataSourceBirthday.
                AccessUtils.AccessUtils.Log.Error("", ex);
            }
        }
        /// <summary>
        /// Turns the rows from GetTable into JSON objects, one for each movement. It resolves a
        /// display name for the movement type, a device label, a color class and an employee photo
        /// URL. A null table leaves dataSourceMoviments empty.
        /// </summary>
        public void buildDataSourceMoviments()
        {
            dataSourceMoviments = string.Empty;
            DataTable dt = new DataTable();
            // GetTable returns null only when AcTrack is null. It also stores the table in Session
            // under sDtMovs.
            dt = GetTable(maxMovs);
            if (dt != null)
            {
                // Loaded once per call with a fixed user id and used only to label movements from
                // the fixed device id below. A null result keeps the generic "(M) Administrator"
                // label.
                DataTable dtUsers = AcTrack.Users.GetAllUsers("4a4ba34f-3395-4544-843c-db227dd9c1fb");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every row produces an object, so a separator before each row except the
                    // first is enough here.
                    if (i != 0)
                    {
                        dataSourceMoviments = dataSourceMoviments + ", ";
                    }


                    string idMovimentPortal = dt.Rows[i]["idMoviments"].ToString();
                    // Trim runs before Split, so leading or trailing spaces do not count as name
                    // parts. The same first-plus-last rule as the birthday list then applies.
                    string name = dt.Rows[i]["name"].ToString().Trim().Replace("\n", "").Replace("\t", "").Replace("\r", "");
                    string[] sName = name.Split(' ');

                    if (sName.Length > 2)
                    {
                        name = sName[0] + " " + sName[sName.Length - 1];
                    }
                    string strSchedule = "";

                    string movimentType = dt.Rows[i]["movimentType"].ToString();
                    string imageMovimentType = "../images/image_moviment_type_green.png";

                    // Starts from the row's mtName. Each of the listed type ids replaces it with a
                    // localized Resx string, and any other id keeps mtName unchanged.
                    string movimentTypeName = dt.Rows[i]["mtName"].ToString();

                    if (movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.EntryBreak;
                    }
                    else if (movimentType == "85c61383-cda8-4aed-a743-0a4c2c2eb03b")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.EntryAfterWorkingAbroad;
                    }
                    else if (movimentType == "9143b070-d77b-4109-9998-0f3fa0d3e3f6")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.ExitExteriorWork;
                    }
                    else if (movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.EntryExtraHours;
                    }
                    else if (movimentType == "537680e4-965b-4464-a75d-9571fca36bb5")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.OutExtraHours;
                    }
                    else if (movimentType == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.AccessAllowed;
                    }
                    else if (movimentType == "5ff956ea-5919-43d4-98b9-b3d27ff32067")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.NotRated;
                    }
                    else if (movimentType == "15fdeb65-f005-4af2-bce3-b65007b2044a")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.ExitWork;
                    }
                    else if (movimentType == "0570cc01-35b1-4060-a64b-dc047fcb5276")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.ExitToPause;
                    }
                    else if (movimentType == "1915450a-6903-4e24-9bfc-ef107adb1c11")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.AccessDenied;
                    }
                    else if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.EntryWork;
                    }
                    else if (movimentType == "84d060d0-e5a8-45f9-b867-5f3553d9418c")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.TaskStart;
                    }
                    else if (movimentType == "414bd01e-d4f4-4873-a2f2-30b748b36440")
                    {
                        movimentTypeName = AccessLogic.Resources.Localization.Resx.EndTask;
                    }

                    // No try block around this: a DBNull or unparsable date throws out of the
                    // method, and updateGraphs then clears all movements.
                    DateTime dateTemp = Convert.ToDateTime(dt.Rows[i]["date"]);

                    string movimentDate = dateTemp.ToString("yyyy-MM-dd");
                    string movimentHour = dateTemp.ToString("HH:mm");
                    string device = dt.Rows[i]["deviceName"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "");

                    // Movements from the fixed device id get "(M) " plus the localized
                    // Administrator label. When idUser differs from the fixed user id and matches
                    // a row in dtUsers, the label becomes "(M) " plus that user's name, or the
                    // username if the name is empty.
                    if (dt.Rows[i]["device"].ToString() == "1b427d1e-48e0-43b4-b960-30020af78eaa")
                    {
                        device = "(M) " + AccessLogic.Resources.Localization.Resx.Administrator;

                        if (dtUsers != null && dtUsers.Rows.Count > 0)
                        {
                            if (dt.Rows[i]["idUser"].ToString() != "4a4ba34f-3395-4544-843c-db227dd9c1fb")
                            {
                                // The filter is built with string.Format, so the id sits between
                                // single quotes inside a DataTable expression.
                                DataRow[] results = dtUsers.Select(string.Format("idUsers = '{0}'", dt.Rows[i]["idUser"].ToString()));

                                if (results.Length != 0)
                                {
                                    if (!string.IsNullOrEmpty(results[0]["name"].ToString()))
                                    {
                                        device = "(M) " + results[0]["name"].ToString();
                                    }
                                    else if (!string.IsNullOrEmpty(results[0]["username"].ToString()))
                                    {
                                        device = "(M) " + results[0]["username"].ToString();
                                    }
                                }
                            }
                        }
                    }

                    // Starts at -1. A DBNull or non-numeric doorID makes the conversion throw, the
                    // empty catch swallows it, and -1 remains, so no door suffix is added.
                    int deviceDoor = -1;
                    try
                    {
                        deviceDoor = Convert.ToInt32(dt.Rows[i]["doorID"]);
                    }
                    catch { }

                    // Only door numbers above zero add a suffix. For device "Gate" and door 2, a
                    // found name "Main" gives "Gate - Main", and no name row gives "Gate - 2".
                    if (deviceDoor > 0)
                    {
                        DataTable dtDoorName = AcTrack.Devs.GetInbioDoorName(dt.Rows[i]["device"].ToString(), deviceDoor);
                        if (dtDoorName != null && dtDoorName.Rows.Count > 0)
                        {
                            device = device + " - " + dtDoorName.Rows[0]["doorName"].ToString();
                        }
                        else
                        {
                            device = device + " - " + deviceDoor;
                        }
                    }

                    // Fixed at "0, 0", so the check below always selects the terminal image.
                    string newCoordinates = "0, 0";


                    string imageCoord = "../images/Coordinates.png";

                    if (newCoordinates.Equals("0, 0"))
                    {
                        imageCoord = "../images/terminal.png";
                    }


                    string imagePathEmployee = "../images/defaultMen.gif";
                    string idEmployee = dt.Rows[i]["idEmployees"].ToString();

                    // These five type ids get the green image and the "divMovimentType" class.
                    // Every other type, including ids not mapped above, gets the red pair.
                    if (movimentType == "47dbbf47-5a16-4c7b-85eb-f85f88e83cce" ||
                                movimentType == "e1129b5a-e175-4e50-8a4c-01a4f89d5a53" ||
                                movimentType == "efbee471-0088-4938-b963-2d3ef7b63a55" ||
                        movimentType == "84d060d0-e5a8-45f9-b867-5f3553d9418c" ||
                        movimentType == "36fed3ea-aede-4fa4-b826-b2e647d372b4")
                    {
                        imageMovimentType = "../images/image_moviment_type_green.png";
                        classDivMovimentType = "divMovimentType";
                    }
                    else
                    {
                        imageMovimentType = "../images/image_moviment_type_red.png";
                        classDivMovimentType = "divMovimentTypeRed";
                    }

                    // Same photo rules as in the birthday list, except that the URL and the file
                    // are set only when a picture row exists. Without bytes, the default men's
                    // image stays.
                    try
                    {
                        if (dt.Rows[i]["photo"].ToString() == "defaultWomen.gif")
                        {
                            imagePathEmployee = "../images/defaultWomen.gif";
                        }
                        else if (dt.Rows[i]["photo"].ToString() == "defaultMen.gif" || dt.Rows[i]["photo"].ToString() == "")
                        {
                            imagePathEmployee = "../images/defaultMen.gif";
                        }
                        else
                        {
                            try
                            {
                                DataTable dtPhoto = AcTrack.Employees.GetEmployeesPicture(idEmployee);
                                if (dtPhoto != null)
                                {
                                    if (dtPhoto.Rows.Count > 0)
                                    {
                                        System.Drawing.Bitmap bmp = Bytes2Bitmap((byte[])dtPhoto.Rows[0]["imageBytes"]);
                                        string pathPicture = DataLayer.Pictures;
                                        imagePathEmployee = "../images/" + dt.Rows[i]["photo"].ToString();

                                        if (DataLayer.UseCloud)
                                        {
                                            // adiciona a pasta da public key
                                            pathPicture += DataLayer.ClientId + @"\";
                                            if (!System.IO.Directory.Exists(pathPicture))
                                            {
                                                System.IO.Directory.CreateDirectory(pathPicture);
                                            }
                                            imagePathEmployee = "../images/" + DataLayer.ClientId + "/" + dt.Rows[i]["photo"].ToString();
                                        }

                                        pathPicture += dt.Rows[i]["photo"].ToString();

                                        bmp.Save(pathPicture);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                AccessUtils.AccessUtils.Log.Error("Error creating pictures directory or save file!", ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AccessUtils.AccessUtils.Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
                    }

                    string zone = "";

                    // Name and Device go through JavaScriptStringEncode. All other values,
                    // including movimentTypeName, are inserted as they are.
                    dataSourceMoviments = dataSourceMoviments + "{\"ID\": \"" + idMovimentPortal + "\",\"idEmployee\": \"" + idEmployee + "\",\"divMovimentType\": \"" + classDivMovimentType + "\", \"Name\": \"" + HttpUtility.JavaScriptStringEncode(name) + "\", \"Schedule\": \"" + strSchedule + "\", \"MovimentType\": \"" + movimentTypeName + "\", \"ImageMovimentType\": \"" + imageMovimentType + "\", \"MovimentDate\": \"" + movimentDate + "\", \"MovimentHour\": \"" + movimentHour + "\", \"Device\": \"" + HttpUtility.JavaScriptStringEncode(device) + "\", \"Coordinates\": \"" + newCoordinates + "\", \"CoordinatesImg\": \"" + imageCoord + "\", \"EmployeePhoto\": \"" + imagePathEmployee + "\", \"Zone\": \"" + zone + "\"}";
                }
            }
        }
        /// <summary>
        /// The MemoryStream is left open because a Bitmap created from a stream keeps reading it
        /// for its whole lifetime. Disposing the stream first could make the later Save fail.
        /// </summary>
        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            MemoryStream ms = new MemoryStream(bytes);
            Bitmap b = new Bitmap(ms);
            return b;
        }
        /// <summary>
        /// Emits one object for each enabled device in the session device table, with a model
        /// image, a connected or disconnected icon, and the formatted time of the last
        /// communication.
        /// </summary>
        public void buildDataSourceDevices()
        {
            dataSourceDevices = string.Empty;

            // A null or empty device table leaves dataSourceDevices empty.
            if (dtDevices != null && dtDevices.Rows.Count > 0)
            {
                for (int i = 0; i < dtDevices.Rows.Count; i++)
                {
                    string ImageMovimentType = "";
                    string connectedImage = "";

                    // Disabled devices are skipped, so the separator is based on whether text
                    // already exists rather than on the index.
                    if (Convert.ToBoolean(dtDevices.Rows[i]["enable"]))
                    {
                        if (dataSourceDevices != "")
                        {
                            dataSourceDevices = dataSourceDevices + ", ";
                        }
                        // The date stays a single space and isConnected stays false when
                        // lastCommunication is empty.
                        string date = " ";
                        bool isConnected = false;
                        if (dtDevices.Rows[i]["lastCommunication"].ToString() != "")
                        {
                            date = AccessUtils.AccessUtils.DateTimeToString(Convert.ToDateTime(dtDevices.Rows[i]["lastCommunication"]));
                            // A device counts as connected if it communicated within the last 30
                            // minutes. At 10:00, a last contact at 09:40 is connected and one at
                            // 09:25 is not.
                            if (Convert.ToDateTime(dtDevices.Rows[i]["lastCommunication"]) < DateTime.Now.AddMinutes(-30))
                            {
                                isConnected = false;
                            }
                            else
                            {
                                isConnected = true;
                            }
                        }
                        // The model id picks the device image, which is the same in both branches.
                        // Only connectedImage depends on isConnected, switching between
                        // ativado.png and desativado.png.
                        string modelID = dtDevices.Rows[i]["idDevicesTypeModel"].ToString();
                        if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6000")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASFR1200.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASFR1200.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6001")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASFR1500.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASFR1500.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6002")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASRPEH2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASRPEH2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6003")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASPFFP01.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASPFFP01.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6004")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASPFFD07.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASPFFD07.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6005")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASFP1022.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASFP1022.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6006")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASMA300.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASMA300.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6007")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASMA500.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASMA500.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6008")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASF09.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASF09.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6009")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTF1700.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTF1700.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6010")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/AS160.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/AS160.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6011")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/AS260.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/AS260.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6012")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/AS460.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/AS460.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6013")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASC31.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASC31.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6014")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASC32.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASC32.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6015")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASC33.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASC33.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6016")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASMB700.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASMB700.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6017")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASMB800.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASMB800.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6018")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTRULA06.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTRULA06.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6019")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTRULA12.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTRULA12.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6027")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTDFP05.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTDFP05.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6028")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRSC403.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRSC403.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6029")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBCFP160.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBCFP160.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6030")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRA300.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRA300.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6031")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRIN01.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRIN01.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6032")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRF101.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRF101.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6033")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFA1.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFA1.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6034")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFF202.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFF202.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6035")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRZS922.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRZS922.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6036")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRS080C.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRS080C.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6037")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRA300W.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRA300W.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6038")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRA350.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRA350.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6039")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRD200.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRD200.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6040")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRWP01.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRWP01.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6041")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBL00.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBL00.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6042")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBLN2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBLN2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6043")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBT00.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBT00.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6044")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBTA2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBTA2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6045")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBT02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBT02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6046")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBTL2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBTL2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6047")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GBBEP0.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GBBEP0.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6048")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GBBEW0.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GBBEW0.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6049")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GBBEW2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GBBEW2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6051")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GBBER2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GBBER2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6052")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRXP00.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRXP00.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6053")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRXP02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRXP02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6054")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRXPS2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRXPS2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6055")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRXPD2.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRXPD2.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6056")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFS00.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFS00.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6057")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFS02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFS02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6058")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFL00.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFL00.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6061")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRAC500.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRAC500.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6062")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRAC510.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRAC510.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6063")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRAC200.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRAC200.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6064")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRAC210.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRAC210.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6065")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRAC220.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRAC220.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6067")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ACPB02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ACPB02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6068")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTLPR01.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTLPR01.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6069")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTLPR02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTLPR02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6070")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTLPR03.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTLPR03.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6071")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTPCC01.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTPCC01.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6072")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASTPCC02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASTPCC02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6073")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRATRBC.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRATRBC.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6074")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ACAR014.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ACAR014.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6075")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/T58.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/T58.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6076")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBC200.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBC200.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6077")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRF800.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRF800.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6078")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFF210.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFF210.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6079")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRK0100.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRK0100.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6080")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRBC100.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRBC100.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6081")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFT100.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFT100.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6082" || modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6086")
                        {
                            // Two model ids share this image.
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/QMPP102.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/QMPP102.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6083")
                        {
                            // Same image as the other model id that maps to ACAR014.png.
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ACAR014.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ACAR014.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6084")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/QMPTV1.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/QMPTV1.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6085")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASPFFP02.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASPFFP02.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6087")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/mobile.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/mobile.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6088")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRF220.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRF220.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6089")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/ASPPFXPRO.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/ASPPFXPRO.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else if (modelID == "6898426b-2de3-4d5f-9e54-b9cc899f6091")
                        {
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GREF10WE.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GREF10WE.png"; connectedImage = "../images/desativado.png"; }
                        }
                        else
                        {
                            // Model ids not listed above fall back to GRFF210.png, the image also
                            // used by one listed id.
                            if (isConnected) { ImageMovimentType = "../images/Devices/96x96/GRFF210.png"; connectedImage = "../images/ativado.png"; }
                            else { ImageMovimentType = "../images/Devices/96x96/GRFF210.png"; connectedImage = "../images/desativado.png"; }
                        }

                        // Only the device name is stripped of control characters and
                        // JavaScript-encoded. The id, image paths and date are inserted as they
                        // are.
                        dataSourceDevices = dataSourceDevices + "{\"ID\": \"" + dtDevices.Rows[i]["idDevices"].ToString() + "\",\"name\": \"" + HttpUtility.JavaScriptStringEncode(dtDevices.Rows[i]["name"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "")) + "\", \"ImageMovimentType\": \"" + ImageMovimentType + "\", \"connectedImage\": \"" + connectedImage + "\", \"date\": \"" + date + "\"}";
                    }
                }
            }
        }
        /// <summary>
        /// Always produces an empty list.
        /// </summary>
        public void buildDataSourceAudit()
        {
            dataSourceAudit = string.Empty;
        }

        /// <summary>
        /// Lists today's commands for the enabled devices, marking each as done or pending with an
        /// icon and showing request and conclusion times.
        /// </summary>
        public void buildDataSourceComms()
        {
            dataSourceComms = string.Empty;
            string devices = "";

            // Builds a quoted, comma-separated id list: two enabled devices with ids X and Y give
            // "'X', 'Y'". With no enabled devices the string stays "". There is no null check, so
            // a null dtDevices throws and updateGraphs clears the list.
            for (int i = 0; i < dtDevices.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dtDevices.Rows[i]["enable"]))
                {
                    devices += devices == ""
                        ? string.Format("'{0}'", dtDevices.Rows[i]["idDevices"].ToString())
                        : string.Format(", '{0}'", dtDevices.Rows[i]["idDevices"].ToString());
                }

            }

            // The window runs from midnight today to one second before the next midnight (Date
            // plus one day minus one second). "DESC" and the numbers are passed through as they
            // are, and 10 * 60 is 600.
            DataTable dt = AcTrack.Param.AllAuxTab.GetCommands(5, DateTime.Now.Date, DateTime.Now.Date.AddDays(1).AddSeconds(-1), "", "", false, devices, "DESC", 10 * 60, 50);

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i != 0)
                        {
                            dataSourceComms = dataSourceComms + ", ";
                        }

                        string status = "";
                        // The done column decides the icon: true shows approve.png, anything else
                        // shows delete.png.
                        if (Convert.ToBoolean(dt.Rows[i]["done"]))
                        {
                            status = "../images/buttons/approve.png";
                        }
                        else
                        {
                            status = "../images/buttons/delete.png";
                        }

                        // An empty conclusionDate stays "". Otherwise it is parsed and formatted
                        // with DateTimeToString.
                        string conclusionDate = (dt.Rows[i]["conclusionDate"].ToString() != "") ? AccessUtils.AccessUtils.DateTimeToString(Convert.ToDateTime(dt.Rows[i]["conclusionDate"])) : "";

                        // The device name is JavaScript-encoded. The description only has control
                        // characters removed, and requestDate is formatted with DateTimeToString.
                        dataSourceComms = dataSourceComms + "{\"ID\": \"" + dt.Rows[i]["idCommandsDevices"].ToString() + "\",\"name\": \"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i]["device"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", ""))
                            + "\",\"description\": \"" + dt.Rows[i]["description"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "")
                            + "\",\"reqDate\": \"" + AccessUtils.AccessUtils.DateTimeToString(Convert.ToDateTime(dt.Rows[i]["requestDate"]))
                            + "\",\"conclusionDate\": \"" + conclusionDate
                            + "\", \"ImageMovimentType\": \"" + status + "\"}";
                    }
                }
            }
        }

        /// <summary>
        /// Emits one object for each warning from LoadWarnings, including the publishing department
        /// name and up to five document links. The document bytes are written under the site's
        /// Downloads folder so the links resolve.
        /// </summary>
        public void buildDataSourceWarnings()
        {

            dataSourceWarnings = string.Empty;
            // LoadWarnings returns null when there are no warnings, so the loop is skipped and
            // only the final newline escape runs on an empty string.
            DataTable dt = LoadWarnings();

            if (dt != null)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i != 0)
                    {
                        dataSourceWarnings = dataSourceWarnings + ", ";
                    }

                    string idVar = dt.Rows[i]["idWarnings"].ToString();
                    string titleVar = dt.Rows[i]["title"].ToString().Replace("\n", "").Replace("\t", "").Replace("\r", "");
                    // Besides control characters, the description also drops double and single
                    // quotes, so it cannot end the JSON string early.
                    string descriptionVar = dt.Rows[i]["description"].ToString().Replace("\"", "").Replace("'", "").Replace("\n", "").Replace("\t", "").Replace("\r", "");
                    string publishDateVar = Convert.ToDateTime(dt.Rows[i]["publishDate"]).ToString("yyy-MM-dd");
                    string depNameVar = "";
                    // The department is looked up from the first row of LoggedEmployeeDataTable on
                    // every iteration and gives the same name each time. An empty table makes
                    // Rows[0] throw, which clears all warnings in updateGraphs.
                    DataTable depName = AcTrack.Departments.GetDepartmentName(LoggedEmployeeDataTable.Rows[0]["idDepartment"].ToString());
                    if (depName != null && depName.Rows.Count > 0)
                    {
                        depNameVar = depName.Rows[0]["name"].ToString();
                    }

                    // Every document block has a visibility/display pair. Slot i flips to
                    // visible/block only when document i was written. The outer pair is hidden
                    // only when the warning has no documents.
                    string docsVisible = "visible";
                    string docs1Visible = "collapse";
                    string docs2Visible = "collapse";
                    string docs3Visible = "collapse";
                    string docs4Visible = "collapse";
                    string docs5Visible = "collapse";

                    string docsDisplay = "block";
                    string docs1Display = "none";
                    string docs2Display = "none";
                    string docs3Display = "none";
                    string docs4Display = "none";
                    string docs5Display = "none";

                    string doc1 = "";
                    string doc2 = "";
                    string doc3 = "";
                    string doc4 = "";
                    string doc5 = "";

                    string url1 = "";
                    string url2 = "";
                    string url3 = "";
                    string url4 = "";
                    string url5 = "";

                    // Ensures a trailing backslash, so a root path ending in "\site" becomes
                    // "\site\" before "Downloads" is appended.
                    string appPath = Server.MapPath("~");

                    if (!appPath.EndsWith("\\"))
                    {
                        appPath = appPath + "\\";
                    }

                    // Each warning gets its own folder named by its idWarnings, so files from
                    // different warnings cannot overwrite each other.
                    string downloadPath = appPath + @"Downloads\" + dt.Rows[i]["idWarnings"].ToString();

                    try
                    {
                        // CreateDirectory does nothing when the folder already exists. A failure
                        // is logged, and the file writes below then throw out of the method.
                        System.IO.Directory.CreateDirectory(downloadPath);
                    }
                    catch (Exception ex)
                    {
                        AccessUtils.AccessUtils.Log.Error("", ex);
                    }

                    DataTable dtDocs = AcTrack.Param.AllAuxTab.GetWarningsDocumentsByWarning(dt.Rows[i]["idWarnings"].ToString());

                    if (dtDocs != null && dtDocs.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtDocs.Rows.Count; j++)
                        {
                            string docName = dtDocs.Rows[j]["documentName"].ToString();
                            byte[] vImageBytes = (byte[])dtDocs.Rows[j]["documentBytes"];

                            string path = downloadPath + @"\" + docName;
                            // FileMode.Create replaces an existing file, so every build rewrites
                            // each document from the database bytes.
                            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Create);
                            file.Write(vImageBytes, 0, vImageBytes.Length);
                            file.Close();
                            System.IO.FileInfo fi = new System.IO.FileInfo(path);
                            // A slot is filled only if the file exists after the write.
                            if (fi.Exists)
                            {
                                // Only indexes 0 to 4 fill the five slots. A sixth or later
                                // document is still written to disk but gets no link.
                                switch (j)
                                {
                                    case 0:
                                        doc1 = docName;
                                        // The URL follows the disk layout: PortalUrl +
                                        // "Downloads/" + idWarnings + "/" + file name. Changing
                                        // one without the other breaks the link.
                                        url1 = this.DataLayer.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs1Visible = "visible";
                                        docs1Display = "block";
                                        break;
                                    case 1:
                                        doc2 = docName;
                                        url2 = this.DataLayer.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs2Visible = "visible";
                                        docs2Display = "block";
                                        break;
                                    case 2:
                                        doc3 = docName;
                                        url3 = this.DataLayer.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs3Visible = "visible";
                                        docs3Display = "block";
                                        break;
                                    case 3:
                                        doc4 = docName;
                                        url4 = this.DataLayer.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs4Visible = "visible";
                                        docs4Display = "block";
                                        break;
                                    case 4:
                                        doc5 = docName;
                                        url5 = this.DataLayer.PortalUrl + "Downloads/" + dt.Rows[i]["idWarnings"].ToString() + "/" + fi.Name;
                                        docs5Visible = "visible";
                                        docs5Display = "block";
                                        break;

                                }
                            }
                        }
                    }
                    else
                    {
                        // With no documents, the whole documents block is hidden and every slot
                        // keeps its collapse/none defaults.
                        docsVisible = "collapse";
                        docsDisplay = "none";
                    }

                    // Title, description, department and document names are inserted without
                    // JavaScript encoding. The earlier replacements are the only escaping they
                    // get.
                    dataSourceWarnings = dataSourceWarnings + "{\"ID\": \"" + idVar + "\", \"title\": \"" + titleVar + "\", \"description\": \"" + descriptionVar + "\", \"publishDate\": \""
                        + publishDateVar + "\", \"department\": \"" + depNameVar
                        + "\", \"docsVisible\": \"" + docsVisible + "\", \"docsDisplay\": \"" + docsDisplay +"\", \"doc1\": \"" + doc1 + "\", \"url1\": \"" + url1 + "\", \"docs1Visible\": \"" + docs1Visible + "\", \"docs1Display\": \"" + docs1Display
                        + "\", \"doc2\": \"" + doc2 + "\", \"url2\": \"" + url2 + "\", \"docs2Visible\": \"" + docs2Visible + "\", \"docs2Display\": \"" + docs2Display 
                        + "\", \"doc3\": \"" + doc3 + "\", \"url3\": \"" + url3 + "\", \"docs3Visible\": \"" + docs3Visible + "\", \"docs3Display\": \"" + docs3Display
                        + "\", \"doc4\": \"" + doc4 + "\", \"url4\": \"" + url4 + "\", \"docs4Visible\": \"" + docs4Visible + "\", \"docs4Display\": \"" + docs4Display 
                        + "\", \"doc5\": \"" + doc5 + "\", \"url5\": \"" + url5 + "\", \"docs5Visible\": \"" + docs5Visible + "\", \"docs5Display\": \"" + docs5Display + "\"}";
                }
            }
            // Escapes any newline still left after the per-field stripping, for example one in a
            // department or document name.
            dataSourceWarnings = dataSourceWarnings.Replace("\n", "\\n");
        }
        /// <summary>
        /// Fetches the last nrMovs movements for the current user, stores the table in Session, and
        /// keys it by idMoviments.
        /// </summary>
        private DataTable GetTable(int nrMovs)
        {
            if (AcTrack != null)
            {
                DataTable dt = new DataTable();
                dt = AcTrack.EmployeeMoviments.GetLastMoviments(nrMovs,AcTrack.Users.IdUser);

                // The same table object is stored in Session before the primary key is set, so the
                // stored copy receives the key too.
                sDtMovs = dt;

                // Setting the primary key requires unique, non-null idMoviments values. Otherwise
                // it throws into updateGraphs, and the movement list is cleared.
                if (sDtMovs.Rows.Count > 0)
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["idMoviments"] };

                return dt;
            }
            // Reached only without AcTrack. buildDataSourceMoviments treats null as "no rows".
            return null;
        }

        /// <summary>
        /// Picks the warnings query by role and returns null when there are none, so callers only
        /// need a null check.
        /// </summary>
        private DataTable LoadWarnings()
        {
            DataTable dtWarnings = new DataTable();
            // Uses the same fixed role id as Page_Load: that role gets warnings by date only,
            // while other users get the ones for LoggedIdEmployees. Both calls pass now and 10.
            if (AcTrack.Users.IdRoles == "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d")
            {
                dtWarnings = AcTrack.Param.AllAuxTab.GetWarningsByDate(DateTime.Now, 10);
            }
            else
            {
                dtWarnings = AcTrack.Param.AllAuxTab.GetWarningsByDateAndEmployee(DateTime.Now, LoggedIdEmployees, 10);
            }

            if (dtWarnings != null && dtWarnings.Rows.Count > 0)
            {
                // Keys the table by idWarnings. Duplicate or null ids make this throw, and
                // updateGraphs then clears the warnings list.
                dtWarnings.PrimaryKey = new DataColumn[] { dtWarnings.Columns["idWarnings"] };
                return dtWarnings;
            }

            // Both a null result and an empty table become null here.
            return null;
        }
    }
}
