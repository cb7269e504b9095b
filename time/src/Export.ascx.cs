/*
 * Exports the rows of a DevExpress grid that sits beside this user control to PDF or Excel,
 * written straight into the HTTP response under the name "GridExport". Page_Load looks up the grid
 * by ID from the parent control and binds the exporter to the same ID, so Grid has to be set
 * before load. Each export button first checks that the grid has visible rows. It then hides
 * action columns matched by name or caption, sets the layout and writes the file, while
 * gridExport_RenderBrick styles each exported cell as it is rendered. Any error is logged and no
 * file is sent.
 */
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Export : System.Web.UI.UserControl
{
    /// <summary>
    /// Grid found in the parent under the ID in _grid; the export handlers use it only to check
    /// whether there are rows to export.
    /// </summary>
    private DevExpress.Web.ASPxGridView ASPxGridViewExport;
    protected DevExpress.Web.ASPxGridViewExporter gridExport;
    protected System.Web.UI.WebControls.ImageButton ImageButtonPDF;
    /// <summary>
    /// ID of the grid to export, used unless Grid sets another.
    /// </summary>
    private string _grid = "ASPxGridView1";
    protected void Page_Load(object sender, EventArgs e) {
        // The grid is looked up from the parent control, so it must be reachable there under this
        // ID; if it is not, the field stays null and the export handlers end in their catch
        // blocks.
        ASPxGridViewExport =(DevExpress.Web.ASPxGridView) Parent.FindControl(_grid);
        gridExport.GridViewID = _grid;
    }
    /// <summary>
    /// Setting this after Page_Load has run changes nothing for the current request, since both the
    /// lookup and GridViewID are fixed there.
    /// </summary>
    public string Grid
    {
        get { return _grid; }
        set { _grid = value; }
    }
    protected void ImageButtonPDF_Click1(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With zero visible rows nothing is written, and the click ends with no file and no
            // message.
            if (ASPxGridViewExport.VisibleRowCount != 0) {
                // The footer's centre slot takes the localized left-section text, and its right
                // slot takes the localized right-section text.
                gridExport.PageFooter.Center = DevExpress.XtraPrinting.Localization.PreviewLocalizer.GetString(DevExpress.XtraPrinting.Localization.PreviewStringId.PageFooterLeftSectionText);
                gridExport.PageFooter.Right = DevExpress.XtraPrinting.Localization.PreviewLocalizer.GetString(DevExpress.XtraPrinting.Localization.PreviewStringId.PageFooterRightSectionText);
                gridExport.PageFooter.Font.Name= "Arial";
                gridExport.PageHeader.Font.Size = 14;
                gridExport.PageHeader.Font.Bold = true;
                gridExport.PageHeader.Font.Name = "Arial";
                // Cell borders are set to solid for the PDF output only; the Excel branch leaves
                // them as they are.
                gridExport.GridView.Styles.Cell.Border.BorderStyle = BorderStyle.Solid;
                // The loop runs from the last index down, so if a hidden column drops out of
                // VisibleColumns, the columns not yet checked keep their indexes.
                for (int i = gridExport.GridView.VisibleColumns.Count - 1; i >= 0; i--) {
                    // Name and caption are lowered here, so the PDF match ignores case, as the
                    // Excel branch does.
                    String nameCol = gridExport.GridView.VisibleColumns[i].Name.ToLower();
                    String nameCap = gridExport.GridView.VisibleColumns[i].Caption.ToLower();
                    // A column is hidden when either its lowered name or its lowered caption
                    // equals one of the listed labels; for example, a column named "Col1" with
                    // caption "Edit" lowers to "edit" and is hidden.
                    if ((nameCol == "apagar") || (nameCap == "apagar")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "editar") || (nameCap == "editar")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "aprovar") || (nameCap == "aprovar")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "verdetalhes") || (nameCap == "verdetalhes")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "val/app") || (nameCap == "val/app")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "edit") || (nameCap == "edit")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "seedetails") || (nameCap == "seedetails")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "seewarning") || (nameCap == "seewarning")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "deletewarning") || (nameCap == "deletewarning")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "eliminar") || (nameCap == "eliminar")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if ((nameCol == "delete") || (nameCap == "delete")) 
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                }
                gridExport.WritePdfToResponse("GridExport");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
    protected void ImageButtonXLS_Click1(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (ASPxGridViewExport.VisibleRowCount != 0) {
                // Remove columns not needed
                for (int i = gridExport.GridView.VisibleColumns.Count - 1; i >= 0; i--) {
                    // Name and caption are lowered here, so the match ignores case and uses the
                    // same list as the PDF branch.
                    String nameCol = gridExport.GridView.VisibleColumns[i].Name.ToLower();
                    String nameCap = gridExport.GridView.VisibleColumns[i].Caption.ToLower();
                    if (nameCol == "apagar" || nameCap == "apagar")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "editar" || nameCap == "editar")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "aprovar" || nameCap == "aprovar")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "verdetalhes" || nameCap == "verdetalhes")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "val/app" || nameCap == "val/app")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "edit" || nameCap == "edit")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "seedetails" || nameCap == "seedetails")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "seewarning" || nameCap == "seewarning")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "deletewarning" || nameCap == "deletewarning")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "eliminar" || nameCap == "eliminar")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                    else if (nameCol == "delete" || nameCap == "delete")
                        gridExport.GridView.VisibleColumns[i].Visible = false;
                }
                // Caps the width of every exported column at 140 before the Excel file is written.
                gridExport.MaxColumnWidth = 140;
                gridExport.WriteXlsToResponse("GridExport");
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }
   
    /// <summary>
    /// Runs for each exported brick: every cell first gets a white background and 7 point Arial,
    /// then header rows override the background to WhiteSmoke with black text, an order that lets
    /// the header case win.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
    {
        e.BrickStyle.BackColor = System.Drawing.Color.White;
        e.BrickStyle.Font = new System.Drawing.Font("Arial", 7);
        if (e.RowType == GridViewRowType.Header) {
            e.BrickStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            e.BrickStyle.ForeColor = System.Drawing.Color.Black;
        }
       
    }
}
