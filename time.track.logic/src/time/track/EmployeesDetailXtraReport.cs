/*
 * Builds a landscape A4 employee detail report at run time by adding DevExpress tables to the
 * Detail band, one block of sections per employee followed by a page break. The constructor runs
 * the designer layout and localises the title; the caller must then invoke addData, which sets the
 * header logo and the footer user name and then walks the employee dictionary by position. For
 * employee number o it takes table index o from each of fourteen DataSets in a fixed order and
 * renders it either as a label/value list or as a titled grid. A single running vertical offset,
 * shared by all sections and all employees, decides where each table is placed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track
{
    public partial class EmployeesDetailXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Supplies the branding parameters, the logged-in user's login and the picture lookups
        /// that addData uses. It is set at the end of the constructor. If it is null, addData
        /// throws when it reads the user login, which happens outside the logo try block.
        /// </summary>
        private readonly Logic _logic;
        DataTable result;
        DataTable result_reportEmplSkills;
        DataTable result_reportEmplContracts;
        DataTable result_reportEmployeeCareer;
        DataTable result_reportEmplActivations;
        DataTable result_reportEmplAptitudeExam;
        DataTable result_reportEmplTraining;
        DataTable result_reportEmplDocuments;
        /// <summary>
        /// Created and initialised inside InitializeComponent, between its BeginInit and EndInit
        /// calls, although the field itself is declared in this part of the partial class rather
        /// than in the designer part.
        /// </summary>
        private DevExpress.XtraEditors.DateTimeChartRangeControlClient dateTimeChartRangeControlClient1;        
        /// <summary>
        /// Placed in the page footer by InitializeComponent with placeholder text. addData replaces
        /// that text with the authenticated user's login, so every printed page shows who generated
        /// the report.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private ArrayList allTables;
        /// <summary>
        /// Keeps the dictionary passed to addData. Its enumeration order pairs employees with
        /// tables: the o-th entry is matched with table index o of every DataSet, and its key is
        /// compared with the photo dictionary keys.
        /// </summary>
        Dictionary<string, string> listEmployees;

        /// <summary>
        /// Construction order matters. The designer controls must exist before the title is
        /// localised, and _logic must be set before addData is called.
        /// </summary>
        public EmployeesDetailXtraReport(Logic logic)
        {
            // Creates the bands and controls from the designer part: a page header with two
            // pictures and title labels, a page footer with date, user and page counter, and an
            // empty Detail band. Every later step writes into these controls.
            InitializeComponent();

            // Must follow InitializeComponent, because it writes to xrLabelReportTitle, which
            // stays null until the designer code has created it.
            InitializeLanguageResource();

            // Each working field starts as an empty, non-null collection.
            allTables = new ArrayList();
            result = new DataTable();
            result_reportEmplSkills = new DataTable();
            result_reportEmplContracts = new DataTable();
            result_reportEmployeeCareer = new DataTable();
            result_reportEmplActivations = new DataTable();
            result_reportEmplAptitudeExam = new DataTable();
            result_reportEmplTraining = new DataTable();
            result_reportEmplDocuments = new DataTable();

            // Stored last, because nothing in the constructor itself needs the logic object; only
            // addData does.
            _logic = logic;
        }

        /// <summary>
        /// Função que atualiza os recursos carregados, neste caso apenas o título do relatório
        /// </summary>
        public void InitializeLanguageResource()
        {
            // Replaces the fixed Portuguese title set by the designer with the localised resource
            // string, so the header text comes from the localisation resources rather than from
            // the designer literal.
            xrLabelReportTitle.Text = Resx.IndividualDetails;
        }
        /// <summary>
        /// Função que vai buscar os dados à Base de Dados e preenche o relatório com todas as informações.
        /// </summary>
        /// <param name="_dsGeneralData">Dataset com os dados gerais dos funcionários</param>
        /// <param name="_dsPersonalData">Dataset com os dados pessoais dos funcionários</param>
        /// <param name="_dsVacations">Dataset com os dados de férias dos funcionários</param>
        /// <param name="_dsContacts">Dataset com os dados dos contactos dos funcionários</param>
        /// <param name="_dsCompanyData">Dataset com os dados dda empresaa dos funcionários</param>
        /// <param name="_dsOthers">Dataset com outros dados dos funcionários</param>
        /// <param name="_dsSchedules">Dataset com os dados dos horários dos funcionários</param>
        /// <param name="_dsContract">Dataset com os dados dos contratos dos funcionários</param>
        /// <param name="_dsSkills">Dataset com os dados das competências dos funcionários</param>
        /// <param name="_dsProfessionalCategory">Dataset com os dados da categoria profissional dos funcionários</param>
        /// <param name="_dsFitnessTests">Dataset com os dados dos testes de aptidão do funcionário</param>
        /// <param name="_dsFormation">Dataset com os dados da formação dos funcionários</param>
        /// <param name="_dsOperationalSkills">Dataset com os dados das competências operacionais do funcionário</param>
        /// <param name="_photoPic">Imagem da foto do funcionário</param>
        /// <param name="_listOidEmployees">Lista de ID dos funcionários para separar as informações.</param>
        public void addData(DataSet _dsGeneralData, DataSet _dsPersonalData, DataSet _dsVacations, DataSet _dsContacts, DataSet _dsCompanyData,
            DataSet _dsOthers, DataSet _dsSchedules, DataSet _dsContract, DataSet _dsSkills, DataSet _dsProfessionalCategory,
            DataSet _dsFitnessTests, DataSet _dsDocuments, DataSet _dsFormation, DataSet _dsOperationalSkills, System.Drawing.Image _photoPic, Dictionary<string, string> _listOidEmployees, Dictionary<string, Bitmap> dicPhotoPic, bool brandConfig)
        {
            // Logo loading has its own try block. Any exception from the parameter lookup, the
            // database calls or the bitmap conversion is logged, and the report continues with the
            // image the designer set for xrPictureBox1.
            try
            {
                // A custom logo is loaded only when brandConfig is true or the configured logo
                // name differs from the literal "logologic.png"; otherwise the designer's embedded
                // image stays. Because of short-circuit evaluation, CompanyLogo is read only when
                // brandConfig is false, and a null CompanyLogo at that point throws into the catch
                // below.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // The first choice is the picture stored as "company.jpg" under the fixed
                    // identifier passed here. The boolean argument is forwarded unchanged to
                    // getEmployeeProfilePicture.
                    Bitmap back = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    //Verificar se a Imagem está guardada no company.jpg, se estiver, é buscada para ser apresentada na merca de identificação.
                    if (back != null)
                    {
                        xrPictureBox1.Image = back;
                    }
                    else
                    {
                        //Caso contrário, busca a imagem do nome 'LOGO' que está a ser passada do Logic.
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception exc)
            {
                // The prefixed message and the exception are logged, and nothing is rethrown, so a
                // failed logo lookup never stops the tables from being built.
                Shared.Log.Error(@"addData: " + exc.Message, exc);
            }

            // This line is outside the try block. An exception while reading the parameters or the
            // authentication object here is not caught and ends addData before any table is built.
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

            // A reference assignment, so listEmployees and the caller's argument are the same
            // dictionary object.
            listEmployees = _listOidEmployees;

            // Running Y offset, in report units, for the next table in the Detail band. It starts
            // at zero on each call and is never reset between employees, so each employee's
            // sections are laid out below the previous employee's, with the page break between
            // them. Example: two tables reporting heights 100 and 60 move it 0 → 120 → 200 when
            // both take the 20 gap.
            float posCompleteTable = 0;

            // One pass per employee. With an empty dictionary, nothing is added to Detail, not
            // even a page break, and the report prints only its page header and footer.
            for (int o = 0; o < listEmployees.Count; o++)
            {
                // Every section uses the same pattern: scan all tables of the DataSet and act only
                // where the table index equals the employee index o. Example with three employees:
                // when o is 1, only Tables[1] is rendered; if the DataSet holds just one table,
                // this section is skipped for the second and third employees.
                for (int i = 0; i < _dsGeneralData.Tables.Count; i++)
                {
                    XRTable xrTableHeader;
                    XRTableRow xrTableRowHeader;
                    XRTableRow xrTableDataRow;
                    XRTableCell xrTableName;
                    XRTableCell xrTableNameContent;
                    XRTable xrTableContent;
                    XRPictureBox xrPictureBoxFoto;

                    // Empty tables are skipped entirely. No section title is printed and
                    // posCompleteTable does not move for that section.
                    if (i == o && _dsGeneralData.Tables[i].Rows.Count != 0)
                    {
                        // Key/value table for general data. It sits at (0, 0) inside a cell of the
                        // outer content table, not directly in the band, so its location is
                        // relative to that cell.
                        xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                            LocationFloat = new DevExpress.Utils.PointFloat(0, 0)
                        };

                        // Outer table, 1000 wide, that carries the whole general-data block at the
                        // current offset: a left cell holding the key/value table and a right cell
                        // holding the employee photo.
                        xrTableContent = new XRTable
                        {
                            WidthF = 1000F,
                            TextAlignment = TextAlignment.TopLeft,
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable)
                        };

                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        // Section titles use the localised name in upper case, on a WhiteSmoke
                        // background, in bold 11pt red (231, 60, 49), the same colour as the
                        // footer's dashed line. The later sections repeat this styling.
                        xrTableHeaderText.Text = Resx.GeneralData.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);

                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        // Right-hand cell of the outer row. Further down it receives the photo
                        // picture box and is fixed at 168 wide, just above the picture box width
                        // of 167.9584.
                        XRTableCell xrTableFoto = new XRTableCell();

                        xrTableDataRow = new XRTableRow();

                        xrTableName = new XRTableCell();

                        // The outer table has a single row with the key/value cell first and the
                        // photo cell second, which is what puts the photo on the right.
                        xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableDataRow });
                        xrTableDataRow.Cells.AddRange(new XRTableCell[] { xrTableName, xrTableFoto });
                        xrTableDataRow.Weight = 1D;
                        // Nesting the header table inside a cell lets the title, the label/value
                        // rows and the photo share one outer row. The cell weight and the 800
                        // width give the text cell most of the 1000 width.
                        xrTableName.Controls.AddRange(new XRControl[] { xrTableHeader });
                        xrTableName.Weight = 2.4770381207067533D;
                        xrTableName.WidthF = 800F;

                        // Created for every employee even when no photo is found. Without a
                        // matching key, the box is still added, just with no image.
                        xrPictureBoxFoto = new XRPictureBox();

                        // Finds the photo by comparing each photo key with the key of the o-th
                        // employee entry. Dictionary keys are unique, so at most one entry
                        // matches. String Equals is ordinal and case-sensitive, so the keys must
                        // match exactly.
                        foreach (KeyValuePair<string, Bitmap> dic in dicPhotoPic)
                        {
                            if (dic.Key.Equals(listEmployees.ElementAt(o).Key))
                            {
                                xrPictureBoxFoto.Image = dic.Value;

                                xrPictureBoxFoto.Sizing = ImageSizeMode.ZoomImage;
                            }
                        }

                        // Fixed size of about 168 × 159. ZoomImage is set only when an image was
                        // assigned, so a found photo is scaled to fit the box while keeping its
                        // proportions.
                        xrPictureBoxFoto.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
                        xrPictureBoxFoto.SizeF = new SizeF(167.9584F, 159.375F);

                        xrTableFoto.Controls.AddRange(new XRControl[] { xrPictureBoxFoto });
                        xrTableFoto.WidthF = 168F;
                        // Each data row becomes a two-cell row below the title: a bold label from
                        // column 1 and a value from column 2. Column 0 is never displayed, and a
                        // table with fewer than three columns throws when a row is read.
                        for (int j = 0; j < _dsGeneralData.Tables[i].Rows.Count; j++)
                        {
                            xrTableRowHeader = new XRTableRow() { WidthF = 400F };
                            xrTableNameContent = new XRTableCell();
                            xrTableName = new XRTableCell();
                            // ToString turns DBNull into an empty string, so a missing label or
                            // value prints as a blank cell instead of failing.
                            xrTableName.Text = _dsGeneralData.Tables[i].Rows[j][1].ToString();
                            xrTableName.Font = new Font("Arial", 10F, FontStyle.Bold);
                            xrTableName.BackColor = Color.Transparent;

                            xrTableNameContent.Text = _dsGeneralData.Tables[i].Rows[j][2].ToString();
                            xrTableNameContent.Font = new Font("Arial", 9F); ;
                            xrTableNameContent.WidthF = 400F;
                            xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableName, xrTableNameContent });

                            xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        }

                        // Names the table after the DataSet, so every employee's general-data
                        // table gets the same name.
                        xrTableHeader.Name = _dsGeneralData.DataSetName;

                        // The offset advance is measured from the key/value table's reported
                        // height plus a 20 unit gap; the photo cell does not enter this
                        // calculation.
                        posCompleteTable = xrTableHeader.HeightF + posCompleteTable + 20;
                        
                        // Only the outer table is added to the band. The key/value table and the
                        // photo reach the report through its cells.
                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Personal data uses the same key/value layout as general data, without a photo
                // and without an outer table.
                for (int i = 0; i < _dsPersonalData.Tables.Count; i++)
                {
                    if (i == o && _dsPersonalData.Tables[i].Rows.Count != 0)
                    {
                        // Placed directly in the Detail band at the current offset, because no
                        // outer table wraps it.
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable)
                        };

                        //Header da tabela
                        XRTableRow xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.PersonalInformation.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        // Columns 1 and 2 of each row give the label and the value. The same rule
                        // applies to the contacts, company data and others sections below.
                        for (int j = 0; j < _dsPersonalData.Tables[i].Rows.Count; j++)
                        {
                            xrTableRowHeader = new XRTableRow() { WidthF = 400F };
                            XRTableCell xrTableNameContent = new XRTableCell();
                            var xrTableName = new XRTableCell();
                            xrTableName.Text = _dsPersonalData.Tables[i].Rows[j][1].ToString();
                            xrTableName.Font = new Font("Arial", 10F, FontStyle.Bold);
                            xrTableName.BackColor = Color.Transparent;

                            xrTableNameContent.Text = _dsPersonalData.Tables[i].Rows[j][2].ToString();
                            xrTableNameContent.Font = new Font("Arial", 9F); ;
                            xrTableNameContent.WidthF = 400F;
                            xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableName, xrTableNameContent });

                            xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        }

                        xrTableHeader.Name = _dsPersonalData.DataSetName;

                        // Key/value sections advance the offset by their reported height plus a 20
                        // gap. The table itself keeps the position computed before this advance.
                        posCompleteTable = xrTableHeader.HeightF + posCompleteTable + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });
                    }
                }
                
                // Vacations is the first grid section. It has a title table with a column-header
                // row, then a separate content table directly beneath it, and each is added to the
                // band on its own.
                for (int i = 0; i < _dsVacations.Tables.Count; i++)
                {
                    if (i == o && _dsVacations.Tables[i].Rows.Count != 0)
                    {
                        // No location yet. It is set once the header rows are built, from the
                        // offset at that moment.
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Vacations.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        // Five column headers follow: year, total, used, late and vacations still
                        // to use. The number of header cells also fixes how many data columns each
                        // content row reads.
                        XRTableCell Head_Year = new XRTableCell();
                        Head_Year.WidthF = 400F;
                        Head_Year.Text = Resx.Year;
                        Head_Year.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Year.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Year.BackColor = Color.DarkGray;

                        XRTableCell Head_Total = new XRTableCell();
                        Head_Total.WidthF = 400F;
                        Head_Total.Text = Resx.TotalYearsHoliday;
                        Head_Total.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Total.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Total.BackColor = Color.DarkGray;

                        XRTableCell Head_UsedHolidays = new XRTableCell();
                        Head_UsedHolidays.WidthF = 400F;
                        Head_UsedHolidays.Text = Resx.UsedHolidays;
                        Head_UsedHolidays.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_UsedHolidays.TextAlignment = TextAlignment.MiddleCenter;
                        Head_UsedHolidays.BackColor = Color.DarkGray;

                        XRTableCell Head_LateHolidays = new XRTableCell();
                        Head_LateHolidays.WidthF = 400F;
                        Head_LateHolidays.Text = Resx.LateVacation;
                        Head_LateHolidays.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_LateHolidays.TextAlignment = TextAlignment.MiddleCenter;
                        Head_LateHolidays.BackColor = Color.DarkGray;

                        XRTableCell Head_HolidaysUse = new XRTableCell();
                        Head_HolidaysUse.WidthF = 400F;
                        Head_HolidaysUse.Text = Resx.VacationsByUse;
                        Head_HolidaysUse.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_HolidaysUse.TextAlignment = TextAlignment.MiddleCenter;
                        Head_HolidaysUse.BackColor = Color.DarkGray;

                        // xrTableRowHeader is reassigned to the column-header row here, and the
                        // content loop below uses its Cells.Count. Adding or removing a header
                        // cell therefore changes which data columns are printed.
                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Year, Head_Total, Head_UsedHolidays, Head_LateHolidays, Head_HolidaysUse });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        // The header advances the offset with no gap, so the content table starts
                        // right at the header's bottom edge. The 20 gap is added only after the
                        // content.
                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        // The header goes into the band before the content table is built, so the
                        // title and column headers print even when the content rows hold only
                        // blank cells.
                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };


                        // One content row per data row, with one cell per column header.
                        for (int j = 0; j < _dsVacations.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                // Column m + 1 is read, so column 0 is skipped. With five headers,
                                // columns 1 to 5 are shown, so the vacation table needs at least
                                // six columns. Example: for m = 2 the third header, used holidays,
                                // is paired with column 3.
                                xrTableName.Text = _dsVacations.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        // Content height plus 20 finishes the section, so the next section begins
                        // 20 units below this grid.
                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Contacts uses the key/value layout, with the same placement and offset advance
                // as personal data.
                for (int i = 0; i < _dsContacts.Tables.Count; i++)
                {
                    if (i == o && _dsContacts.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable)
                        };
                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Contacts.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        for (int j = 0; j < _dsContacts.Tables[i].Rows.Count; j++)
                        {
                            xrTableRowHeader = new XRTableRow() { WidthF = 400F };
                            XRTableCell xrTableNameContent = new XRTableCell();
                            var xrTableName = new XRTableCell();
                            xrTableName.Text = _dsContacts.Tables[i].Rows[j][1].ToString();
                            xrTableName.Font = new Font("Arial", 10F, FontStyle.Bold);
                            xrTableName.BackColor = Color.Transparent;

                            xrTableNameContent.Text = _dsContacts.Tables[i].Rows[j][2].ToString();
                            xrTableNameContent.Font = new Font("Arial", 9F); ;
                            xrTableNameContent.WidthF = 400F;
                            xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableName, xrTableNameContent });

                            xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        }

                        xrTableHeader.Name = _dsContacts.DataSetName;

                        posCompleteTable = xrTableHeader.HeightF + posCompleteTable + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });
                    }
                }
                
                // Company data uses the key/value layout at the current offset.
                for (int i = 0; i < _dsCompanyData.Tables.Count; i++)
                {
                    if (i == o && _dsCompanyData.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable)
                        };
                        //Header da tabela
                        XRTableRow xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.CompanyData.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);

                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        for (int j = 0; j < _dsCompanyData.Tables[i].Rows.Count; j++)
                        {
                            xrTableRowHeader = new XRTableRow() { WidthF = 400F };
                            XRTableCell xrTableNameContent = new XRTableCell();
                            var xrTableName = new XRTableCell();
                            xrTableName.Text = _dsCompanyData.Tables[i].Rows[j][1].ToString();
                            xrTableName.Font = new Font("Arial", 10F, FontStyle.Bold);
                            xrTableName.BackColor = Color.Transparent;

                            xrTableNameContent.Text = _dsCompanyData.Tables[i].Rows[j][2].ToString();
                            xrTableNameContent.Font = new Font("Arial", 9F); ;
                            xrTableNameContent.WidthF = 400F;
                            xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableName, xrTableNameContent });

                            xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        }

                        xrTableHeader.Name = _dsCompanyData.DataSetName;

                        posCompleteTable = xrTableHeader.HeightF + posCompleteTable + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });
                    }
                }
                
                // Other data uses the key/value layout at the current offset, titled with the
                // OthersM resource.
                for (int i = 0; i < _dsOthers.Tables.Count; i++)
                {
                    if (i == o && _dsOthers.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable)
                        };
                        //Header da tabela
                        XRTableRow xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.OthersM.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);

                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        for (int j = 0; j < _dsOthers.Tables[i].Rows.Count; j++)
                        {
                            xrTableRowHeader = new XRTableRow() { WidthF = 400F };
                            XRTableCell xrTableNameContent = new XRTableCell();
                            var xrTableName = new XRTableCell();
                            xrTableName.Text = _dsOthers.Tables[i].Rows[j][1].ToString();
                            xrTableName.Font = new Font("Arial", 10F, FontStyle.Bold);
                            xrTableName.BackColor = Color.Transparent;

                            xrTableNameContent.Text = _dsOthers.Tables[i].Rows[j][2].ToString();
                            xrTableNameContent.Font = new Font("Arial", 9F); ;
                            xrTableNameContent.WidthF = 400F;
                            xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableName, xrTableNameContent });

                            xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });
                        }

                        xrTableHeader.Name = _dsOthers.DataSetName;

                        posCompleteTable = xrTableHeader.HeightF + posCompleteTable + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });
                    }
                }
                
                // Schedules is a grid section with three columns.
                for (int i = 0; i < _dsSchedules.Tables.Count; i++)
                {
                    if (i == o && _dsSchedules.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Schedules.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        // Three headers: monthly scale, start date and end date. Content rows
                        // therefore read columns 1 to 3.
                        XRTableCell Head_WorkingScale = new XRTableCell();
                        Head_WorkingScale.WidthF = 400F;
                        Head_WorkingScale.Text = Resx.MonthlyScale;
                        Head_WorkingScale.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_WorkingScale.TextAlignment = TextAlignment.MiddleCenter;
                        Head_WorkingScale.BackColor = Color.DarkGray;

                        XRTableCell Head_StartDate = new XRTableCell();
                        Head_StartDate.WidthF = 400F;
                        Head_StartDate.Text = Resx.StartDate;
                        Head_StartDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_StartDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_StartDate.BackColor = Color.DarkGray;

                        XRTableCell Head_EndDate = new XRTableCell();
                        Head_EndDate.WidthF = 400F;
                        Head_EndDate.Text = Resx.EndDate;
                        Head_EndDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_EndDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_EndDate.BackColor = Color.DarkGray;

                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_WorkingScale, Head_StartDate, Head_EndDate });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        // Rows are printed in the order they are stored in the schedule table; no
                        // sorting is applied.
                        for (int j = 0; j < _dsSchedules.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            // Cells.Count is 3 here, taken from the column-header row assigned
                            // just above, so each schedule row needs at least four columns.
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsSchedules.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Contract is a grid with bond, admission date and resignation date, read from
                // columns 1 to 3.
                for (int i = 0; i < _dsContract.Tables.Count; i++)
                {
                    if (i == o && _dsContract.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Contract.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_Bond = new XRTableCell();
                        Head_Bond.WidthF = 400F;
                        Head_Bond.Text = Resx.Bond;
                        Head_Bond.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Bond.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Bond.BackColor = Color.DarkGray;

                        XRTableCell Head_AdmissionDate = new XRTableCell();
                        Head_AdmissionDate.WidthF = 400F;
                        Head_AdmissionDate.Text = Resx.AdmissionDate;
                        Head_AdmissionDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_AdmissionDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_AdmissionDate.BackColor = Color.DarkGray;

                        XRTableCell Head_ResignationDate = new XRTableCell();
                        Head_ResignationDate.WidthF = 400F;
                        Head_ResignationDate.Text = Resx.ResignationDate;
                        Head_ResignationDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_ResignationDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_ResignationDate.BackColor = Color.DarkGray;

                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Bond, Head_AdmissionDate, Head_ResignationDate });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsContract.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            // The loop bound comes from the three contract headers, not from the
                            // table's column count, so columns after 3 are not printed.
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsContract.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Skills is a two-column grid of competence and validity, reading columns 1 and 2.
                for (int i = 0; i < _dsSkills.Tables.Count; i++)
                {
                    if (i == o && _dsSkills.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Competencies.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_Competence = new XRTableCell();
                        Head_Competence.WidthF = 400F;
                        Head_Competence.Text = Resx.Competence;
                        Head_Competence.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Competence.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Competence.BackColor = Color.DarkGray;

                        XRTableCell Head_Validity = new XRTableCell();
                        Head_Validity.WidthF = 400F;
                        Head_Validity.Text = Resx.Validity;
                        Head_Validity.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Validity.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Validity.BackColor = Color.DarkGray;

                        // Only two header cells, so each content row has two cells and any column
                        // after 2 is not printed.
                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Competence, Head_Validity });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsSkills.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsSkills.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Professional category is a three-column grid. The localised ProfessionalCategory
                // text serves both as the section title, in upper case, and as the first column
                // header.
                for (int i = 0; i < _dsProfessionalCategory.Tables.Count; i++)
                {
                    if (i == o && _dsProfessionalCategory.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.ProfessionalCategory.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_ProfessionalCategory = new XRTableCell();
                        Head_ProfessionalCategory.WidthF = 400F;
                        Head_ProfessionalCategory.Text = Resx.ProfessionalCategory;
                        Head_ProfessionalCategory.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_ProfessionalCategory.TextAlignment = TextAlignment.MiddleCenter;
                        Head_ProfessionalCategory.BackColor = Color.DarkGray;

                        XRTableCell Head_StartDate = new XRTableCell();
                        Head_StartDate.WidthF = 400F;
                        Head_StartDate.Text = Resx.StartDate;
                        Head_StartDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_StartDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_StartDate.BackColor = Color.DarkGray;

                        XRTableCell Head_EndDate = new XRTableCell();
                        Head_EndDate.WidthF = 400F;
                        Head_EndDate.Text = Resx.EndDate;
                        Head_EndDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_EndDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_EndDate.BackColor = Color.DarkGray;

                        // The header order of category, start date and end date must line up with
                        // columns 1 to 3 of the data.
                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_ProfessionalCategory, Head_StartDate, Head_EndDate });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsProfessionalCategory.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsProfessionalCategory.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Aptitude exams is a four-column grid of exam, exam date, validity and
                // description, read from columns 1 to 4.
                for (int i = 0; i < _dsFitnessTests.Tables.Count; i++)
                {
                    if (i == o && _dsFitnessTests.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.AptitudeExams.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_Exam = new XRTableCell();
                        Head_Exam.WidthF = 400F;
                        Head_Exam.Text = Resx.Exam;
                        Head_Exam.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Exam.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Exam.BackColor = Color.DarkGray;

                        XRTableCell Head_ExamDate = new XRTableCell();
                        Head_ExamDate.WidthF = 400F;
                        Head_ExamDate.Text = Resx.ExamDate;
                        Head_ExamDate.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_ExamDate.TextAlignment = TextAlignment.MiddleCenter;
                        Head_ExamDate.BackColor = Color.DarkGray;

                        XRTableCell Head_Validity = new XRTableCell();
                        Head_Validity.WidthF = 400F;
                        Head_Validity.Text = Resx.Validity;
                        Head_Validity.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Validity.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Validity.BackColor = Color.DarkGray;

                        XRTableCell Head_Description = new XRTableCell();
                        Head_Description.WidthF = 400F;
                        Head_Description.Text = Resx.Description;
                        Head_Description.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Description.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Description.BackColor = Color.DarkGray;

                        // Four header cells, so the content loop reads four values per row and the
                        // table needs at least five columns.
                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Exam, Head_ExamDate, Head_Validity, Head_Description });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsFitnessTests.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsFitnessTests.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Documents is a one-column grid; only column 1 of each row is printed.
                for (int i = 0; i < _dsDocuments.Tables.Count; i++)
                {
                    if (i == o && _dsDocuments.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Documents.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_Document = new XRTableCell();
                        Head_Document.WidthF = 400F;
                        Head_Document.Text = Resx.Document;
                        Head_Document.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Document.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Document.BackColor = Color.DarkGray;

                        // With a single header cell, each content row has one cell, and m only
                        // takes the value 0, which reads column 1.
                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Document });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsDocuments.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsDocuments.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Training is a three-column grid of name, date and description, read from columns
                // 1 to 3.
                for (int i = 0; i < _dsFormation.Tables.Count; i++)
                {
                    if (i == o && _dsFormation.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.Training.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_Name = new XRTableCell();
                        Head_Name.WidthF = 200F;
                        Head_Name.Text = Resx.Name;
                        Head_Name.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Name.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Name.BackColor = Color.DarkGray;

                        XRTableCell Head_Date = new XRTableCell();
                        Head_Date.WidthF = 200F;
                        Head_Date.Text = Resx.Date;
                        Head_Date.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Date.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Date.BackColor = Color.DarkGray;

                        XRTableCell Head_Descrition = new XRTableCell();
                        Head_Descrition.WidthF = 200F;
                        Head_Descrition.Text = Resx.Description;
                        Head_Descrition.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Descrition.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Descrition.BackColor = Color.DarkGray;

                        // The header order of name, date and description matches columns 1, 2 and
                        // 3 of each training row.
                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Name, Head_Date, Head_Descrition });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsFormation.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsFormation.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }
                
                // Operational skills is the last section for each employee, a two-column grid laid
                // out like the skills section.
                for (int i = 0; i < _dsOperationalSkills.Tables.Count; i++)
                {
                    if (i == o && _dsOperationalSkills.Tables[i].Rows.Count != 0)
                    {
                        XRTable xrTableHeader = new XRTable
                        {
                            WidthF = 800F,
                            TextAlignment = TextAlignment.TopLeft,
                        };

                        XRTableRow xrTableRowHeader;
                        //Header da tabela
                        xrTableRowHeader = new XRTableRow() { WidthF = 800F };
                        var xrTableHeaderText = new XRTableCell();
                        xrTableHeaderText.Text = Resx.OperationalSkills.ToUpper();
                        xrTableHeaderText.BackColor = Color.WhiteSmoke;
                        xrTableHeaderText.Font = new Font("Arial", 11F, FontStyle.Bold);
                        xrTableHeaderText.ForeColor = Color.FromArgb(231, 60, 49);
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { xrTableHeaderText });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        XRTableCell Head_Competence = new XRTableCell();
                        Head_Competence.WidthF = 400F;
                        Head_Competence.Text = Resx.Competence;
                        Head_Competence.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Competence.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Competence.BackColor = Color.DarkGray;

                        XRTableCell Head_Validity = new XRTableCell();
                        Head_Validity.WidthF = 400F;
                        Head_Validity.Text = Resx.Validity;
                        Head_Validity.Font = new Font("Arial", 9F, FontStyle.Bold);
                        Head_Validity.TextAlignment = TextAlignment.MiddleCenter;
                        Head_Validity.BackColor = Color.DarkGray;

                        xrTableRowHeader = new XRTableRow();
                        xrTableRowHeader.Cells.AddRange(new XRTableCell[] { Head_Competence, Head_Validity });
                        xrTableHeader.Rows.AddRange(new XRTableRow[] { xrTableRowHeader });

                        xrTableHeader.LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable);

                        posCompleteTable = posCompleteTable + xrTableHeader.HeightF;

                        Detail.Controls.AddRange(new XRControl[] { xrTableHeader });

                        // Content da tabela
                        XRTable xrTableContent = new XRTable
                        {
                            LocationFloat = new DevExpress.Utils.PointFloat(0, posCompleteTable),
                            WidthF = 800F,
                        };

                        for (int j = 0; j < _dsOperationalSkills.Tables[i].Rows.Count; j++)
                        {
                            var xrTableContentRow = new XRTableRow();
                            for (int m = 0; m < xrTableRowHeader.Cells.Count; m++)
                            {
                                XRTableCell xrTableName = new XRTableCell();
                                xrTableName.WidthF = 400F;
                                xrTableName.Text = _dsOperationalSkills.Tables[i].Rows[j][(m + 1)].ToString();
                                xrTableName.Font = new Font("Arial", 9F);
                                xrTableName.WidthF = 400F;
                                xrTableName.TextAlignment = TextAlignment.MiddleCenter;
                                xrTableContentRow.Cells.AddRange(new XRTableCell[] { xrTableName });
                            }

                            xrTableContent.Rows.AddRange(new XRTableRow[] { xrTableContentRow });

                        }

                        // After this advance the offset marks the bottom of everything printed for
                        // the current employee, plus the 20 gap, which is where the page break is
                        // placed.
                        posCompleteTable = posCompleteTable + xrTableContent.HeightF + 20;

                        // The content table is the last table added for this employee before the
                        // page break.
                        Detail.Controls.AddRange(new XRControl[] { xrTableContent });
                    }
                }

                // base.Bands indexed by BandKind.Detail returns the report's detail band, the same
                // band that received all the tables above.
                BandKind PageStyle = BandKind.Detail;
                //Cria uma nova página
                XRPageBreak xrPageBreak = new XRPageBreak();
                // The break is positioned at the offset truncated to an integer, so 1234.7 becomes
                // 1234. It sits below this employee's tables, so the next employee starts on a new
                // page. It is added after the last employee as well.
                xrPageBreak.Location = new System.Drawing.Point(0, (int)posCompleteTable);
                // Added once per employee, inside the outer loop and after all fourteen sections.
                base.Bands[PageStyle].Controls.Add(xrPageBreak);

            }
        }


        /// <summary>
        /// Matches the signature of a detail report band's DataSourceRowChanged handler; the body
        /// performs no action.
        /// </summary>
        private void DetailReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {

        }

        /// <summary>
        /// Attached in InitializeComponent to the footer page counter, which prints with the format
        /// "Página {0} de {1}"; it runs as that control is printed on each page.
        /// </summary>
        private void xrPageInfo_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            // Copies the page index into a local. Nothing is written back to the control or to the
            // event arguments, so the printed counter keeps its designer format.
            var _pagenbr = e.PageIndex;
        }
    }
}
