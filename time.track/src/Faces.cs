/*
 * Converts employee face records between DataTable rows, Faces objects and database calls. It also
 * packs face templates into one fixed-slot byte array for BioStar-style devices. BuildFacesList
 * reads rows into immutable Faces objects, and AddFaceToDB and UpdateFaceToDB send an instance's
 * own fields to Parametro.appLogic.Logic.DbMethods. AddFace, BuildFacesList and DelAllEmployeeFace
 * use no instance state, so a parameterless instance can serve as their entry point. The database
 * methods catch and log any exception and return -1 in that case.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using DataLayer;
using DeviceConnections;
using time.track.utils;

namespace time.track
{
    public class Faces
    {
        private readonly int _index;

        private readonly string _templateStr;

        private readonly bool _active;

        private readonly string _idEmployee;

        /* Constants for BioStar Face */
        public const int BS_FST_MAX_FACE_TYPE = 5;
        public const int BS_FST_MAX_FACE_TEMPLATE = 25;
        /// <summary>
        /// Width of each face slot in GetSupremaArrayFaces: n faces give n*2000 bytes, and face k
        /// starts at byte k*2000.
        /// </summary>
        public const int BS_FST_FACETEMPLATE_SIZE = 2000;

        /// <summary>
        /// Only the nine-argument constructor sets these fields. On an instance built with the
        /// parameterless constructor they stay null or 0, and AddFaceToDB passes those values on.
        /// </summary>
        private readonly int NumOfTemplate;
        private readonly int Flag;
        private readonly int ImageLen;
        private readonly byte[] TemplateBytes;
        private readonly byte[] ImageData;

        public string TemplateStr => _templateStr;
        public string IdEmployee => _idEmployee;
        public int Index => _index;
        public bool Active => _active;

        public Faces()
        {

        }

        public Faces(int index, string templateStr, bool active, string idEmployee, byte[] templateBytes, int numOfTemplate, int flag, int imageLen, byte[] imageData)
        {
            _templateStr = templateStr;
            _index = index;
            _active = active;
            _idEmployee = idEmployee;

            /* for BioStar */
            TemplateBytes = templateBytes;
            ImageLen = imageLen;
            Flag = flag;
            NumOfTemplate = numOfTemplate;
            ImageData = imageData;
        }

        /// <summary>
        /// The argument order differs from the constructor's, which takes index first and
        /// idEmployee fourth. The result is AddFaceToDB's: the DataLayer's return value, or -1 if
        /// the call threw.
        /// </summary>
        public int AddFace(string idEmployee, int index, string template, bool active, byte[] templateBytes, int numOfTemplate, int flag, int imageLen, byte[] imageData)
        {
            Faces face = new Faces(index, template, active, idEmployee, templateBytes, numOfTemplate, flag, imageLen, imageData);

            return face.AddFaceToDB();
        }

        /// <summary>
        /// Rows must carry PhotoId, Photo, Enable, IdEmployee and PhotoBinary. Flag, ImageLen,
        /// ImageData and NumOfTemplate are read only for the listed face device types, and for any
        /// other type the list comes back empty.
        /// </summary>
        public ArrayList BuildFacesList(string idUser, DataTable dtFaces, DeviceConnection.TimeTrackDevicesType timeTrackDevicesType)
        {
            ArrayList facesList = new ArrayList();

            foreach (DataRow faceRow in dtFaces.Rows)
            {
                // Convert.ToInt32 throws on DBNull, so a row without PhotoId aborts the whole
                // build, even a row that the user filter below would skip.
                int index = Convert.ToInt32(faceRow["PhotoId"]);
                String template = faceRow["Photo"].ToString();
                // Only the exact text "N" disables a face; "n", "Y" or DBNull (whose ToString is
                // empty) all give active = true.
                bool active = (faceRow["Enable"].ToString().Equals("N")) ? false : true;
                String idUserRow = faceRow["IdEmployee"].ToString();
                byte[] templateBytes = faceRow["PhotoBinary"] as byte[];

                // A null or empty idUser keeps every employee's rows; otherwise the match is exact
                // and case-sensitive, so "e1" does not select "E1".
                if (idUser != null && idUser.Length > 0 && !idUser.Equals(idUserRow))
                    continue;

                if (HasValidFaces(dtFaces)
                    && (timeTrackDevicesType == DeviceConnection.TimeTrackDevicesType.FaceStation
                        || timeTrackDevicesType == DeviceConnection.TimeTrackDevicesType.FaceStation2
                        || timeTrackDevicesType == DeviceConnection.TimeTrackDevicesType.FaceStation2PLUS
                        || timeTrackDevicesType == DeviceConnection.TimeTrackDevicesType.FaceLiteStation
                        || timeTrackDevicesType == DeviceConnection.TimeTrackDevicesType.BioStationT2
                        || timeTrackDevicesType == DeviceConnection.TimeTrackDevicesType.BioLiteNet))
                {
                    int flag = Convert.ToInt32(faceRow["Flag"]);
                    int imageLen = Convert.ToInt32(faceRow["ImageLen"]);
                    byte[] imageData = faceRow["ImageData"] as byte[];
                    int numOfTemplate = Convert.ToInt32(faceRow["NumOfTemplate"]);
                    facesList.Add(new Faces(index, template, active, idUserRow, templateBytes, numOfTemplate, flag, imageLen, imageData));
                }
            }

            return facesList;
        }

        public int AddFaceToDB()
        {
            // The record goes to the employee's faces through the DataLayer (Face + EmployeeFace).
            int result = -1;

            try
            {
                result = Parametro.appLogic.Logic.DbMethods.addFace(_idEmployee ?? string.Empty, _index, _templateStr ?? string.Empty, _active, TemplateBytes, NumOfTemplate, Flag, ImageLen, ImageData);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // A frame built here describes this method, so the log gets its name and, when
                // debug symbols are present, its file and line. Result is still -1 here because
                // the assignment never completed.
                StackTrace st = new StackTrace(new StackFrame(true));
                StackFrame sf = st.GetFrame(0);
                LogicLayer.WritePluginEventError(null, null, sf.GetFileName(), sf.GetMethod().Name, sf.GetFileLineNumber(), result, EventErrorLogType.ERROR, ex);
            }

            return result;
        }

        /// <summary>
        /// The argument, not _idEmployee, selects the record to change. Only index, template text,
        /// active flag and TemplateBytes are sent, so NumOfTemplate, Flag, ImageLen and ImageData
        /// are not updated here.
        /// </summary>
        public int UpdateFaceToDB(string idFingerPrints)
        {
            int result = -1;

            try
            {
                result = Parametro.appLogic.Logic.DbMethods.UpdateFace(idFingerPrints ?? string.Empty, _index, _templateStr ?? string.Empty, Active, TemplateBytes);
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

        public int DelAllEmployeeFace(string idEmployee)
        {
            int result = -1;

            try
            {
                result = Parametro.appLogic.Logic.DbMethods.DeleteEmployeeFaceAll(idEmployee ?? string.Empty);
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
        /// Null, zero length, or a single byte that is 0 or an ASCII space (0x20) counts as empty;
        /// {0, 0} does not.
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

        public static bool HasValidFaces(DataTable dtFaces)
        {
            if (dtFaces != null && dtFaces.Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// A longer template is cut at its slot end, and a shorter one leaves the rest of its slot
        /// zero. For example, templates of 2500 and 100 bytes give 4000 bytes: the first 2000 bytes
        /// of the first template, then 100 template bytes and 1900 zeros.
        /// </summary>
        public static byte[] GetSupremaArrayFaces(ArrayList faces)
        {
            byte[] supremaBytes = new byte[faces.Count*BS_FST_FACETEMPLATE_SIZE];

            int index = 0;
            foreach (Faces face in faces)
            {
                int begin = index * BS_FST_FACETEMPLATE_SIZE;

                foreach (var aByte in face.TemplateBytes)
                {
                    supremaBytes[begin] = aByte;
                    begin++;
                    // Stops at the slot boundary (for index 1, once begin reaches 4000), so a long
                    // template never spills into the next face's slot.
                    if (begin >= (index * BS_FST_FACETEMPLATE_SIZE + BS_FST_FACETEMPLATE_SIZE))
                        break;
                }

                index++;
            }

            return supremaBytes;
        }
    }
}
