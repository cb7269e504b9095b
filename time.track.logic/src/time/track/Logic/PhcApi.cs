/*
 * Reads records from a remote REST service as raw JSON text and sends new or changed overtime,
 * vacation and absence records to it as hand-built JSON bodies. The constructor sets up a static
 * HttpClient with the base address, a one-minute timeout and a Basic authorization header. Each
 * later call resolves a relative "api/..." path against that client. Because the client is static,
 * every construction replaces it, so all instances use the URL and credentials of the most recent
 * one, and no method works until a constructor has run. Read methods return an empty string on a
 * non-success status, and write methods return false on any exception or non-success status.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Security.Policy;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class PhcApi
    {
        private readonly Logic _logic;
        public class Employee
        {
            public string tlmvl { set; get; }
            public string email { set; get; }
            public string tele { set; get; }
            public string nacnat { set; get; }
            public string codpost { set; get; }
            public int nhabil { set; get; }
            public int nacionali { set; get; }
            public int sscodigo { set; get; }
            public string ncont { set; get; }
            public string imagem { set; get; }
            public string bilocal { set; get; }
            public string bidata { set; get; }
            public string bino { set; get; }
            public string sexo { set; get; }
            public string dataadm { set; get; }
            public string nasc { set; get; }
            public string morada { set; get; }
            public int no { set; get; }
            public string nome { set; get; }
            public string pestamp { set; get; }
            public string status { set; get; }
        }

        /// <summary>
        /// Its properties have the same names as the keys that AddExtraHours and UpdateExtraHours
        /// write, so it mirrors the shape of that payload.
        /// </summary>
        public class OverTime
        {
            public double factor { set; get; }
            public string obs { set; get; }
            public double horas { set; get; }
            public string tipohora { set; get; }
            public string ousrinis { set; get; }
            public string usrinis { set; get; }
            public int hshecod { set; get; }
            public int ntipo { set; get; }
            public int no { set; get; }
            public string ntipo1 { set; get; }
            public string data { set; get; }
            public string nome { set; get; }
            public string hsstamp { set; get; }
        }

        /// <summary>
        /// Its properties have the same names as the keys that AddAbsences and UpdateAbsences
        /// write, including the fixed ones such as ntipo and ocorrencia.
        /// </summary>
        public class Absence
        {
            public string ousrinis { set; get; }
            public string usrinis { set; get; }
            public bool anabsen { set; get; }
            public int fano { set; get; }
            public string fmes { set; get; }
            public int nfmes { set; get; }
            public string tydescricao { set; get; }
            public int tyfalta { set; get; }
            public int ocorrencia { set; get; }
            public int fdia { set; get; }
            public bool refe { set; get; }
            public bool just { set; get; }
            public bool desconta { set; get; }
            public string obs { set; get; }
            public int ntipo { set; get; }
            public int no { set; get; }
            public string ntipo1 { set; get; }
            public DateTime data { set; get; }
            public string nome { set; get; }
            public string hsstamp { set; get; }
        }

        /// <summary>
        /// Its properties have the same names as the keys that AddVacations and UpdateVacations
        /// write.
        /// </summary>
        public class Vacation
        {
            public string ousrinis { set; get; }
            public string usrinis { set; get; }
            public string obs { set; get; }
            public bool fechado { set; get; }
            public int pano { set; get; }
            public int pmes { set; get; }
            public int dias { set; get; }
            public string ano { set; get; }
            public DateTime dataf { set; get; }
            public DateTime datai { set; get; }
            public int no { set; get; }
            public string fpstamp { set; get; }
        }

        /// <summary>
        /// Each instance creates its own handler and passes it to the new shared client.
        /// </summary>
        private readonly HttpMessageHandler handler = new HttpClientHandler();
        private readonly string _url;
        /// <summary>
        /// Static, so it is shared by all PhcApi instances and overwritten by each constructor
        /// call.
        /// </summary>
        static HttpClient client;

        public PhcApi(Logic logic, string url, string login, string password)
        {
            _logic = logic;

            _url = url;

            if (!_url.EndsWith("/"))
            {
                _url += "/";
            }
            // A request that runs longer than one minute is cancelled with an exception. The write
            // methods turn it into false, and the read methods let it propagate.
            client = new HttpClient(handler)
            {
                BaseAddress = new Uri(_url),
                Timeout = new TimeSpan(0, 1, 0),
            };

            client.DefaultRequestHeaders.Add("ContentType", "application/json");
            // Basic authentication sends the Base64 of UTF-8 "login:password". For example, login
            // "a" and password "b" give "a:b", which is sent as "Basic YTpi".
            var authToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":"
                                                                       + password));
            client.DefaultRequestHeaders.Add("Authorization", "Basic " + authToken);
        }

        /// <summary>
        /// Only the status code decides the result. A network failure or timeout throws instead of
        /// returning false.
        /// </summary>
        public async Task<bool> TestConnectionAsync()
        {
            HttpResponseMessage response = await client.GetAsync("api/AbsenceType");
            if (response.IsSuccessStatusCode)
            {
                var responseBody = await response.Content.ReadAsStringAsync();
            }
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Returns the response body unparsed, or "" for any non-success status. Exceptions from
        /// the request are not caught.
        /// </summary>
        public async Task<string> GetEmployees()
        {
            HttpResponseMessage response = await client.GetAsync("api/Employee");
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            return "";
        }

        /// <summary>
        /// Same pattern as GetEmployees: the raw body on success, "" otherwise.
        /// </summary>
        public async Task<string> GetAllExtraHours()
        {
            HttpResponseMessage response = await client.GetAsync("api/OverTime");
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            return "";
        }

        public async Task<bool> AddExtraHours(string id, string empName, DateTime date, string emplNumb, string typeEhCode, string typeEhDesc, decimal quantity, decimal factor)
        {
            try
            {
                // The DateTime is not converted to UTC. Its own clock values are written with a
                // fixed "+00:00" suffix, so 14:30 becomes "T14:30:00.0000000+00:00" whatever the
                // value's Kind.
                string dateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", date);
                // JSON is built by string formatting; the name and description are written as
                // escaped JSON strings.
                StringContent httpContent = new StringContent(
                string.Format("{{ \"factor\": {0},\"obs\": \"time.track\",\"horas\": {1},\"tipohora\": {2},\"ousrinis\": \"ADM\",\"usrinis\": \"ADM\",\"hshecod\": {3},\"ntipo\": 1,\"no\": {4},\"ntipo1\": \"Horas Extraordinárias\",\"data\": \"{5}\",\"nome\": {6},\"hsstamp\": \"{7}\"}}",
                factor.ToString().Replace(',', '.'), quantity.ToString().Replace(',', '.'), JsonConvert.ToString(typeEhDesc ?? ""), typeEhCode, emplNumb, dateUtc, JsonConvert.ToString(empName ?? ""), id),
                Encoding.UTF8, "application/json");
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context. The body is read and discarded, and only the status code decides the
                // result.
                HttpResponseMessage rawMessage = await client.PostAsync("api/OverTime", httpContent).ConfigureAwait(false);
                await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return rawMessage.IsSuccessStatusCode;
            }
            catch
            {

            }
            // Reached only after an exception, which the empty catch discards.
            return false;
        }

        /// <summary>
        /// Sends the same body as AddExtraHours with PUT. The record is identified only by the id
        /// written into hsstamp, not by the URL.
        /// </summary>
        public async Task<bool> UpdateExtraHours(string id, string empName, DateTime date, string emplNumb, string typeEhCode, string typeEhDesc, decimal quantity, decimal factor)
        {

            try
            {
                string dateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", date);
                // Decimals are formatted with the current culture, so a comma separator is swapped
                // for a dot (1,5 becomes 1.5) to keep valid JSON numbers. typeEhCode and emplNumb
                // are inserted unquoted, so they must be numeric text for the body to parse.
                StringContent httpContent = new StringContent(
                string.Format("{{ \"factor\": {0},\"obs\": \"time.track\",\"horas\": {1},\"tipohora\": {2},\"ousrinis\": \"ADM\",\"usrinis\": \"ADM\",\"hshecod\": {3},\"ntipo\": 1,\"no\": {4},\"ntipo1\": \"Horas Extraordinárias\",\"data\": \"{5}\",\"nome\": {6},\"hsstamp\": \"{7}\"}}",
                                       factor.ToString().Replace(',', '.'), quantity.ToString().Replace(',', '.'), JsonConvert.ToString(typeEhDesc ?? ""), typeEhCode, emplNumb, dateUtc, JsonConvert.ToString(empName ?? ""), id),
                                       Encoding.UTF8, "application/json");
                // PUT goes to the same collection path used by the POST.
                HttpResponseMessage rawMessage = await client.PutAsync("api/OverTime", httpContent).ConfigureAwait(false);
                await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return rawMessage.IsSuccessStatusCode;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Returns the raw vacations JSON, or "" on a non-success status.
        /// </summary>
        public async Task<string> GetAllVacations()
        {
            HttpResponseMessage response = await client.GetAsync("api/Vacations");
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            return "";
        }

        /// <summary>
        /// pano, pmes and ano all come from startDate, and endDate is used only for dataf. numbDays
        /// is sent as given and is not derived from the two dates. For example, a start in month 3
        /// gives "pmes": 3 even if the end falls in month 4.
        /// </summary>
        public async Task<bool> AddVacations(string id, DateTime startDate, DateTime endDate, string emplNumb, int numbDays)
        {
            try
            {
                // dateUtc holds the end date for dataf, and startDateUtc holds the start date for
                // datai. Both have the same fixed "+00:00" suffix.
                string dateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", endDate);
                string startDateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", startDate);
                // Unlike the overtime body, the employee number is quoted here and so is sent as a
                // JSON string. The id goes into fpstamp.
                StringContent httpContent = new StringContent(
                string.Format("{{ \"ousrinis\": \"ADM\",\"usrinis\": \"ADM\",\"obs\": \"time.track\",\"fechado\": true,\"pano\": {0},\"pmes\": {1},\"dias\": {2},\"ano\": {3},\"dataf\": \"{4}\",\"datai\": \"{5}\",\"no\": \"{6}\",\"fpstamp\": \"{7}\"}}",
                startDate.Year, startDate.Month, numbDays, startDate.Year, dateUtc, startDateUtc, emplNumb, id),
                Encoding.UTF8, "application/json");
                HttpResponseMessage rawMessage = await client.PostAsync("api/Vacations", httpContent).ConfigureAwait(false);
                await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return rawMessage.IsSuccessStatusCode;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Same body as AddVacations, sent with PUT. fpstamp carries the id that identifies the
        /// record.
        /// </summary>
        public async Task<bool> UpdateVacations(string id, DateTime startDate, DateTime endDate, string emplNumb, int numbDays)
        {

            try
            {
                string dateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", endDate);
                string startDateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", startDate);
                StringContent httpContent = new StringContent(
                string.Format("{{ \"ousrinis\": \"ADM\",\"usrinis\": \"ADM\",\"obs\": \"time.track\",\"fechado\": true,\"pano\": {0},\"pmes\": {1},\"dias\": {2},\"ano\": {3},\"dataf\": \"{4}\",\"datai\": \"{5}\",\"no\": \"{6}\",\"fpstamp\": \"{7}\"}}",
                startDate.Year, startDate.Month, numbDays, startDate.Year, dateUtc, startDateUtc, emplNumb, id),
                                       Encoding.UTF8, "application/json");
                HttpResponseMessage rawMessage = await client.PutAsync("api/Vacations", httpContent).ConfigureAwait(false);
                await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return rawMessage.IsSuccessStatusCode;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Returns the raw absences JSON, or "" on a non-success status.
        /// </summary>
        public async Task<string> GetAllAbsences()
        {
            HttpResponseMessage response = await client.GetAsync("api/Absence");
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            return "";
        }

        /// <summary>
        /// Writes an absence with ntipo fixed at 2 and ocorrencia at 1. The month is sent twice: as
        /// a quoted string in fmes and as a number in nfmes. For example, month 7 gives "fmes": "7"
        /// and "nfmes": 7. numbDays goes into fdia.
        /// </summary>
        public async Task<bool> AddAbsences(string id, string empName, DateTime date, string emplNumb, bool descontaVenc, bool absenceJustified, bool discontaSubsidioRefe, int numbDays, string idReason, string nameReason, string horasfalta)
        {
            try
            {
                string dateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", date);
                // bool.ToString gives "True" or "False", which JSON rejects, so each flag is
                // lowercased. idReason is inserted unquoted into tyfalta and must be numeric text.
                StringContent httpContent = new StringContent(
                string.Format("{{ \"ousrinis\": \"ADM\",\"usrinis\": \"ADM\",\"anabsen\": true,\"fano\": {0},\"fmes\": \"{1}\",\"nfmes\": {2},\"tydescricao\": {3},\"tyfalta\": {4},\"ocorrencia\": 1,\"fdia\": {5},\"refe\": {6},\"just\": {7},\"desconta\": {8},\"obs\": \"time.track\",\"ntipo\": 2,\"no\": {9},\"ntipo1\": \"Faltas\",\"data\": \"{10}\",\"nome\": {11},\"hsstamp\": \"{12}\"}}",
                date.Year, date.Month, date.Month, JsonConvert.ToString(nameReason ?? ""), idReason, numbDays, discontaSubsidioRefe.ToString().ToLower(), absenceJustified.ToString().ToLower(), descontaVenc.ToString().ToLower(), emplNumb, dateUtc, JsonConvert.ToString(empName ?? ""), id
                ),
                Encoding.UTF8, "application/json");
                // Any status outside 2xx returns false. A thrown exception also ends in false.
                HttpResponseMessage rawMessage = await client.PostAsync("api/Absence", httpContent).ConfigureAwait(false);
                await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return rawMessage.IsSuccessStatusCode;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Same body as AddAbsences, sent with PUT. The id in hsstamp identifies the record to
        /// update.
        /// </summary>
        public async Task<bool> UpdateAbsences(string id, string empName, DateTime date, string emplNumb, bool descontaVenc, bool absenceJustified, bool discontaSubsidioRefe, int numbDays, string idReason, string nameReason, string horasfalta)
        {
            try
            {
                string dateUtc = string.Format("{0:yyyy-MM-ddTHH:mm:ss.fffffff+00:00}", date);
                // Names pass through JsonConvert.ToString, which adds the surrounding quotes and
                // escapes, so a null becomes "" rather than a bare null.
                StringContent httpContent = new StringContent(
                string.Format("{{ \"ousrinis\": \"ADM\",\"usrinis\": \"ADM\",\"anabsen\": true,\"fano\": {0},\"fmes\": \"{1}\",\"nfmes\": {2},\"tydescricao\": {3},\"tyfalta\": {4},\"ocorrencia\": 1,\"fdia\": {5},\"refe\": {6},\"just\": {7},\"desconta\": {8},\"obs\": \"time.track\",\"ntipo\": 2,\"no\": {9},\"ntipo1\": \"Faltas\",\"data\": \"{10}\",\"nome\": {11},\"hsstamp\": \"{12}\"}}",
                date.Year, date.Month, date.Month, JsonConvert.ToString(nameReason ?? ""), idReason, numbDays, discontaSubsidioRefe.ToString().ToLower(), absenceJustified.ToString().ToLower(), descontaVenc.ToString().ToLower(), emplNumb, dateUtc, JsonConvert.ToString(empName ?? ""), id),
                Encoding.UTF8, "application/json");
                // PUT goes to the same collection path used by the POST.
                HttpResponseMessage rawMessage = await client.PutAsync("api/Absence", httpContent).ConfigureAwait(false);
                await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return rawMessage.IsSuccessStatusCode;
            }
            catch
            {

            }
            // Reached only after an exception, which the empty catch discards.
            return false;
        }
    }
}
