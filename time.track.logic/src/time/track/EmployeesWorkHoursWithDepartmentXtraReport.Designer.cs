using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using time.track.logic;
using System.Data;
using System.Collections;
using DevExpress.XtraReports.UI;

namespace time.track
{
    public partial class EmployeesWorkHoursWithDepartmentXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        private readonly Logic _logic;
        private readonly ArrayList daysNumbers;
        private readonly ArrayList daysOfWeeks;
        private readonly ArrayList daysValues;
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private XRTable xrTableFixed;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCell76;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay16;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek16;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay17;
        private XRTableCell xrTableCellDay18;
        private XRTableCell xrTableCellDay19;
        private XRTableCell xrTableCellDay20;
        private XRTableCell xrTableCellDay21;
        private XRTableCell xrTableCellDay22;
        private XRTableCell xrTableCellDay23;
        private XRTableCell xrTableCellDay24;
        private XRTableCell xrTableCellDay25;
        private XRTableCell xrTableCellDay26;
        private XRTableCell xrTableCellDay27;
        private XRTableCell xrTableCellDay31;
        private XRTableCell xrTableCell199;
        private XRTableCell xrTableCellDayWeek9;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek12;
        private XRTableCell xrTableCellDayWeek13;
        private XRTableCell xrTableCellDayWeek14;
        private XRTableCell xrTableCellDayWeek15;
        private XRTableCell xrTableCellDayWeek17;
        private XRTableCell xrTableCellDayWeek18;
        private XRTableCell xrTableCellDayWeek19;
        private XRTableCell xrTableCellDayWeek20;
        private XRTableCell xrTableCellDayWeek21;
        private XRTableCell xrTableCellDayWeek22;
        private XRTableCell xrTableCellDayWeek23;
        private XRTableCell xrTableCellDayWeek24;
        private XRTableCell xrTableCellDayWeek25;
        private XRTableCell xrTableCellDayWeek26;
        private XRTableCell xrTableCellDayWeek27;
        private XRTableCell xrTableCellDayWeek28;
        private XRTableCell xrTableCellDayWeek29;
        private XRTableCell xrTableCellDayWeek30;
        private XRTableCell xrTableCellDayWeek31;
        private XRTableCell xrTableCell201;
        private XRTableCell xrTableCell203;
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCell205;
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRTableCell xrTableCellDayValue15;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayValue18;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue21;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTableCell xrTableCellDayValue24;
        private XRTableCell xrTableCellDayValue25;
        private XRTableCell xrTableCellDayValue26;
        private XRTableCell xrTableCellDayValue27;
        private XRTableCell xrTableCellDayValue28;
        private XRTableCell xrTableCellDayValue29;
        private XRTableCell xrTableCellDayValue30;
        private XRTableCell xrTableCellDayValue31;
        private XRTableCell xrTableCellTotalVacancies;
        private XRTableCell xrTableCellTotalInjustAbsences;
        private XRTableCell xrTableCellTotalJustAbsences;
        private BottomMarginBand BottomMargin;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel7;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabel8;
        private XRLabel xrLabel6;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRPageInfo xrPageInfo;
        private XRLine xrLine3;
        private XRLabel xrLabel5;
        private XRLine xrLine1;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabelYear;
        private XRLabel xrLabel12;
        private XRLabel xrLabelMonth;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel9;
        private XRLabel xrLabel1;

        public EmployeesWorkHoursWithDepartmentXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();

            daysNumbers = new ArrayList();
            daysOfWeeks = new ArrayList();
            daysValues = new ArrayList();
            LoadInitialData();

