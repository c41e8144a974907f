/*
 * Serves the contract from a SQL Server table named wcff through one SqlConnection field that
 * every method of the instance uses. Each method opens that connection, runs one command, and
 * closes it in a finally block, even when the command throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace wsqlcon
{
    public class Service1 : IService
    {
        SqlConnection con = new SqlConnection(@"Data Source=dbserver.example\SQLEXPRESS;Initial Catalog=datagr;Integrated Security=True");

        public List<string> getids()
        {
            List<string> getdata = new List<string>();
            // Open sits outside the try, so a failed open never reaches Close.
            con.Open();
            try
            {
            // Returns column 0 of each row from SELECT *, so the result depends on the table's
            // column order.
            using (SqlCommand cmd = new SqlCommand("SELECT * FROM wcff", con))
            using (SqlDataReader reader = cmd.ExecuteReader())
                while(reader.Read())
                getdata.Add(reader[0].ToString());
            }
            finally
            {
            con.Close();
            }
            return getdata;

        }
        /// <summary>
        /// Uses the same query as getids but takes column 1, where a NULL value becomes an empty
        /// string through ToString.
        /// </summary>
        public List<string> getusers()
        {
            List<string> getdata = new List<string>();
            con.Open();
            try
            {
            using (SqlCommand cmd = new SqlCommand("SELECT * FROM wcff", con))
            using (SqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    getdata.Add(reader[1].ToString());
            }
            finally
            {
            con.Close();
            }
            return getdata;

        }
        public int opi(usersinfo insert)
        {
            con.Open();
            try
            {
            SqlCommand cmd = new SqlCommand("INSERT INTO wcff (id,name) VALUES (@id,@name)", con);
            cmd.Parameters.AddWithValue("@id", insert.id);
            // A null name is sent as DBNull.Value because a parameter holding plain null counts as
            // not supplied and the command fails.
            cmd.Parameters.AddWithValue("@name", (object)insert.name ?? DBNull.Value);
            return cmd.ExecuteNonQuery();
            }
            finally
            {
            con.Close();
            }
        }
        public int opu(usersinfo update)
        {
            con.Open();
            try
            {
            // Returns the rows affected, which is 0 when no row has the given id.
            SqlCommand cmd = new SqlCommand("UPDATE wcff SET name = @name  WHERE id = @id", con);
            cmd.Parameters.AddWithValue("@id", update.id);
            cmd.Parameters.AddWithValue("@name", (object)update.name ?? DBNull.Value);
            return cmd.ExecuteNonQuery();
            }
            finally
            {
            con.Close();
            }

        }
        /// <summary>
        /// Reads only id from the argument and ignores name.
        /// </summary>
        public int opd(usersinfo id)
        {
            con.Open();
            try
            {
            SqlCommand cmd = new SqlCommand("DELETE FROM wcff WHERE id = @id", con);
            cmd.Parameters.AddWithValue("@id", id.id);
            return cmd.ExecuteNonQuery();
            }
            finally
            {
            con.Close();
            }
        }
      
    }
}
