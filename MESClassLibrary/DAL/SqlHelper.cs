using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace MESClassLibrary.DAL
{
    /// <summary>
    /// Runs one statement on the database named by the connection string "MES" and returns what it
    /// selects (an empty table for other statements). Parameters are given as name, value pairs.
    /// </summary>
    public static class SqlHelper
    {
        public static DataTable ExecuteDataTable(string sql, params object[] nameValues)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["MES"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                {
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
                }
                DataTable dt = new DataTable();
                new NpgsqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
