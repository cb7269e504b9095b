// Stand-in for Microsoft.ApplicationBlocks.Data.SqlHelper: the three methods the project calls,
// over System.Data.SqlClient, written from their callers. A closed connection is opened here
// and closed again afterwards; an open one is left as it was.
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.ApplicationBlocks.Data
{
    public sealed class SqlHelper
    {
        private SqlHelper() { }

        private static SqlCommand PrepareCommand(SqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters, out bool mustClose)
        {
            // No argument checks here: a null connection fails with a NullReferenceException,
            // whereas the library's SqlHelper throws ArgumentNullException.
            mustClose = connection.State != ConnectionState.Open;
            if (mustClose)
            {
                connection.Open();
            }
            // A timeout of 0 lets a command run without limit, whereas the library leaves the
            // command's default of 30 seconds.
            var command = new SqlCommand(commandText, connection) { CommandType = commandType, CommandTimeout = 0 };
            if (commandParameters != null)
            {
                foreach (SqlParameter p in commandParameters)
                {
                    // Parameters are added as given, whereas the library first sets a null Value
                    // on an Input or InputOutput parameter to DBNull.Value.
                    if (p != null)
                    {
                        command.Parameters.Add(p);
                    }
                }
            }
            return command;
        }

        public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters, out bool mustClose);
            try
            {
                var ds = new DataSet();
                using (var adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(ds);
                }
                command.Parameters.Clear();
                return ds;
            }
            finally
            {
                if (mustClose) connection.Close();
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                return ExecuteDataset(connection, commandType, commandText, commandParameters);
            }
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters, out bool mustClose);
            try
            {
                int result = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return result;
            }
            finally
            {
                if (mustClose) connection.Close();
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                return ExecuteNonQuery(connection, commandType, commandText, commandParameters);
            }
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters, out bool mustClose);
            try
            {
                object result = command.ExecuteScalar();
                command.Parameters.Clear();
                return result;
            }
            finally
            {
                if (mustClose) connection.Close();
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                return ExecuteScalar(connection, commandType, commandText, commandParameters);
            }
        }
    }
}
