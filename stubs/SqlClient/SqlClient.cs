// Stand-in for System.Data.SqlClient: SQL Server does not run here, so MariaDB takes its place.
// Only the members that Datalayer.cs calls are here; each call is handed on to MySqlConnector.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlException : Exception
    {
        /// <summary>
        /// Only the message and the inner exception are kept, whereas SqlClient's SqlException also
        /// exposes Number and Errors, which this stub lacks.
        /// </summary>
        internal SqlException(MySqlException inner) : base(inner.Message, inner) { }

        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (MySqlException err)
            {
                throw new SqlException(err);
            }
        }
    }

    public sealed class SqlConnection
    {
        // The SQL Server keys (Data Source, Initial Catalog, User ID, Password) are MySqlConnector's too.
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(connectionString);
        }

        public void Open() => SqlException.Run(() => { Inner.Open(); return 0; });

        public void Close() => Inner.Close();
    }

    public sealed class SqlParameter
    {
        internal string Name;
        internal SqlDbType? Type;
        public object Value { get; set; }
    }

    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType) => Add(parameterName, sqlDbType, null);

        public SqlParameter AddWithValue(string parameterName, object value) => Add(parameterName, null, value);

        private SqlParameter Add(string name, SqlDbType? type, object value)
        {
            var parameter = new SqlParameter { Name = name, Type = type, Value = value };
            Items.Add(parameter);
            return parameter;
        }
    }

    public sealed class SqlCommand
    {
        private static readonly Dictionary<SqlDbType, MySqlDbType> Types = new Dictionary<SqlDbType, MySqlDbType>
        {
            { SqlDbType.Int, MySqlDbType.Int32 },
            { SqlDbType.VarChar, MySqlDbType.VarChar },
            { SqlDbType.Decimal, MySqlDbType.NewDecimal },
            { SqlDbType.Float, MySqlDbType.Double },
            { SqlDbType.DateTime, MySqlDbType.DateTime },
            { SqlDbType.Structured, MySqlDbType.JSON },
        };

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlConnection Connection { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public object ExecuteScalar() => SqlException.Run(() => ToMySql().ExecuteScalar());

        public int ExecuteNonQuery() => SqlException.Run(() => ToMySql().ExecuteNonQuery());

        // MariaDB would read "dbo." as a database name, so the schema and the brackets go.
        internal MySqlCommand ToMySql()
        {
            var text = CommandText.Replace("[", "").Replace("]", "");
            if (text.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(4);
            }
            var command = new MySqlCommand(text, Connection.Inner) { CommandType = CommandType };
            foreach (var parameter in Parameters.Items)
            {
                var value = parameter.Value is DataTable table ? ToJson(table) : parameter.Value;
                // A null Value is sent as SQL NULL in this stub, whereas SqlClient treats a
                // parameter whose Value is null as not supplied.
                var converted = new MySqlParameter { ParameterName = parameter.Name, Value = value ?? DBNull.Value };
                if (parameter.Type.HasValue)
                {
                    // An SqlDbType that is missing from Types throws KeyNotFoundException here,
                    // whereas SqlClient accepts every SqlDbType.
                    converted.MySqlDbType = Types[parameter.Type.Value];
                }
                command.Parameters.Add(converted);
            }
            return command;
        }

        // A table-valued parameter goes as a JSON array of one object per row, keyed by column
        // name, which the procedure reads with JSON_TABLE.
        private static string ToJson(DataTable table) => JsonSerializer.Serialize(
            table.Rows.Cast<DataRow>().Select(row => table.Columns.Cast<DataColumn>().ToDictionary(
                column => column.ColumnName, column => row.IsNull(column) ? null : row[column])));
    }

    public sealed class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable) => SqlException.Run(() => new MySqlDataAdapter(SelectCommand.ToMySql()).Fill(dataTable));

        public int Fill(DataSet dataSet) => SqlException.Run(() => new MySqlDataAdapter(SelectCommand.ToMySql()).Fill(dataSet));
    }
}
