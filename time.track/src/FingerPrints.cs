/*
 * Holds employee fingerprint records and moves them between DataTable rows, the DataLayer and
 * device byte formats. BuildFingerPrintsList and GetFilteredFingerPrintsList read rows into
 * immutable FingerPrints objects. AddFingerPrintToDB and UpdateFingerPrintToDB write an instance's
 * fields through Parametro.appLogic.Logic.DbMethods, while the delete methods work from their
 * arguments alone. Static methods map device types and stored type ids to FPrintType and to
 * converter types, and GetSupremaArrayFingers packs the fingers pair by pair into one byte array.
 * The database methods catch and log exceptions instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Text;
using DataLayer;
using DeviceConnections;
using time.track.utils;
using static time.track.utils.TemplateHelper;

namespace time.track
{
    public class FingerPrints
    {
        private readonly int _index;
        private readonly string _templateStr;
        private readonly byte[] _templateBytes;
        private readonly bool _active;
        /// <summary>
        /// The password is kept as digit text; the DB methods turn it back into an int with
        /// TryParse.
        /// </summary>
        private readonly string _password;
        private readonly FPrintType _fPType;
        private readonly string _idUser;

        public enum DeviceType
        {
            Unknow = 99,

            ZK_RFID = 2,            // so uso el template
            ZK_FINGER_PRINT = 3,    // so uso el template
            ZK_RFID_FINGER_PRINT = 4,    // so uso el template

            ICLOCK = 5,        // so uso el template
            
            ZK_USB = 6,        // No se usa porque requiere de otro dll, y de su propio plugin

            ANVIZ = 7,        // se envia el template
            ANVIZ_T50 = 8,      // se envia el ID representado por el ascii de la posición par
            ANVIZ_USB = 9       // se envia el ID representado por el ascii de la posición par
        }

        /// <summary>
        /// Template family of a fingerprint; GetTemplateType picks the converter type from it.
        /// </summary>
        public enum FPrintType
        {
            ZK = 1,
            ANVIZ = 2,
            SUPREMA = 3
        }

        private const int _SUPREMA_TEMP_SIZE = 768;

        public string TemplateStr => _templateStr;
        public byte[] TemplateBytes => _templateBytes;
        public string IdUser => _idUser;
        public int Index => _index;
        public bool Active => _active;
        public string Password => _password;
        public FPrintType FPType => _fPType;
        public int SUPREMA_TEMP_SIZE => _SUPREMA_TEMP_SIZE;

        public FingerPrints()
        {

        }

        public FingerPrints(int index, string templateStr, byte[] templateBytes, bool active, string password, FPrintType fPType, string idUser)
        {
            _templateStr = templateStr;
            _templateBytes = templateBytes;
            _index = index;
            _active = active;
            _password = password;
            _fPType = fPType;
            _idUser = idUser;
        }

        /// <summary>
        /// Only ICLOCKMB10VF returns rows. It is built with LX50 as the device type so that
        /// BuildFingerPrintsList's device check accepts them; every other type gets an empty list
        /// without reading the table.
        /// </summary>
        public ArrayList GetFilteredFingerPrintsList(DataTable fingerPrint, DeviceConnection.TimeTrackDevicesType devicesType, string idUser)
        {
            ArrayList listFingerPrints;

            switch (devicesType)
            {
                case DeviceConnection.TimeTrackDevicesType.ICLOCKMB10VF:
                    listFingerPrints = BuildFingerPrintsList(idUser, fingerPrint, DeviceConnection.TimeTrackDevicesType.LX50);
                    break;
                default:
                    listFingerPrints = new ArrayList();
                    break;
            }

            return listFingerPrints;
        }

        /// <summary>
        /// The int password is stored as its decimal text. FPType comes from idFingerPrintType, but
        /// AddFingerPrintToDB sends the id from TemplateHelper.GetFingerPrintTypeId(false) instead.
        /// </summary>
        public int AddFingerPrint(string idEmployee, int index, string template, bool active, int password, string idFingerPrintType, byte[] templateByte)
        {
            FingerPrints fingerPrint = new FingerPrints(index, template, templateByte, active, password.ToString(), GetFPrintType(idFingerPrintType), idEmployee);

            return fingerPrint.AddFingerPrintToDB();
        }

        /// <summary>
        /// Finger, Template, Enable, Password, IdFingerPrintType and IdEmployee are converted
        /// before the user filter, so a DBNull Finger or Password throws even in a row that would
        /// be skipped. Rows are kept only for LX50, ICLOCKMB, BioStationBioStarSQL, BioLiteNet and
        /// BioStationT2.
        /// </summary>
        public ArrayList BuildFingerPrintsList(string idUser, DataTable dtFingers, DeviceConnection.TimeTrackDevicesType deviceType)
        {
            ArrayList fingerList = new ArrayList();

            foreach (DataRow fingerRow in dtFingers.Rows)
            {
                int index = Convert.ToInt32(fingerRow["Finger"]);
                String template = fingerRow["Template"].ToString();
                bool active = (fingerRow["Enable"].ToString().Equals("N")) ? false : true;
                int password = Convert.ToInt32(fingerRow["Password"]);
                String idFPrintType = fingerRow["IdFingerPrintType"].ToString();
                String idUserRow = fingerRow["IdEmployee"].ToString();

                // A null or empty idUser keeps all employees; otherwise IdEmployee must match
                // exactly, case included.
                if (idUser != null && idUser.Length > 0 && !idUser.Equals(idUserRow))
                    continue;

                // A DBNull or non-binary cell becomes null rather than throwing.
                byte[] templateBytes = fingerRow["TemplateBinary"] as byte[];

                if (HasValidFingerPrints(dtFingers)
                    && (deviceType == DeviceConnection.TimeTrackDevicesType.LX50
                    || deviceType == DeviceConnection.TimeTrackDevicesType.ICLOCKMB
                    || deviceType == DeviceConnection.TimeTrackDevicesType.BioStationBioStarSQL
                    || deviceType == DeviceConnection.TimeTrackDevicesType.BioLiteNet
                    || deviceType == DeviceConnection.TimeTrackDevicesType.BioStationT2))
                {
                    fingerList.Add(new FingerPrints(index, template, templateBytes, active, password.ToString(), GetFPrintType(idFPrintType), idUserRow));
                }
            }

            return fingerList;
        }

        public int AddFingerPrintToDB()
        {
            // The record goes to the employee's fingerprints through the DataLayer (FingerPrint + EmployeeFingerPrint).
            int password;
            // A non-numeric or null _password leaves password at 0; for example, "12a" sends 0.
            int.TryParse(_password, out password);

            int result = -1;

            try
            {
                // Null id and template text go as empty strings, and the type id is the one from
                // TemplateHelper, whatever FPType holds.
                result = Parametro.appLogic.Logic.DbMethods.addFingerPrint(_idUser ?? string.Empty, _index, _templateStr ?? string.Empty, _active, password,
                    Convert.ToString(TemplateHelper.GetFingerPrintTypeId(false)), TemplateBytes);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // The frame built here is this method's own, so the log names it, with file and
                // line when symbols are present; result is still -1.
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0);
                LogicLayer.WritePluginEventError(null, null, sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), result, EventErrorLogType.ERROR, ex);
            }

            return result;
        }

        public int UpdateFingerPrintToDB(string idFingerPrints)
        {
            int password;
            int.TryParse(_password, out password);

            int result = -1;
            try
            {
                // The argument keys the record to change. The template text sent is the fixed
                // string "x", and the binary template carries the data.
                result = Parametro.appLogic.Logic.DbMethods.UpdateFingerPrint(idFingerPrints ?? string.Empty, _index, "x", Active, password, TemplateBytes);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0);
                LogicLayer.WritePluginEventError(null, null, sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), result, EventErrorLogType.ERROR, ex);
            }

            return result;
        }

        /// <summary>
        /// Deletes only the employee's rows of the given type. On an exception the error is logged
        /// and -1 is returned.
        /// </summary>
        public int DelAllEmployeeFingerPrint(string idEmployee, string fingerType)
        {
            // The employee's fingerprints of the given type.
            int result = -1;
            try
            {
                foreach (DataRow row in Parametro.appLogic.Logic.DbMethods.GetEmployeeFingerPrint(idEmployee ?? string.Empty).Rows)
                {
                    // A type id that is no GUID (ID001, ...) is kept as none: those rows are the default type's.
                    string type = row["idFingerPrintType"] == DBNull.Value ? TemplateHelper.GetFingerPrintTypeId(false) : row["idFingerPrintType"].ToString();
                    // This is an ordinal, case-sensitive match. Result keeps only the return of
                    // the last matching deletion, and stays -1 when no row matches or there are no
                    // rows.
                    if (type == fingerType)
                        result = Parametro.appLogic.Logic.DbMethods.DelEmployeeFingerPrint(idEmployee, row["idFingerPrint"].ToString());
                }
            } catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0);
                LogicLayer.WritePluginEventError(null, null, sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), result, EventErrorLogType.ERROR, ex);
            }
            return result;
        }

        /// <summary>
        /// Both ids pass through with nulls turned into empty strings; the method returns the
        /// DataLayer result, or -1 on an exception.
        /// </summary>
        public int DelEmployeeFingerPrint(string idEmployee, string idFingerPrint)
        {
            int result = -1;
            try
            {
                result = Parametro.appLogic.Logic.DbMethods.DelEmployeeFingerPrint(idEmployee ?? string.Empty, idFingerPrint ?? string.Empty);
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0);
                LogicLayer.WritePluginEventError(null, null, sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), result, EventErrorLogType.ERROR, ex);
            }
            return result;
        }
        /// <summary>
        /// ANVIZ, ANVIZ_T50 and ANVIZ_USB give ANVIZ. ZK_USB and every other value, Unknow
        /// included, give ZK, so this overload never yields SUPREMA.
        /// </summary>
        public static FPrintType GetFingerPrintType(DeviceType deviceType)
        {
            switch(deviceType)
            {
                case DeviceType.ZK_USB:
                    return FPrintType.ZK;
                case DeviceType.ANVIZ:
                case DeviceType.ANVIZ_T50:
                case DeviceType.ANVIZ_USB:
                    return FPrintType.ANVIZ;
                default:
                    return FPrintType.ZK;
            }
        }

        /// <summary>
        /// LX50 and ANVIZNEW give ANVIZ, and BioStationBioStarSQL gives SUPREMA. All others,
        /// BioLiteNet and BioStationT2 among them, give ZK.
        /// </summary>
        public static FPrintType GetFingerPrintType(DeviceConnection.TimeTrackDevicesType deviceType)
        {
            switch (deviceType)
            {
                case DeviceConnection.TimeTrackDevicesType.LX50:
                case DeviceConnection.TimeTrackDevicesType.ANVIZNEW:
                    return FPrintType.ANVIZ;
                case DeviceConnection.TimeTrackDevicesType.BioStationBioStarSQL:
                    return FPrintType.SUPREMA;
                default:
                    return FPrintType.ZK;
            }
        }

        /// <summary>
        /// Returns stored type id text: "ID001" for LX50 and ANVIZNEW, "ID002" for the three
        /// BioStar-connected types, and "ID005" for any other type.
        /// </summary>
        public static string GetFingerPrintTypeOid(DeviceConnection.TimeTrackDevicesType deviceType)
        {
            switch (deviceType)
            {
                case DeviceConnection.TimeTrackDevicesType.LX50:
                case DeviceConnection.TimeTrackDevicesType.ANVIZNEW:
                    return "ID001";
                case DeviceConnection.TimeTrackDevicesType.BioStationBioStarSQL:
                case DeviceConnection.TimeTrackDevicesType.BioLiteNet:
                case DeviceConnection.TimeTrackDevicesType.BioStationT2:
                    return "ID002";
                default:
                    return "ID005";
            }
        }

        /// <summary>
        /// Reverse lookup from stored id text; "ID005", any unknown id and null all fall to ZK.
        /// </summary>
        public static FPrintType GetFPrintType(string idFingerPrintType)
        {
            switch(idFingerPrintType)
            {
                case "ID001":
                    return FPrintType.ZK;
                case "ID002":
                    return FPrintType.ANVIZ;
                case "ID003":
                    return FPrintType.SUPREMA;
                default:
                    return FPrintType.ZK;
            }
        }

        /// <summary>
        /// Returns a converter type, not an instance; SUPREMA and any other value get the ZK
        /// converter.
        /// </summary>
        public static Type GetTemplateType(FPrintType fPType)
        {
            switch(fPType)
            {
                case FPrintType.ZK:
                    return typeof(Base64ZKFP_FingerToBytes);
                case FPrintType.ANVIZ:
                    return typeof(Base64AnvizFingerToBytes);
                default:
                    return typeof(Base64ZKFP_FingerToBytes);
            }
        }

        /// <summary>
        /// Null, empty, or a single byte of 0 or space (0x20) counts as empty; longer arrays never
        /// do, even if all zero.
        /// </summary>
        public static bool IsEmptyTemplate(byte[] template)
        {
            if (template == null)
                return true;
            if (template.Length == 0)
                return true;
            if (template.Length == 1 && (template[0] == 0 || template[0] == ' '))
                return true;
            return false;
        }

        public static bool HasValidFingerPrints(DataTable dtFingerPrints)
        {
            if (dtFingerPrints != null && dtFingerPrints.Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Entries are taken in pairs (0,1), (2,3) and so on, Count/2 times, so with 5 entries the
        /// fifth is ignored. A pair whose first template is empty is skipped, and the second is not
        /// checked. Returns null when no pair qualifies, including for an empty list.
        /// </summary>
        public static byte[] GetSupremaArrayFingers(ArrayList fingerPrints)
        {
            byte[] supremaBytes = null;
            byte[] biostarBytes = null;

            for (int i = 0; i < fingerPrints.Count/2; i++)
            {
                FingerPrints fPrint1 = fingerPrints[i * 2] as FingerPrints;
                FingerPrints fPrint2 = fingerPrints[(i * 2) + 1] as FingerPrints;
                if (IsEmptyTemplate(fPrint1.TemplateBytes))
                    continue;
               
                // Each block is the pair's joined templates preceded by two bytes: the first and
                // second finger index.
                biostarBytes = JoinFingerPrintTemplatesSuprema(fPrint1.TemplateBytes, fPrint2.TemplateBytes);

                byte[] shiftedByte = new byte[biostarBytes.Length + 2];
                // The byte cast keeps the low 8 bits, so an index of 300 is written as 44.
                shiftedByte[0] = (byte) fPrint1.Index;
                shiftedByte[1] = (byte) fPrint2.Index;
                Array.Copy(biostarBytes, 0, shiftedByte, 2, biostarBytes.Length);
                biostarBytes = shiftedByte;

                // The first block starts the result; each later block is appended through
                // JoinFingerPrintTemplates with the ASCII bytes of "=" as third argument. For
                // example, indexes 1,2 and 3,4 give block [1,2,...] then block [3,4,...].
                if (supremaBytes == null)
                    supremaBytes = biostarBytes;
                else
                    supremaBytes = JoinFingerPrintTemplates(supremaBytes, biostarBytes, Encoding.ASCII.GetBytes("="));
            }

            return supremaBytes;
        }
    }
}
