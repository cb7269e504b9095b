using System;
using time.track.utils.Shared;
using System.Data;

namespace time.track.logic
{
    /// <summary>
    /// Writes absence rows as fixed-width text lines for payroll import.
    /// </summary>
    public class Primavera
    {
        /// <summary>
        /// Constructor method
        /// </summary>
        public Primavera()
        {

        }

        /// <summary>
        /// Pegando um datatable de Holidays e gerando lançamentos no formato txt de Faltas 
        /// usado para Importacao em processamento
        /// --> {horasFaltas}{EmployeeNumber}{Data}{Codigo}{Duracao}{Horas}{Subs.Alimentcao}{Subs.Turno}
        /// </summary>
        /// <param name="dtResult"></param>
        /// <param name="fileName"></param>
        /// <param name="path"></param>
        /// <param name="mealAllowance"></param>
        /// <param name="statistics"></param>
        public void generateFile(DataTable dtResult, string fileName, string path, string mealAllowance = "", bool statistics = true)
        {
            System.IO.StreamWriter stFile = null;
            try
            {
                string fileLine;
                string fileLineEmployee;
                string fileLineDate;
                string fileLineCodReason;
                string fileLineDuration;

                // The file is overwritten if it exists; the writer is closed in the finally block.
                stFile = System.IO.File.CreateText(path + "\\" + fileName);
                for (int i = 0; i < dtResult.Rows.Count; i++)//processar cada feriado da empregado
                {
                    // Rows are skipped only when hours, employee and code are all empty; a row
                    // with any one of them is written.
                    if (!(dtResult.Rows[i]["HorasFaltas"].ToString().CompareTo("") == 0 && dtResult.Rows[i]["Funcionario"].ToString().CompareTo("") == 0 && dtResult.Rows[i]["Codigo"].ToString().CompareTo("") == 0))//são feriados apenas com dados validos
                    {

                        fileLine = dtResult.Rows[i]["HorasFaltas"].ToString();

                        fileLineEmployee = dtResult.Rows[i]["Funcionario"].ToString();
                        fileLine += EmployeeNumber(fileLineEmployee);

                        fileLineDate = dtResult.Rows[i]["Data"].ToString();
                        fileLine += DateBuilder(fileLineDate);

                        fileLineCodReason = dtResult.Rows[i]["Codigo"].ToString();
                        fileLine += fileLineCodReason;

                        fileLineDuration = dtResult.Rows[i]["Duracao"].ToString();
                        // Utils.FormatQuantity runs before QuantityBuilder, which then pads the
                        // result to six characters.
                        fileLineDuration = Utils.FormatQuantity(fileLineDuration);
                        fileLine += QuantityBuilder(fileLineDuration);

                        fileLine += dtResult.Rows[i]["Horas"].ToString();

                        
                        // A non-empty mealAllowance replaces the per-row "Subs.Alimentacao" value
                        // on every line.
                        if (mealAllowance != "")
                        {
                            fileLine += mealAllowance;
                        }
                        else
                        {
                            fileLine += dtResult.Rows[i]["Subs.Alimentacao"].ToString();
                        }
                        

                        fileLine += dtResult.Rows[i]["Subs.Turno"].ToString();

                        // With statistics false the "ExcluiEstatisticas" field is left out, so
                        // each line is shorter by that field's width.
                        if (statistics)
                        {
                            fileLine += dtResult.Rows[i]["ExcluiEstatisticas"].ToString();
                        }

                        fileLine += dtResult.Rows[i]["ExcluiProcessamento"].ToString();


                        stFile.WriteLine(fileLine);
                        fileLine = string.Empty;
                    }
                }


                if (stFile != null) stFile.Close();

            }
            catch (Exception ex)
            {
                // Errors are logged and passed on, so the caller does not take a partial file for
                // a complete one.
                Log.Error("", ex);
                throw;
            }
            finally
            {
                if (stFile != null) stFile.Close();
            }
        }

        /// <summary>
        /// Metodo para conferir o tamanho do numero do funcionario para gerar importação Tipo de Primavera
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        private string EmployeeNumber(string Number)
        {
            // Right-aligns the number in ten characters, e.g. "42" becomes eight spaces then "42";
            // numbers over ten characters or empty ones become ten blanks, dropping the employee.
            switch (Number.Length)
            {
                case 1:
                    return "         " + Number;
                case 2:
                    return "        " + Number;
                case 3:
                    return "       " + Number;
                case 4:
                    return "      " + Number;
                case 5:
                    return "     " + Number;
                case 6:
                    return "    " + Number;
                case 7:
                    return "   " + Number;
                case 8:
                    return "  " + Number;
                case 9:
                    return " " + Number;
                case 10:
                    return Number;
                default:
                    return "          ";
            }
        }

        /// <summary>
        /// Metodo para conferir o tamanho da duração do lançamento para gerar importação Tipo de Primavera
        /// </summary>
        /// <param name="Quantity"></param>
        /// <returns></returns>
        private string QuantityBuilder(string Quantity)
        {
            //retiro vírgula por ponto
            Quantity = Quantity.Replace(",", ".");
            // Lengths 1–6 pad to six characters, e.g. "8" gives "     8" and
            // "8.5" gives "   8.5"; anything longer becomes "   0.0".
            switch (Quantity.Length)
            {
                case 1:
                    return "     " + Quantity;
                case 2:
                    return "    " + Quantity;
                case 3:
                    return "   " + Quantity;
                case 4:
                    return "  " + Quantity;
                case 5:
                    return " " + Quantity;
                case 6:
                    return Quantity;
                default:
                    return "   0.0";
            }


        }

        /// <summary>
        /// Metodo para construir a data para gerar importação Tipo de Primavera
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        private string DateBuilder(string Date)
        {
            DateTime newDataInLine;
            string day, month, year;

            // Parsed with the current culture; an unparseable text throws and aborts the whole
            // file through the outer catch.
            newDataInLine = Convert.ToDateTime(Date.ToString());

            day = newDataInLine.Day.ToString();
            // Day, month and year come from integers, so these empty checks never match.
            if (day == string.Empty)
                day = "  ";

            if (day.Length == 1)
                day = "0" + newDataInLine.Day.ToString();

            month = newDataInLine.Month.ToString();
            if (month == string.Empty)
                month = "  ";

            if (month.Length == 1)
                month = "0" + newDataInLine.Month.ToString();

            year = newDataInLine.Year.ToString();
            if (year == string.Empty)
                year = "  ";

            // Built as ddMMyyyy, e.g. 5 March 2024 gives "05032024".
            return day + month + year;
        }


    }
}
