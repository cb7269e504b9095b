/*
 * Wraps a remote web service that is reached over HTTP with JSON bodies: it logs on with a user
 * name and password, fetches a list of people, and posts movement records. Logon stores a token in
 * Token, and GetEmployees and AddMovements both log on lazily when that token is empty, then
 * attach it as an Authorization header on the shared client before posting. The client is a static
 * field, so every instance sends through whichever client the most recent constructor built. The
 * nested classes model the JSON that is sent and received.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace time.track.logic
{
    public class TalentiaApi
    {
        private readonly Logic _logic;
        private readonly string _url;
        private readonly HttpMessageHandler handler = new HttpClientHandler();
        /// <summary>
        /// Static, so it is shared across instances and replaced by each new constructor call.
        /// </summary>
        static HttpClient client;
        /// <summary>
        /// Kept so that a later call can log on again whenever Token is empty.
        /// </summary>
        private readonly string Login, Password;
        /// <summary>
        /// Holds the logon token, or an empty string after a failed logon.
        /// </summary>
        public string Token;
        public TalentiaApi(Logic logic, string url, string login, string password)
        {
            _logic = logic;
            _url = url;

            if (!_url.EndsWith("/"))
            {
                _url += "/";
            }

            // Requests that take longer than one minute are cancelled.
            client = new HttpClient(handler) { BaseAddress = new Uri(_url), Timeout = new TimeSpan(0, 1, 0) };
            client.DefaultRequestHeaders.Add("ContentType", "application/json");


            Login = login;
            Password = password;
        }

        public async Task<bool> TestConnectionAsync()
        {
            // The anonymous object serializes to {"UserName":...,"Password":...}.
            StringContent data = new StringContent(JsonConvert.SerializeObject(new { UserName = Login, Password = Password }), Encoding.UTF8, "application/json");
            
            HttpResponseMessage r = await client.PostAsync("interop/logon", data);
            if (r.IsSuccessStatusCode)
            {
                string ret = await r.Content.ReadAsStringAsync().ConfigureAwait(false);
                LogonResponse resp = JsonConvert.DeserializeObject<LogonResponse>(ret);
                Token = resp.token;
            }
            else
            {
                Token = "";
            }
            // A failed status code leaves Token empty, so the next data call will try to log on
            // again.
            return r.IsSuccessStatusCode;
        }

        public async Task<string> GetEmployees()
        {

            if (string.IsNullOrEmpty(Token) == true)
            {
                if (await this.TestConnectionAsync() == true)
                {
                    // The header is removed first so that a stale token value is not left beside
                    // the new one. Remove does not fail when the header is absent.
                    client.DefaultRequestHeaders.Remove("Authorization");
                    client.DefaultRequestHeaders.Add("Authorization", "TalentiaBearer " + Token);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                // Token may have been set through the public field or by calling
                // TestConnectionAsync directly, so the header is added only if it is missing.
                if (client.DefaultRequestHeaders.Contains("Authorization") == false)
                {
                    client.DefaultRequestHeaders.Add("Authorization", "TalentiaBearer " + Token);
                }
            }

            if (string.IsNullOrEmpty(Token) == false)
            {
                // Sends a fixed body that asks for a page of up to 999999 records.
                StringContent data = new StringContent("{ \"PageSize\": 999999 }", Encoding.UTF8, "application/json");
                HttpResponseMessage r = await client.PostAsync("interop/skill/V1/LAACCB_TimeTrackerGetPerson_Zalranex", data);
                if (r.IsSuccessStatusCode == true)
                {
                    // Returns the raw JSON text unparsed. A failed logon or a failed status code
                    // yields an empty string instead.
                    return await r.Content.ReadAsStringAsync();
                }
            }
            
            return "";
        }

        /// <summary>
        /// Mirror the nested JSON shape: a root data object holding a PERSON list, and each person
        /// holding a _COMPANYRELATIONSHIP list. Json.NET matches property names to these without
        /// regard to case.
        /// </summary>
        public class Root
        {
            public Data data
            {
                get;
                set;
            }
        }
        public class Data
        {
            public List<PERSON> PERSON
            {
                get;
                set;
            }
        }
        public class PERSON
        {
            public int PERSON_ID
            {
                get;
                set;
            }
            public string NomeDeColaborador
            {
                get;
                set;
            }
            public string Genero
            {
                get;
                set;
            }
            public DateTime DataDeNascimento
            {
                get;
                set;
            }
            public string NumeroDeFuncionario
            {
                get;
                set;
            }
            public List<COMPANYRELATIONSHIP> _COMPANYRELATIONSHIP
            {
                get;
                set;
            }
        }
        public class COMPANYRELATIONSHIP
        {
            public Int32 PERSON_ID
            {
                get;
                set;
            }
            public DateTime DataDeAdimissao
            {
                get;
                set;
            }
            public DateTime DataDeInativacao
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The dates are plain strings and are serialized exactly as given, with the property names
        /// used as the JSON keys.
        /// </summary>
        public class Movements
        {
            public string UserIdentifier
            {
                get;
                set;
            }
            public string Startdate
            {
                get;
                set;
            }
            public string Enddate
            {
                get;
                set;
            }
        }

        public class LogonResponse
        {
            public string token
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Uses the same lazy logon and header handling as GetEmployees. Any exception thrown
        /// during logon or the post is caught and reported as false.
        /// </summary>
        public async Task<bool> AddMovements(Movements movements)
        {
            try
            {
                if (string.IsNullOrEmpty(Token) == true)
                {
                    if (await this.TestConnectionAsync() == true)
                    {
                        client.DefaultRequestHeaders.Remove("Authorization");
                        client.DefaultRequestHeaders.Add("Authorization", "TalentiaBearer " + Token);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (client.DefaultRequestHeaders.Contains("Authorization") == false)
                    {
                        client.DefaultRequestHeaders.Add("Authorization", "TalentiaBearer " + Token);
                    }
                }

                if (string.IsNullOrEmpty(Token) == false)
                {
                    string json = JsonConvert.SerializeObject(movements);
                    StringContent data = new StringContent(json, Encoding.UTF8, "application/json");
                    
                    HttpResponseMessage rawMessage = await client.PostAsync("interop/skill/V1/LAACCB_TimeTrackerZalranex?r=0", data).ConfigureAwait(false);
                    // The body is read before the status is checked, so the service's reply is
                    // logged on both success and failure.
                    string msg = await rawMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                    time.track.utils.Shared.Log.Debug("Message (json): " + json);
                    time.track.utils.Shared.Log.Debug("Response message: " + msg);

                    return rawMessage.IsSuccessStatusCode;
                }
            } catch
            {
                return false;
            }

            return false;
        }
    }
}
