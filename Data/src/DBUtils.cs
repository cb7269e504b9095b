/*
 * Keeps one SqlConnection per thread in a ThreadStatic field and gives it back to callers of
 * OpenConnection. When that connection is missing or not open, it opens the caller's connection
 * with retries and caches it instead. ResetConnection drops the cached reference without closing
 * it. CloseConnection closes whatever connection it is given but leaves the cache unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

using time.track.utils.Shared;

namespace Data
{
    public class DBUtils
    {
        /// <summary>
        /// With ThreadStatic each thread has its own value, and that value starts as null on every
        /// new thread.
        /// </summary>
        [ThreadStatic]
        private static SqlConnection _connection;
        /// <summary>
        /// The number of Open attempts made before OpenConnection gives up and returns false.
        /// </summary>
        public static int MaxTentativas = 3;

        public static bool ResetConnection()
        {
            var exito = true;
            try
            {
                // Clears the reference only, without closing it, so the next OpenConnection opens
                // the caller's connection. The method always returns true.
                _connection = null;
            }
            catch (Exception ex)
            {
                Shared.Log.Debug(ex.Message);
            }
            return exito;
        }

        public static bool OpenConnection(ref SqlConnection pConnection)
        {
            var exito = false;
            try
            {
                if (_connection == null ||
                    (_connection != null && _connection.State != ConnectionState.Open))
                {
                    var tentativa = 0;
                    // Each failed attempt waits 500 ms, so with 3 attempts a caller can block for
                    // about 1.5 s before getting false.
                    while (pConnection.State != ConnectionState.Open && tentativa < MaxTentativas)
                    {
                        tentativa++;
                        try
                        {
                            pConnection.Open();
                            _connection = pConnection;
                            Shared.Log.Debug("Devolver connection");
                        }
                        catch (Exception ex)
                        {
                            Thread.Sleep(500);
                            Shared.Log.Error("OpenConnection: " + ex.Message, ex);
                        }
                    }
                    if (pConnection.State == ConnectionState.Open)
                    {
                        exito = true;
                    }
                }
                else
                {
                    exito = true;
                    // The caller's connection object is replaced by the cached open one, so its
                    // own connection is left unopened.
                    pConnection = _connection;
                    Shared.Log.Debug("Devolver connection");
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error("OpenConnection global: " + ex.Message, ex);
                // Errors outside the retry loop are logged and then thrown on to the caller.
                throw (ex);
            }
            return exito;
        }

        public static void CloseConnection(SqlConnection objConnection)
        {
            try
            {
                Shared.Log.Debug("CloseConnection");
                // Any error from Close is logged and not rethrown.
                objConnection.Close();
            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error close connection: " + ex.Message, ex);
            }
        }
    }
}
