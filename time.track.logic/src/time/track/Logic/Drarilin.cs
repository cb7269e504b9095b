using System;
using System.Linq;
using System.Text;
using time.track.utils.Shared;
using System.IO;
using System.Data;

namespace time.track.logic
{
    /// <summary>
    /// Builds clock-movement tables and a text file from them.
    /// </summary>
    public class Drarilin
    {
        Logic _logic;

        public Drarilin(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Pegando um datatable de movimentos de entrada e saida e gerando um datatable com a estrutura adequado para secr
        /// </summary>
        /// <param name="idEmployee"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public DataTable getMoviments(string idEmployee, DateTime startDate, DateTime endDate)
        {

            // The two added columns must not already exist in the returned table, or Columns.Add
            // throws.
            DataTable dtSource = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startDate, endDate, false);

            dtSource.Columns.Add("movimentTypeDrarilin", typeof(string));
            dtSource.Columns.Add("codeDevice", typeof(string));
            //construir datatable de para envio 
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {

                
                // Entries map to "45" and exits to "53"; any movement that is neither is also
                // given "45".
                if (SharedUtils.IsEntryMovement(dtSource.Rows[i]["movimentType"].ToString(), false))
                {
                    dtSource.Rows[i]["movimentTypeDrarilin"] = "45";
                }
                else if (SharedUtils.IsExitMovement(dtSource.Rows[i]["movimentType"].ToString(), false))
                {
                    dtSource.Rows[i]["movimentTypeDrarilin"] = "53";
                }
                else
                {
                    dtSource.Rows[i]["movimentTypeDrarilin"] = "45";
                }

                // Device numbers are right-padded with zeros to twelve characters, e.g. "17"
                // becomes "170000000000"; longer numbers are kept unchanged.
                string codeDevice = dtSource.Rows[i]["deviceNumber"].ToString();
                while (codeDevice.Length < 12) //adicione os zeros no fim do codigo 
                {
                    codeDevice = codeDevice + "0";
                }
                dtSource.Rows[i]["codeDevice"] = codeDevice;

            }

            return dtSource;

        }


        /// <summary>
        /// Pegando um datatable de movimentos de entrada e saida e gerando um datatable com a estrutura adequado para secr
        /// </summary>
        /// <param name="idEmployee"></param>
        /// <param name="date"></param>
        public DataTable getMovimentsByCreatedDate(string idEmployee, DateTime date)
        {

            // Same mapping as getMoviments, for movements selected by creation date.
            DataTable dtSource = _logic.DbMethods.GetLastEmployeeMovimentsFromCreatedAt(idEmployee, date);

            dtSource.Columns.Add("movimentTypeDrarilin", typeof(string));
            dtSource.Columns.Add("codeDevice", typeof(string));
            //construir datatable de para envio 
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {


                if (SharedUtils.IsEntryMovement(dtSource.Rows[i]["movimentType"].ToString(), false))
                {
                    dtSource.Rows[i]["movimentTypeDrarilin"] = "45";
                }
                else if (SharedUtils.IsExitMovement(dtSource.Rows[i]["movimentType"].ToString(), false))
                {
                    dtSource.Rows[i]["movimentTypeDrarilin"] = "53";
                }
                else
                {
                    dtSource.Rows[i]["movimentTypeDrarilin"] = "45";
                }

                string codeDevice = dtSource.Rows[i]["deviceNumber"].ToString();
                while (codeDevice.Length < 12) //adicione os zeros no fim do codigo 
                {
                    codeDevice = codeDevice + "0";
                }
                dtSource.Rows[i]["codeDevice"] = codeDevice;

            }

            return dtSource;

        }


        /// <summary>
        /// Geração de um arquivo para o secr no formato necessario
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dtSource"></param>
        public void generateFileDrarilin(string fileName, DataTable dtSource)
        {

            try
            {
                // fileName is used as a full path and any existing file is overwritten.
                System.IO.StreamWriter stFile = System.IO.File.CreateText(fileName);

                try
                {
                    StringBuilder dataLine = new StringBuilder();
                    //construimos arquivo com valores preenchendo de acordo com o txt secr
                    for (int count = 0; count < dtSource.Rows.Count; count++)
                    {
                        dataLine.Append(dtSource.Rows[count]["device"].ToString());
                        dataLine.Append(dtSource.Rows[count]["card"].ToString());
                        dataLine.Append(dtSource.Rows[count]["entryExit"].ToString());
                        dataLine.Append(dtSource.Rows[count]["date"].ToString());
                        dataLine.Append(dtSource.Rows[count]["time"].ToString());
                        stFile.WriteLine(dataLine);
                        dataLine = new StringBuilder();

                    }

                }
                catch (Exception ex)
                {
                    // A failure on one row stops the loop; the partial file is removed and the
                    // error is passed on to the caller.
                    Log.Error("BuildConfFile1", ex);
                    try
                    {
                        stFile.Close();
                    }
                    finally
                    {
                        System.IO.File.Delete(fileName);
                    }
                    throw;
                }


                if (stFile != null) stFile.Close();


            }
            catch (Exception ex)
            {
                Log.Error("BuildConfFile1", ex);
                throw;
            }

        }



    }



}
