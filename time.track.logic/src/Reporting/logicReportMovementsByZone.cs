/*
 * Lists movements by zone. It reads all movements with coordinates in the range, works out a zone
 * for those without one, and stores those zones in a single batch of updates. Then, for each
 * selected zone known in dtZones, it adds the zone's movements to result and the zone to
 * selectedZones. A zone with no movements is left out of both tables. An error is logged and then
 * rethrown to the caller.
 */
using System;
using System.Data;
using System.Collections;
using time.track.utils;
using time.track.logic;

using time.track.utils.Shared;

namespace Reporting
{
    public class logicReportMovementsByZone
    {
        public static DataTable ConsultData(Logic pLogic, ArrayList selectedIdZones, DataTable dtZones, DateTime searchStart, DateTime searchStop
            , ref DataTable result, ref DataTable selectedZones)
        {
            result = new DataTable();

            result.Columns.Add("idZones", typeof(string));
            result.Columns.Add("movementName", typeof(string));
            result.Columns.Add("idEmployees", typeof(string));
            result.Columns.Add("number", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("department", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("zone", typeof(string));

            selectedZones = new DataTable();

            selectedZones.Columns.Add("idZones", typeof(string));
            selectedZones.Columns.Add("name", typeof(string));

            try
            {

                DataTable dt = pLogic.DbMethods.GetMovementsWithCoordinates(searchStart, searchStop);

                DataRow[] drWithoutZone = dt.Select("idZones is null");
                if(drWithoutZone != null && drWithoutZone.Length > 0)
                {
                    string queryUpdateZone = "";

                    foreach (DataRow dr in drWithoutZone)
                    {
                        // The zone comes from the employee and the movement's coordinates. Only a
                        // GUID that dtZones knows is set on the in-memory row, so the movement can
                        // be listed in this same run.
                        string idZoneAux = pLogic.Core.CheckActualEmployeeZone(dr["idEmployees"].ToString(), dr["latitude"].ToString(), dr["longitude"].ToString(), false);
                        // Quotes are doubled for the SQL string literal built below.
                        string idMovimentSafe = dr["idMoviments"].ToString().Replace("'", "''");
                        if (Guid.TryParse(idZoneAux, out Guid g))
                        {
                            DataRow[] drZone = dtZones.Select("idZones = '" + idZoneAux + "'");
                            if (drZone != null && drZone.Length > 0)
                            {
                                dr["idZones"] = idZoneAux;
                                queryUpdateZone += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; "
                                                                                , g, idMovimentSafe);
                            }
                        }
                        else
                        {
                            // A zone id that is not a GUID still gets an update, writing the fixed
                            // GUID shown, while the in-memory row keeps its null zone. A parsed
                            // GUID unknown to dtZones gets neither an update nor a zone.
                            queryUpdateZone += string.Format("UPDATE Moviments SET idZones = '{0}' WHERE idMoviments = '{1}'; "
                                                                                , "00000000-0000-0000-0000-000000000000", idMovimentSafe);
                        }
                    }

                    // All updates go in one ExecuteQueries call, made after every row has been
                    // checked.
                    if (queryUpdateZone != "")
                        pLogic.DbMethods.ExecuteQueries(queryUpdateZone, false);
                }


                foreach (string idZones in selectedIdZones)
                {
                    // Selected ids that are not present in dtZones are skipped.
                    DataRow[] drs = dtZones.Select(string.Format("idZones = '{0}'", idZones));

                    if (drs.Length != 0)
                    {
                        string zoneName = drs[0]["name"].ToString();
                        DataRow[] drsMov = dt.Select("idZones = '" + idZones + "'");
                        if (drsMov != null && drsMov.Length > 0)
                        {
                            selectedZones.Rows.Add(new object[] { idZones, zoneName});
                            
                            foreach (DataRow movR in drsMov)
                            {
                                result.Rows.Add(new object[] { idZones, movR["mtName"].ToString(), movR["idEmployee"].ToString(), movR["number"].ToString(),
                                    movR["name"].ToString(), movR["depName"].ToString(), Utils.DateTimeToString(Convert.ToDateTime(movR["date"])), zoneName } );
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Shared.Log.Error("", e);
                // The rethrow passes the error to the caller; zone updates that were already
                // executed stay stored.
                throw;
            }

            return result;
        }
    }
}
