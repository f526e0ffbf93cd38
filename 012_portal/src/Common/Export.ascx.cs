using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using DevExpress.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.XtraPrinting.Localization;

public class Export : System.Web.UI.UserControl
{
    private string _grid = "ASPxGridView1";

    private DevExpress.Web.ASPxGridView ASPxGridViewExport;

    protected DevExpress.Web.ASPxGridViewExporter gridExport;
    protected System.Web.UI.WebControls.ImageButton ImageButtonPDF;

    public string Grid
    {
        get
        {
            return _grid;
        }
        set
        {
            _grid = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        ASPxGridViewExport = (DevExpress.Web.ASPxGridView)this.Parent.FindControl(_grid);
        gridExport.GridViewID = _grid;
    }

    protected void ImageButtonPDF_Click1(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (ASPxGridViewExport.VisibleRowCount != 0)
            {
                this.gridExport.PageFooter.Center = PreviewLocalizer.GetString(PreviewStringId.ExportPdf_PageFooterRight);
                this.gridExport.PageFooter.Right = PreviewLocalizer.GetString(PreviewStringId.ExportPdf_PageFooterCenter);

                this.gridExport.PageFooter.Font.Name = "Arial";

                this.gridExport.PageHeader.Font.Size = 14;
                this.gridExport.PageHeader.Font.Bold = true;
                this.gridExport.PageHeader.Font.Name = "Arial";

                //Borders of the cells
                this.gridExport.GridView.Styles.Cell.Border.BorderStyle = BorderStyle.Solid;

                for (int k = this.gridExport.GridView.VisibleColumns.Count - 1; k >= 0; k--)
                {
                    if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "apagar" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "apagar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "editar" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "editar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "aprovar" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "aprovar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "verdetalhes" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "verdetalhes")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "val/app" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "val/app")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "edit" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "edit")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "seedetails" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "seedetails")
                    {
                    this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "seewarning" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "seewarning")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "deletewarning" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "deletewarning")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "eliminar" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "eliminar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name.ToLower() == "delete" || this.gridExport.GridView.VisibleColumns[k].Caption.ToLower() == "delete")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                }


                this.gridExport.WritePdfToResponse("GridExport");
            }
        }
        catch (Exception ex)
        {
            AccessUtils.AccessUtils.Log.Error("", ex);
        }
    }

    protected void ImageButtonXLS_Click1(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (ASPxGridViewExport.VisibleRowCount != 0)
            {
                for (int k = this.gridExport.GridView.VisibleColumns.Count - 1; k >= 0; k--)
                {
                    if (this.gridExport.GridView.VisibleColumns[k].Name == "Apagar" || this.gridExport.GridView.VisibleColumns[k].Caption == "Apagar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "Editar" || this.gridExport.GridView.VisibleColumns[k].Caption == "Editar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if(this.gridExport.GridView.VisibleColumns[k].Name == "Aprovar" || this.gridExport.GridView.VisibleColumns[k].Caption == "Aprovar")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "verDetalhes" || this.gridExport.GridView.VisibleColumns[k].Caption == "verDetalhes")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "val/app" || this.gridExport.GridView.VisibleColumns[k].Caption == "val/app")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "edit" || this.gridExport.GridView.VisibleColumns[k].Caption == "edit")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "SeeDetails" || this.gridExport.GridView.VisibleColumns[k].Caption == "SeeDetails")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "SeeWarning" || this.gridExport.GridView.VisibleColumns[k].Caption == "SeeWarning")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }
                    else if (this.gridExport.GridView.VisibleColumns[k].Name == "DeleteWarning" || this.gridExport.GridView.VisibleColumns[k].Caption == "DeleteWarning")
                    {
                        this.gridExport.GridView.VisibleColumns[k].Visible = false;
                    }

                }

                gridExport.MaxColumnWidth = 140;

                this.gridExport.WriteXlsToResponse("GridExport");
            }
        }
        catch
        {
        }
    }

    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        }
    }
}
