using System;
using MySqlConnector;
using Xunit;

// The tests share the databases that run.sh empties, and later ones share Xamarin.Forms' static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renlaria.Tests
{
    // Reads back or links what the data layer wrote, with plain SQL on the databases run.sh set up.
    static class Db
    {
        public static object Scalar(string variable, string sql, params (string, object)[] parameters)
        {
            var setting = Environment.GetEnvironmentVariable(variable)
                ?? throw new InvalidOperationException(variable + " is not set: run the tests with ./run.sh test");
            using var connection = new MySqlConnection(setting);
            connection.Open();
            using var command = new MySqlCommand(sql, connection);
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value);
            }
            return command.ExecuteScalar();
        }

        public static object Renlaria(string sql, params (string, object)[] parameters) => Scalar("RENLARIA_DB", sql, parameters);

        public static object Transactions() => Scalar("SUBSCRIPTIONS_DB", "SELECT COUNT(*) FROM TRANSACTIONS");

        public static string NewName() => Guid.NewGuid().ToString("N").Substring(0, 12);
    }
}
