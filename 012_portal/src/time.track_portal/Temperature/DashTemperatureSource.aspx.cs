using System;
using System.Data;
using System.Drawing;
using time.track_portal.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.IO;
using DataLayer.AccessControl;
using AccessUtils;

namespace time.track_portal.Temperature
{
    public partial class DashTemperatureSource : BasePage
    {
        protected string _result = "";
        protected string dataSourceMoviments = "";
        protected string dataSourceTime = "";

        protected int dataSourceTimeValueYear;
        protected int dataSourceTimeValueMonth;
        protected int dataSourceTimeValueDay;

        protected int dataSourceTimeSelectedValueStartHour;
        protected int dataSourceTimeSelectedValueStartMin;
        protected int dataSourceTimeSelectedValueStartSec;

        protected int dataSourceTimeSelectedValueEndHour;
        protected int dataSourceTimeSelectedValueEndMin;
        protected int dataSourceTimeSelectedValueEndSec;

        protected string classDivMovimentType;

        private DateTime dateToday;

        private DateTime hours_scale_startValue;

        private DateTime hours_scale_endValue;

        private DateTime hours_selectedRange_startValue;

        private DateTime hours_selectedRange_endValue;

        // Getter e Setter para data source da tabela Movimentações
        private DataTable sDtMovs
        {
            get { return (DataTable)Session["sDtMovs"]; }
            set { Session.Add("sDtMovs", value); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session.IsNewSession || AcTrack == null)
            {
                time.track_portal.Common.BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            try
            {
                dateToday = DateTime.Now;
                try
                {
                    if ((Request["selectedDate"]??"") != "")
                    {
                        dateToday = DateTime.Parse(Request["selectedDate"]??"");
                    }

                    hours_scale_startValue = DateTime.Now;
                    if ((Request["hours_scale_startValue"]??"") != "")
                    {
                        hours_scale_startValue = DateTime.Parse(Request["hours_scale_startValue"]??"");
                    }
                    hours_scale_endValue = DateTime.Now;
                    if ((Request["hours_scale_endValue"]??"") != "")
                    {
                        hours_scale_endValue = DateTime.Parse(Request["hours_scale_endValue"]??"");
                    }

                    hours_selectedRange_startValue = DateTime.Now;
                    if ((Request["hours_selectedRange_startValue"]??"") != "")
                    {
                        hours_selectedRange_startValue = DateTime.Parse(Request["hours_selectedRange_startValue"]??"");
                    }
                    hours_selectedRange_endValue = DateTime.Now;
                    if ((Request["hours_selectedRange_endValue"]??"") != "")
                    {
                        hours_selectedRange_endValue = DateTime.Parse(Request["hours_selectedRange_endValue"]??"");
                    }
                }
                catch (Exception ex)
                {
                    AccessUtils.AccessUtils.Log.Error("PageLoad error: " + ex.Message, ex);
                }

                loadLanguageResources();
                updateGraphs();
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("PageLoad error: " + ex.Message, ex);
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
        }

        public void updateGraphs()
        {
            // dataSourceMoviments
            try
            {
                this.buildDataSourceMoviments();
            }
            catch (Exception ex)
            {
                this.dataSourceMoviments = "";
                AccessUtils.AccessUtils.Log.Error("buildDataSourceMoviments error: " + ex.Message, ex);
            }
            AccessUtils.AccessUtils.Log.Debug("dataSourceMoviments: " + this.dataSourceMoviments);
        }



        public void buildDataSourceMoviments()
        {
            dataSourceMoviments = String.Empty;
            DataTable dtTemperatureRecord = GetTable();

            if (dtTemperatureRecord != null)
            {
                for (int i = 0; i < dtTemperatureRecord.Rows.Count; i++)
                {
                    if (i != 0)
                        dataSourceMoviments += ", ";

                    string divMovimentType;
                    string image;
                    if (System.Convert.ToBoolean(dtTemperatureRecord.Rows[i]["elevated"]))
                    {
                        image = "../images/image_moviment_type_red_temperature.png";
                        classDivMovimentType = "divMovimentTypeRed";
                        divMovimentType = "red";

                    }
                    else
                    {
                        image = "../images/image_moviment_type_green_temperature.png";
                        classDivMovimentType = "divMovimentType";
                        divMovimentType = "green";
                    }

                    DateTime now = Convert.ToDateTime(dtTemperatureRecord.Rows[i]["date"]);

                    string movimentDate = now.ToString("yyyy-MM-dd");
                    string movimentHour = now.ToString("HH:mm");

                    dataSourceMoviments += "{\"ID\": \"" + HttpUtility.JavaScriptStringEncode(dtTemperatureRecord.Rows[i]["idTemperatureRecord"].ToString()) + "\"," +
                                           "\"divMovimentType\": \"" + classDivMovimentType + "\"," +
                                           "\"EmployeeClass\": \"" + divMovimentType + "\", " +
                                           "\"Temperature\": \"" + HttpUtility.JavaScriptStringEncode(dtTemperatureRecord.Rows[i]["temperature"].ToString()) + "\", " +
                                           "\"ImageMovimentType\": \"" + image + "\", " +
                                           "\"MovimentDate\": \"" + movimentDate + "\", " +
                                           "\"MovimentHour\": \"" + movimentHour + "\", " +
                                           "\"Device\": \"" + HttpUtility.JavaScriptStringEncode(dtTemperatureRecord.Rows[i]["device"].ToString()) + "\" }";
                }
            }
        }

        private Bitmap Bytes2Bitmap(byte[] bytes)
        {
            MemoryStream ms = new MemoryStream(bytes);
            Bitmap bm = new Bitmap(ms);
            return bm;
        }

        private DataTable GetTable()
        {

            if (AcTrack != null)
            {
                
                DataTable dt = AcTrack.Param.AllAuxTab.GetTemperatureRecord(this.radioButtonTemperatureFilterSelected, dateToday.Date + hours_selectedRange_startValue.TimeOfDay, dateToday.Date + hours_selectedRange_endValue.TimeOfDay);
                this.sDtMovs = dt;

                if (this.sDtMovs.Rows.Count > 0)
                {
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["idTemperatureRecord"] };
                }

                return dt;

            }
            return null;
        }




    }
}
