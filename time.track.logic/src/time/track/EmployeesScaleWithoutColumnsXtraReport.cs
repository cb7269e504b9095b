/*
 * Builds a printable monthly scale grid with one detail row per record and up to 31 day columns,
 * under a header of day numbers and weekday abbreviations. The constructor gathers the designer's
 * day cells into three parallel ArrayLists indexed by day position. addData labels those header
 * cells for each date from startDate to stopDate, removes the columns past the range and stores
 * the tables that PaintCells reads. It also writes the start-date label that PaintCells parses
 * back, and it assigns DataSource last. While rows print, each day-value cell's BeforePrint and
 * PrintOnPage handlers call PaintCells, which colours the cell from schedule abbreviations,
 * special prefixes, a "text|COLOR" form, holidays or weekends.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraEditors;

#endregion

namespace time.track {
	public partial class EmployeesScaleWithoutColumnsXtraReport : XtraReport {
		#region Properties

		/// <summary>
		/// Supplies parameters (colours, logo name, login), database access and the holiday and
		/// cell-colour checks. It is set in the constructor and read by addData and PaintCells.
		/// </summary>
		private logic.Logic _logic;
		/// <summary>
		/// Parallel lists in which index k holds the cell for the (k+1)-th date of the range:
		/// header row 0, header row 1 and the detail row. They are filled in LoadInitialData and
		/// indexed by position in addData and PaintCells.
		/// </summary>
		private ArrayList    daysNumbers, daysOfWeeks, daysValues;
		/// <summary>
		/// Lookup table searched by PaintCells on the columns abbreviationSchedule, color and
		/// textColor. The constructor starts it empty and addData replaces it.
		/// </summary>
		private DataTable dtSchedules;
		/// <summary>
		/// The same table that addData assigns as DataSource. PaintCells indexes it by
		/// CurrentRowIndex to read idEmployee.
		/// </summary>
		private DataTable dtResult;

		#endregion

		private IContainer components;
		private DetailBand Detail;
		private PageHeaderBand PageHeader;
		private TopMarginBand TopMargin;
		private XRTable xrTableFixed;
		private XRTableRow xrTableRow6;
		private XRTableCell xrTableCell72;
		private XRTableRow xrTableRow7;
		private XRTableCell xrTableCell74;
		private XRTableCell xrTableCell75;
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
		private BottomMarginBand BottomMargin;
		private ReportHeaderBand ReportHeader;
		private XRControlStyle xrControlStyle1;
		private XRPictureBox xrPictureBox1;
		public XRLabel xrLabel_report;
		public XRLabel xrLabelReportTitle;
		private XRPictureBox xrPictureBox3;
		private XRLabel xrLabelStartDate;
		private XRLabel xrLabel12;
		private XRLabel xrLabelStopDate;
		private XRPageInfo xrPageInfo;
		private XRLine xrLine3;
		private XRLabel xrLabel2;
		private XRLine xrLine2;
		private XRPageInfo xrPageInfo1;
		private XRLabel xrLabelUsername;
		private XRLabel xrLabel_DateHour;
		private ReportFooterBand ReportFooter;
		private XRTableCell xrTableCellCompensationHours;
		private XRTableCell xrTableCell11;
		private XRTableCell xrTableCell12;
		private XRTableCell xrTableCell17;
		private XRTableCell xrTableCell18;
		private XRTableCell xrTableCell13;
		private XRTableCell xrTableCell15;
		private XRTableCell xrTableCell14;
		private XRTableCell xrTableCell16;
		private XRLabel xrLabel3;
		private XRLabel xrLabelService;
		private XRLabel xrLabelObservations;
		private XRLabel xrLabel1;
		private PageFooterBand PageFooter;

		/// <summary>
		/// InitializeComponent must run first because the resource and list setup read the
		/// designer's cells. _logic is assigned before the parameter check that needs it.
		/// </summary>
		public EmployeesScaleWithoutColumnsXtraReport(logic.Logic logic) {
			InitializeComponent();

			InitializeLanguageResource();

			daysNumbers = new ArrayList();
			daysOfWeeks = new ArrayList();
			daysValues = new ArrayList();

			LoadInitialData();
			_logic = logic;

			this.dtSchedules = new DataTable();

			// When the parameter is set, the number cell's text becomes the bracketed field name
			// rhEmployeeNumber instead of the designer's text.
			if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
				xrTableCellNumber.Text = "[rhEmployeeNumber]";
		}


		/// <summary>
		/// Overwrites the designer's header texts with localized strings. The same Hours resource
		/// serves both summary columns, told apart by the " (+)" and " (-)" suffixes.
		/// </summary>
		public void InitializeLanguageResource() {
			xrTableCell75.Text = logic.Resources.Localization.Resx.Name;
			xrLabelReportTitle.Text = logic.Resources.Localization.Resx.ServiceScales;
			xrTableCell11.Text = logic.Resources.Localization.Resx.Hours + " (+)";
			xrTableCell13.Text = logic.Resources.Localization.Resx.Hours + " (-)";
			xrTableCell15.Text = logic.Resources.Localization.Resx.Total;
		}


		/// <summary>
		/// Insertion order is the contract here. Position k in each list must be the cell for day
		/// k+1, since addData and PaintCells index by position and not by name, whatever the order
		/// of the field declarations.
		/// </summary>
		private void LoadInitialData() {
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


		/// <summary>
		/// The range must span at most 31 days, because each date takes the next list position. The
		/// logo step runs first and is isolated: any exception there is logged and the rest of the
		/// setup still runs.
		/// </summary>
		public void addData(string serviceName, string observations, System.Data.DataTable data, System.Data.DataTable dtSchedules, DateTime startDate, DateTime stopDate, bool brandConfig) {
			try {
				// The logo is replaced only when brandConfig is true or the CompanyLogo parameter
				// differs from "logologic.png". Otherwise the designer's image stays.
				if (brandConfig || !this._logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png")) {
					Bitmap logo = logic.Utils.Bytes2Bitmap(this._logic.DbMethods.getEmployeeProfilePicture(
					                                                              "company.jpg", "99999999-9999-9999-9999-999999999999", true));

					// If the company.jpg lookup yields no bitmap, the image named by the
					// CompanyLogo parameter is loaded instead.
					if (logo != null)
						xrPictureBox1.Image = logo;
					else
						xrPictureBox1.Image = logic.Utils.Bytes2Bitmap(
						                                               _logic
						                                                    .DbMethods
						                                                    .getEmployeePicture(
						                                                                        _logic.Parameters
						                                                                              .ParametersDto
						                                                                              .CompanyLogo));
				}
			} catch (Exception e) {
				// Only the logo is lost on failure; labels, tables and columns below are still
				// set.
				utils.Shared.Log.Error("addData: " + e.Message,e);
			}

			xrLabelService.Text = serviceName;
			xrLabelObservations.Text = observations;

			// Both tables must be stored before DataSource is set, since PaintCells reads them
			// while rows print.
			this.dtSchedules = dtSchedules;
			dtResult = data;

			xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

			// PaintCells parses xrLabelStartDate back with the same "dd-MM-yyyy" pattern, so the
			// two formats must change together.
			xrLabelStartDate.Text = startDate.ToString("dd-MM-yyyy");
			xrLabelStopDate.Text = stopDate.ToString("dd-MM-yyyy");

			DateTime tempDate = startDate;

			int i = 0;
			// Both ends are inclusive. For example, 1 Mar to 31 Mar fills positions 0 to 30 and
			// leaves i at 31, while 1 Feb to 28 Feb 2023 leaves i at 28.
			for (; tempDate <= stopDate; tempDate = tempDate.AddDays(1)) {
				XRTableCell xrTableCellDayNumber =
					(XRTableCell) daysNumbers[i];

				// The header holds the calendar day rather than the position. PaintCells rebuilds
				// each column's date from this text.
				xrTableCellDayNumber.Text = Convert.ToString(tempDate.Day);

				XRTableCell xrTableCellDayOfWeek =
					(XRTableCell) daysOfWeeks[i];

				// Only Saturday and Sunday also recolour both header cells, using the weekend
				// colours from parameters parsed as HTML colour strings.
				switch (tempDate.DayOfWeek) {
					case DayOfWeek.Friday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Friday3;
						break;
					case DayOfWeek.Monday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Monday3;
						break;
					case DayOfWeek.Saturday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Saturday3;
						xrTableCellDayNumber.BackColor = ColorTranslator.FromHtml(this._logic.Parameters
						                                                              .ParametersDto
						                                                              .WeekendsBackColor);
						xrTableCellDayNumber.ForeColor = ColorTranslator
							.FromHtml(this._logic.Parameters.ParametersDto.WeekendsTextColor);
						xrTableCellDayOfWeek.BackColor = ColorTranslator.FromHtml(this._logic.Parameters
						                                                              .ParametersDto
						                                                              .WeekendsBackColor);
						xrTableCellDayOfWeek.ForeColor = ColorTranslator
							.FromHtml(this._logic.Parameters.ParametersDto.WeekendsTextColor);
						break;
					case DayOfWeek.Sunday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Sunday3;
						xrTableCellDayNumber.BackColor = ColorTranslator.FromHtml(this._logic.Parameters
						                                                              .ParametersDto
						                                                              .WeekendsBackColor);
						xrTableCellDayNumber.ForeColor = ColorTranslator
							.FromHtml(this._logic.Parameters.ParametersDto.WeekendsTextColor);
						xrTableCellDayOfWeek.BackColor = ColorTranslator.FromHtml(this._logic.Parameters
						                                                              .ParametersDto
						                                                              .WeekendsBackColor);
						xrTableCellDayOfWeek.ForeColor = ColorTranslator
							.FromHtml(this._logic.Parameters.ParametersDto.WeekendsTextColor);
						break;
					case DayOfWeek.Thursday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Thursday3;
						break;
					case DayOfWeek.Tuesday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Tuesday3;
						break;
					case DayOfWeek.Wednesday:
						xrTableCellDayOfWeek.Text = logic.Resources.Localization.Resx.Wednesday3;
						break;
					default:
						xrTableCellDayOfWeek.Text = "";
						return;
				}

				i++;
			}

			// The loop leaves tempDate one day past stopDate, so stepping back gives stopDate.
			// Columns are removed only when the range holds fewer than 31 days.
			tempDate = tempDate.AddDays(-1);

			// j starts at the day count plus one. For 1 Feb to 28 Feb, stopDate minus 31 Jan is 28
			// days, so j runs 29 to 31 and positions 28 to 30 of all three lists are removed.
			if (i < 31) {
				for (int j = stopDate.Subtract(startDate.AddDays(-1)).Days + 1; j < 32; j++) {
					// elimina os dias invalidos do mes


					XRTableCell xptcDayNumber =
						(XRTableCell) daysNumbers[j - 1];

					// Cells are removed only from the table rows and stay in the lists, so the
					// indexes PaintCells derives from cell names still line up.
					xrTableFixed.Rows[0].Cells.Remove(xptcDayNumber);

					XRTableCell xrTableCellDayOfWeek =
						(XRTableCell) daysOfWeeks[j - 1];

					xrTableFixed.Rows[1].Cells.Remove(xrTableCellDayOfWeek);

					XRTableCell xptcDayValue = (XRTableCell) daysValues[j - 1];

					xrTable1.Rows[0].Cells.Remove(xptcDayValue);
				}

				// The name cell may grow to fit its text only in this shorter-range case.
				xrTableCellName.CanGrow = true;
			}

			// Setting DataSource last binds the rows. Each detail row then fires the BeforePrint
			// and PrintOnPage handlers that read the state set above.
			DataSource = data;
		}


		// pinta as celulas dos dias que foram selecionados os servicos
		private void PaintCells(XRTableCell cell) {
			// The checks run in a fixed order: schedule abbreviation, the H-/F-/A- prefixes, the
			// "text|COLOR" form, and, for empty text, holidays and then weekends. The first that
			// applies returns.
			string valuesCell = cell.Text;

			// The filter doubles single quotes, as DataTable.Select syntax needs inside a quoted
			// literal. For example, O'N becomes O''N.
			if (valuesCell != "") {
				//verifica se a célula tenham uma cor definida
				DataRow[] rs =
					this.dtSchedules.Select(
					                        "abbreviationSchedule = '" + valuesCell.Replace("'", "''") + "'");

				// When several schedule rows match, each overwrites the colours in turn, so the
				// last match wins.
				if (rs.Length > 0) {
					for (int i = 0; i < rs.Length; i++) {
						cell.BackColor = ColorTranslator.FromHtml(rs[i]["color"].ToString());
						cell.ForeColor = ColorTranslator.FromHtml(rs[i]["textColor"].ToString());
					}

					return;
				} else {
					//senão é horario de meio dia, falta, atrasado
					if (valuesCell.StartsWith("H- ") || valuesCell.StartsWith("F- ") || valuesCell.StartsWith("A- ")) {
						
						// Only the text colour changes for these prefixes, and the background
						// keeps whatever it already had.
						cell.ForeColor = this._logic.Core.GetColorForCell(valuesCell,false);
						return;
					}

					if (valuesCell.Contains("|"))
					{
						//verifica se a célula é de dia provisório

						string[] splitCellValue = valuesCell.Split('|');
						// Only the text before the first pipe is kept for display. For example,
						// "M|GREEN" shows M on green, and any suffix other than RED or GREEN gives
						// light grey.
						cell.Text = splitCellValue[0];

						if (splitCellValue[1] == "RED")
							cell.BackColor = Color.Red;
						else if (splitCellValue[1] == "GREEN")
							cell.BackColor = Color.Green;
						else
							cell.BackColor = Color.LightGray;
						return;
					}
				}
			} else {
				//se não, a célula está vazia então verifica se é fim de semana ou feriado
				int id = Convert.ToInt32(cell.Name.Replace("xrTableCellDayValue", ""));

				// The day position comes from the cell's name suffix. For example,
				// xrTableCellDayValue7 gives 7 and reads daysNumbers[6], so the designer names
				// must keep this pattern.
				XRTableCell dayNumber = (XRTableCell) daysNumbers[id - 1];

				DateTime DateStartInit = DateTime.ParseExact(
				                                             xrLabelStartDate.Text, "dd-MM-yyyy",
				                                             CultureInfo
				                                                  .InvariantCulture);

				// The date takes the start label's year and month with the header's day. For
				// example, with a start of 15 Mar, a header day of 3 gives 3 Mar, which is earlier
				// than the start and so moves to 3 Apr.
				DateTime dayDate = new DateTime(DateStartInit.Year, DateStartInit.Month,
				                                Convert.ToInt32(dayNumber.Text));

				if (dayDate < DateStartInit) // caso seja dezembro para janeiro
					dayDate = dayDate.AddMonths(1);

				// The report's current row index is used as the position in dtResult. Past the end
				// of the data, the header's weekday text is used instead of the employee's holidays.
				if (dtResult.Rows.Count > CurrentRowIndex) {
					// An idEmployee of "0" skips the holiday check, the same marker the name
					// handler greys out. Holidays are checked before weekends, so a holiday on a
					// Saturday gets the holiday colour.
					string IDS = dtResult.Rows[CurrentRowIndex]["idEmployee"].ToString();

					if (IDS != "0"
						&& this._logic.Core.VerifyHolidays(dayDate, IDS)) {
						cell.BackColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto
						                                              .HolidaysBackColor);
						return;
					}

					if (dayDate.DayOfWeek == DayOfWeek.Saturday
						|| dayDate.DayOfWeek == DayOfWeek.Sunday) {
						cell.BackColor = ColorTranslator.FromHtml(this._logic.Parameters.ParametersDto
						                                              .WeekendsBackColor);
						//Fundo célula
						return;
					}

					// Resets any background left on this cell from an earlier row, because no
					// other branch above cleared it.
					cell.BackColor = Color.Empty;
				} else {
					// Here no data row is at the current index, so the weekend test compares the
					// header's localized weekday text and colours both background and text.
					XRTableCell fdsCell =
						(XRTableCell) daysOfWeeks[id - 1];

					if (fdsCell.Text == logic.Resources.Localization.Resx.Saturday3 | fdsCell.Text == logic.Resources.Localization.Resx.Sunday3) {
						cell.BackColor = ColorTranslator.FromHtml(
						                                          _logic
						                                             .Parameters
						                                             .ParametersDto
						                                             .WeekendsBackColor);
						cell.ForeColor = ColorTranslator.FromHtml(
						                                          _logic
						                                             .Parameters
						                                             .ParametersDto
						                                             .WeekendsTextColor);
					}
				}
			}
		}


		/// <summary>
		/// This handler and the BeforePrint one below both call PaintCells, so each day-value cell
		/// is coloured at both stages of printing.
		/// </summary>
		private void xrTableCellDayValue_PrintOnPage(object sender, PrintOnPageEventArgs e) {
			XRTableCell tempCell = (XRTableCell) sender;

			PaintCells(tempCell);
		}

		private void xrTableCellNumber_BeforePrint(object sender, PrintEventArgs e) {
			DataRowView currentRowView = (DataRowView) GetCurrentRow();
		}

		private void xrTableCellDayValue_BeforePrint(object sender, PrintEventArgs e) {
			XRTableCell tempCell = (XRTableCell) sender;

			PaintCells(tempCell);
		}

		private void xrTableCellName_BeforePrint(object sender, PrintEventArgs e) {
			// The cast assumes the current row comes from a DataTable source, as addData sets it.
			DataRowView currentRow = (DataRowView) GetCurrentRow();
			DataRow row = currentRow.Row;

			// Column 0 holding "0" marks a non-employee row, which is greyed in the number and
			// name cells. Other rows get the default colours back.
			if (row[0].ToString() == "0") {
				xrTableCellNumber.BackColor = Color.LightGray;
				xrTableCellNumber.ForeColor = Color.Black;
				xrTableCellName.BackColor = Color.LightGray;
				xrTableCellName.ForeColor = Color.Black;
			} else {
				xrTableCellNumber.BackColor = Color.Empty;
				xrTableCellNumber.ForeColor = Color.Empty;
				xrTableCellName.BackColor = Color.Empty;
				xrTableCellName.ForeColor = Color.Empty;
			}
		}

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(Boolean disposing) {
			// components is only present when the designer created components, hence the null
			// check before disposing it.
			if (disposing
				&& components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
