using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// The rest of Utils: alert type ids, flags read from text, and the SMS gateway (sent and
    /// received messages). The gateway's address is the appSettings key SmsGatewayUrl of the program.
    /// </summary>
    public static partial class Utils
    {
        #region Alert types

        /// <summary>
        /// Ids of the alert types (AlertsType.idAlertType) that the alert processing tells apart.
        /// </summary>
        public static class IdAlertType
        {
            public const string BIRTHDAY = "773eaf06-ac37-4f37-b3e3-e32aef851850";
            public const string DRUGSTORE1 = "320699d0-6f16-400a-82fc-a1e00105769c";
            public const string DRUGSTORE2 = "a9cabb24-c545-49ca-a798-62fa75c49299";
            public const string EXAMS1 = "364373d5-443c-4d6e-8aa4-2fe23450c9b3";
            public const string EXCEEDING_DAYS_WITHOUT_VISIT = "30f4c4c8-2d54-4db3-86a0-5401bc668e33";
            public const string FATIGUE = "d46e4185-1e54-402a-b358-9e4a7248d5ef";
            public const string INTERNAL_ALERT = "c75722d0-c3c7-4b65-86d5-7336dfb3d037";
            public const string MASK_DETECTION = "c91edbdf-fe42-4310-ad79-5d6a7d6ca980";
            public const string MISSED_IN_DEVICE = "fdc85e3a-fb01-49e0-aca1-2a82a3563492";
            public const string NOT_WORKING_ABSENCE_JUSTIFICATION_REGISTER_FINGERPRINT = "e266d693-6d47-4094-b392-36a08761e3a8";
            public const string NOT_WORKING_ABSENCE_JUSTIFICATION_REGISTER_FINGERPRINT_EMPLOYEE = "046de33f-28b8-426b-9783-82bbb030b7f1";
            public const string NOT_WORKING_ABSENCE_JUSTIFICATION_UPDATE_FINGERPRINT = "c0c25cb3-faa1-467b-abbc-8d6cce23d996";
            public const string NOT_WORKING_CERTIFICATE_REGISTER_FINGERPRINT = "6403840e-e3f2-4b36-93cb-d9829e9507ce";
            public const string NOT_WORKING_CERTIFICATE_REGISTER_FINGERPRINT_EMPLOYEE = "b4218b30-badd-4978-9179-095f9411b706";
            public const string NOT_WORKING_CERTIFICATE_UPDATE_FINGERPRINT = "d17ca31e-5af1-4090-b70e-d27ec40ade8f";
            public const string NOT_WORKING_PRESCRIPTION_REGISTER_FINGERPRINT = "03fd0f26-30bc-4fec-994d-4fcde6739be0";
            public const string NOT_WORKING_PRESCRIPTION_UPDATE_FINGERPRINT = "9089b373-c2f5-4d30-9d7e-7738d9cbfc34";
            public const string NOT_WORKING_PRESCRIPTION_UPDATE_FINGERPRINT_EMPLOYEE = "4ee96569-b086-4a50-bbad-eb595bf87c7f";
            public const string PAYSLIP = "b31f52a1-76e4-4738-b362-505e9c850201";
            public const string RADIATION = "1d950913-3543-432f-8c35-cd581ee3610c";
            public const string SCHEDULE_FAILURE = "cc298845-8754-4c4b-9227-28c1364be6db";
            public const string SCHEDULE_FAILURE_NOT_AUTHORIZED = "db230a09-277f-47f8-8536-78d6fbf0361e";
            public const string SPECIFIC_DATE = "350c079e-7eeb-4d73-8f06-fa98c031e950";
            public const string STRETCHING = "a08c2458-adb3-41c1-876c-660cf6319c88";
            public const string SURGERY1 = "c4220f74-4a5e-413b-b663-9f3646b1cd2b";
            public const string THINKS_REGISTER_FINGERPRINT = "df5fc954-f9b3-417d-b52a-cf2a8db1638b";
            public const string VISITOR_DUE_INVOICE_OR_PAYMENT = "dd021855-b31e-4fc0-9670-e35b5b3b7b76";
            public const string VISITOR_EXPIRING_WITHOUT_PAYMENT = "392012fc-87f0-4ffb-bcd6-02bb14e1205b";
            public const string WITHOUT_ACCESS_TO_ANY_EQUIPMENT = "7c0f08e7-1cbc-475a-8b30-0430aaf8a0ad";
            public const string WITHOUT_ACCESS_TO_EQUIPMENTS = "b417a923-0b26-4d5f-89f2-efb34b6da52d";
            public const string WITHOUT_ACCESS_TO_EQUIPMENTS_NOT_WEARING_MASK = "15f8f71f-fc6d-4928-a44b-87e4b0607a04";
            public const string WORKED_MORE_THAN_JOURNEY = "fd40cae2-d165-461c-94be-755f3494974f";
        }

        #endregion

        #region Flags

        /// <summary>
        /// "1"/"0" and "true"/"false" as stored in the tables; anything else gives defaultValue.
        /// </summary>
        public static bool GetBoolFromString(string value, bool defaultValue = false)
        {
            return SharedUtils.GetBoolFromString(value, defaultValue);
        }

        #endregion

        #region SMS

        /// <summary>
        /// A message sent through the gateway; dateSend is set once the gateway has delivered it.
        /// </summary>
        public class messageOut
        {
            public int id { get; set; }
            public string number { get; set; }
            public string message { get; set; }
            public string client { get; set; }
            public DateTime? dateSend { get; set; }
        }

        /// <summary>
        /// A message received by the gateway; dateProcessed and client are set once it is handled.
        /// </summary>
        public class messageIn
        {
            public int id { get; set; }
            public string number { get; set; }
            public string message { get; set; }
            public DateTime? createdAt { get; set; }
            public DateTime? dateProcessed { get; set; }
            public string client { get; set; }
        }

        // Read once, when Utils is first used: under Mono the web-service client (System.Web)
        // replaces the program's configuration with the web one, which has no such key.
        private static string SmsGatewayUrl = (ConfigurationManager.AppSettings["SmsGatewayUrl"] ?? "").TrimEnd('/');

        private static string SmsGatewayCall(string method, string path, object body)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=UTF-8";
                return body == null ? client.DownloadString(SmsGatewayUrl + path) : client.UploadString(SmsGatewayUrl + path, method, JsonConvert.SerializeObject(body));
            }
        }

        /// <summary>
        /// Hands one SMS to the gateway for the client; messageId gets the gateway's id of the
        /// message. False when the gateway is not set or refuses it.
        /// </summary>
        public static bool SendSMS(string number, string message, string client, ref int messageId)
        {
            try
            {
                if (SmsGatewayUrl == "" || string.IsNullOrWhiteSpace(number))
                {
                    return false;
                }
                messageOut sent = JsonConvert.DeserializeObject<messageOut>(SmsGatewayCall("POST", "/messages", new messageOut { number = number, message = message, client = client }));
                messageId = sent.id;
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("SendSMS", ex);
                return false;
            }
        }

        /// <summary>
        /// The gateway's state of a sent message (an empty one when it can't be read).
        /// </summary>
        public static messageOut GetMessageOut(int id)
        {
            try
            {
                return JsonConvert.DeserializeObject<messageOut>(SmsGatewayCall("GET", "/messages/" + id, null)) ?? new messageOut { id = id };
            }
            catch (Exception ex)
            {
                Log.Error("GetMessageOut", ex);
                return new messageOut { id = id };
            }
        }

        /// <summary>
        /// The received messages not yet processed.
        /// </summary>
        public static List<messageIn> GetMessagesIn()
        {
            try
            {
                return JsonConvert.DeserializeObject<List<messageIn>>(SmsGatewayCall("GET", "/messagesin", null)) ?? new List<messageIn>();
            }
            catch (Exception ex)
            {
                Log.Error("GetMessagesIn", ex);
                return new List<messageIn>();
            }
        }

        /// <summary>
        /// Stores a received message's processing date and client at the gateway.
        /// </summary>
        public static void UpdateMessageIn(messageIn message)
        {
            try
            {
                SmsGatewayCall("PUT", "/messagesin/" + message.id, message);
            }
            catch (Exception ex)
            {
                Log.Error("UpdateMessageIn", ex);
            }
        }

        #endregion
    }
}