            _logic = logic;
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }

        public void InitializeLanguageResource()
        {
            this.xrLabel_report.Text = logic.Resources.Localization.Resx.Report;
            this.xrLabel_DateHour.Text = logic.Resources.Localization.Resx.DateHour;
            this.xrLabel5.Text = logic.Resources.Localization.Resx.User + ":";
            this.xrPageInfo.Format = logic.Resources.Localization.Resx.Page0Of1;
            this.xrLabelReportTitle.Text = logic.Resources.Localization.Resx.ReportWorkingDays;

            this.xrTableCell75.Text = logic.Resources.Localization.Resx.Name + ":";
            this.xrTableCell199.Text = logic.Resources.Localization.Resx.TotalHours;
            this.xrTableCell201.Text = logic.Resources.Localization.Resx.Expected;
            this.xrTableCell203.Text = logic.Resources.Localization.Resx.Effective;
            this.xrLabel2.Text = logic.Resources.Localization.Resx.Subtitle + ":";
            this.xrLabel7.Text = "- " + logic.Resources.Localization.Resx.WorkingDays;
            this.xrLabel8.Text = "- " + logic.Resources.Localization.Resx.DaysExtra;
        }

        private void LoadInitialData()
        {
            daysNumbers.Add(xrTableCellDay1);
            daysNumbers.Add(xrTableCellDay2);
            daysNumbers.Add(xrTableCellDay3);
            daysNumbers.Add(xrTableCellDay4);
            daysNumbers.Add(xrTableCellDay5);
            daysNumbers.Add(xrTableCellDay6);
            daysNumbers.Add(xrTableCellDay7);
            daysNumbers.Add(xrTableCellDay8);
            daysNumbers.Add(xrTableCellDay9);
            daysNumbers.Add(xrTableCellDay10);
            daysNumbers.Add(xrTableCellDay11);
            daysNumbers.Add(xrTableCellDay12);
            daysNumbers.Add(xrTableCellDay13);
            daysNumbers.Add(xrTableCellDay14);
            daysNumbers.Add(xrTableCellDay15);
            daysNumbers.Add(xrTableCellDay16);
            daysNumbers.Add(xrTableCellDay17);
            daysNumbers.Add(xrTableCellDay18);
            daysNumbers.Add(xrTableCellDay19);
            daysNumbers.Add(xrTableCellDay20);
            daysNumbers.Add(xrTableCellDay21);
            daysNumbers.Add(xrTableCellDay22);
            daysNumbers.Add(xrTableCellDay23);
            daysNumbers.Add(xrTableCellDay24);
            daysNumbers.Add(xrTableCellDay25);
            daysNumbers.Add(xrTableCellDay26);
            daysNumbers.Add(xrTableCellDay27);
            daysNumbers.Add(xrTableCellDay28);
            daysNumbers.Add(xrTableCellDay29);
            daysNumbers.Add(xrTableCellDay30);
            daysNumbers.Add(xrTableCellDay31);

            daysOfWeeks.Add(xrTableCellDayWeek1);
            daysOfWeeks.Add(xrTableCellDayWeek2);
            daysOfWeeks.Add(xrTableCellDayWeek3);
            daysOfWeeks.Add(xrTableCellDayWeek4);
            daysOfWeeks.Add(xrTableCellDayWeek5);
            daysOfWeeks.Add(xrTableCellDayWeek6);
            daysOfWeeks.Add(xrTableCellDayWeek7);
            daysOfWeeks.Add(xrTableCellDayWeek8);
            daysOfWeeks.Add(xrTableCellDayWeek9);
            daysOfWeeks.Add(xrTableCellDayWeek10);
            daysOfWeeks.Add(xrTableCellDayWeek11);
            daysOfWeeks.Add(xrTableCellDayWeek12);
            daysOfWeeks.Add(xrTableCellDayWeek13);
            daysOfWeeks.Add(xrTableCellDayWeek14);
            daysOfWeeks.Add(xrTableCellDayWeek15);
            daysOfWeeks.Add(xrTableCellDayWeek16);
            daysOfWeeks.Add(xrTableCellDayWeek17);
            daysOfWeeks.Add(xrTableCellDayWeek18);
            daysOfWeeks.Add(xrTableCellDayWeek19);
            daysOfWeeks.Add(xrTableCellDayWeek20);
            daysOfWeeks.Add(xrTableCellDayWeek21);
            daysOfWeeks.Add(xrTableCellDayWeek22);
            daysOfWeeks.Add(xrTableCellDayWeek23);
            daysOfWeeks.Add(xrTableCellDayWeek24);
            daysOfWeeks.Add(xrTableCellDayWeek25);
            daysOfWeeks.Add(xrTableCellDayWeek26);
            daysOfWeeks.Add(xrTableCellDayWeek27);
            daysOfWeeks.Add(xrTableCellDayWeek28);
            daysOfWeeks.Add(xrTableCellDayWeek29);
            daysOfWeeks.Add(xrTableCellDayWeek30);
            daysOfWeeks.Add(xrTableCellDayWeek31);

            daysValues.Add(xrTableCellDayValue1);
            daysValues.Add(xrTableCellDayValue2);
            daysValues.Add(xrTableCellDayValue3);
            daysValues.Add(xrTableCellDayValue4);
            daysValues.Add(xrTableCellDayValue5);
            daysValues.Add(xrTableCellDayValue6);
            daysValues.Add(xrTableCellDayValue7);
            daysValues.Add(xrTableCellDayValue8);
            daysValues.Add(xrTableCellDayValue9);
            daysValues.Add(xrTableCellDayValue10);
            daysValues.Add(xrTableCellDayValue11);
            daysValues.Add(xrTableCellDayValue12);
            daysValues.Add(xrTableCellDayValue13);
            daysValues.Add(xrTableCellDayValue14);
            daysValues.Add(xrTableCellDayValue15);
            daysValues.Add(xrTableCellDayValue16);
            daysValues.Add(xrTableCellDayValue17);
            daysValues.Add(xrTableCellDayValue18);
            daysValues.Add(xrTableCellDayValue19);
            daysValues.Add(xrTableCellDayValue20);
            daysValues.Add(xrTableCellDayValue21);
            daysValues.Add(xrTableCellDayValue22);
            daysValues.Add(xrTableCellDayValue23);
            daysValues.Add(xrTableCellDayValue24);
            daysValues.Add(xrTableCellDayValue25);
            daysValues.Add(xrTableCellDayValue26);
            daysValues.Add(xrTableCellDayValue27);
            daysValues.Add(xrTableCellDayValue28);
            daysValues.Add(xrTableCellDayValue29);
            daysValues.Add(xrTableCellDayValue30);
            daysValues.Add(xrTableCellDayValue31);
        }

        public void addData(DataTable data, DateTime startDate, DateTime stopDate, bool brandConfig)
        {
            try
            {
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    var companyPicture = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (companyPicture != null)
                    {
                        xrPictureBox1.Image = companyPicture;
                    }
                    else
                    {
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception error)
            {
                utils.Shared.Log.Error("addData: " + error.Message, error);
            }
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            this.xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
            this.xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");
            int count = 0;
            int days = 0;
            List<string> dataMonths = new List<string>();
            for (int index = 2; index < xrTableRow6.Cells.Count - 1; index++)
            {
                xrTableRow6.Cells[index].BackColor = Color.FromArgb(227, 227, 227);
                xrTableRow7.Cells[index].BackColor = Color.FromArgb(227, 227, 227);
                xrTableRow2.Cells[index].BackColor = Color.FromArgb(227, 227, 227);
            }
            for (int a = 0; a < data.Columns.Count; a++)
            {
                if (data.Columns[a].ColumnName.Contains("gridColumnEmployeeDay"))
                {
                    count++;
                    if (count + 1 < xrTableRow6.Cells.Count - 1)
                    {
                        string text = data.Columns[a].ColumnName.Substring(data.Columns[a].ColumnName.Length - 2);
                        if (text.StartsWith("y"))
                        {
                            xrTableRow6.Cells[count + 1].Text = text.Substring(text.Length - 1, 1);
                            xrTableRow6.Cells[count + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow7.Cells[count + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].Text = "[" + data.Columns[a].ColumnName + "]";
                            dataMonths.Add(text.Substring(text.Length - 1, 1));
                        }
                        else
                        {
                            xrTableRow6.Cells[count + 1].Text = text;
                            xrTableRow6.Cells[count + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow7.Cells[count + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].BackColor = Color.WhiteSmoke;
                            xrTableRow2.Cells[count + 1].Text = "[" + data.Columns[a].ColumnName + "]";
                        }
                        days = Convert.ToInt32(count + 1);
                    }
                }
            }
            //Eliminar valor repetido
            for (int count2 = 0; count2 < xrTableRow6.Cells.Count; count2++)
            {
                if (days > 1 && days + 1 < count2)
                {
                    xrTableRow6.Cells[days + 1].Text = "";
                    days++;
                }
            }

            int firstCol = 0;
            while (startDate <= stopDate)
            {
                switch (startDate.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Friday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                    case DayOfWeek.Monday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Monday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                    case DayOfWeek.Saturday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow6.Cells[z].BackColor = Color.FromArgb(190, 190, 190);
                                    xrTableRow7.Cells[z].BackColor = Color.FromArgb(190, 190, 190);
                                    xrTableRow2.Cells[z].BackColor = Color.FromArgb(190, 190, 190);
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Saturday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                    case DayOfWeek.Sunday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow6.Cells[z].BackColor = Color.FromArgb(190, 190, 190);
                                    xrTableRow7.Cells[z].BackColor = Color.FromArgb(190, 190, 190);
                                    xrTableRow2.Cells[z].BackColor = Color.FromArgb(190, 190, 190);
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Sunday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                    case DayOfWeek.Thursday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Thursday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                    case DayOfWeek.Tuesday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Tuesday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                    case DayOfWeek.Wednesday:
                        {
                            for (int z = firstCol; z < xrTableRow6.Cells.Count; z++)
                            {
                                if (xrTableRow6.Cells[z].Text == startDate.Day.ToString())
                                {
                                    xrTableRow7.Cells[z].Text = logic.Resources.Localization.Resx.Wednesday3;
                                    firstCol = z + 1;
                                    break;
                                }
                            }
                            break;
                        }
                }
                startDate = startDate.AddDays(1);
            }
            var groupField = new GroupField
            {
                FieldName = "department"
            };
            GroupHeader1.GroupFields.Add(groupField);

            DataSource = data;
        }
    }
}
