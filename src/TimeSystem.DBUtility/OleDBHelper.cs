/*
 * Static helpers that run SQL against an OLE DB source. Each call opens its own connection from
 * the appSetting and closes it on return. Every public call goes through PrepareCommand, which
 * opens the connection and binds the parameters. The command then runs one way: as a row count, a
 * first cell, a filled DataSet, or an insert followed by an identity read.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace TimeSystem.DBUtility
{
	/// <summary>
	/// 数据访问基础类(Access, OLE DB): the connection string is the appSetting "OleDBConnectionString".
	/// </summary>
	public abstract class OleDBHelper
	{
		private static string connectionString
		{
			get { return ConfigurationManager.AppSettings["OleDBConnectionString"]; }
		}

		/// <summary>
		/// 得到下一个ID: max(FieldName)+1, or 1 on an empty table
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			// The names are pasted into the SQL text, so they must be plain column and table
			// names. With ids 3 and 7 the query yields 8. On an empty table max() is NULL,
			// GetSingle gives null, and the method returns 1.
			object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
			return obj == null ? 1 : int.Parse(obj.ToString());
		}

		public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
		{
			object obj = GetSingle(strSql, cmdParms);
			// The query should select an integer such as a count. A result of 2 gives true; 0,
			// NULL or no row gives false, and a non-integer value makes int.Parse throw.
			return obj != null && int.Parse(obj.ToString()) != 0;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				int rows = cmd.ExecuteNonQuery();
				// A parameter can sit in only one collection, so clearing lets the caller reuse
				// the same objects on another command.
				cmd.Parameters.Clear();
				return rows;
			}
		}

		/// <summary>
		/// 执行insert语句，返回新记录的自动编号: select @@IDENTITY on the insert's own connection
		/// </summary>
		public static int ExecuteInsert(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				cmd.ExecuteNonQuery();
				cmd.Parameters.Clear();
				// The identity query reuses this open connection because @@IDENTITY is kept per
				// connection. A fresh connection would not see the value from this insert.
				cmd.CommandText = "select @@IDENTITY";
				return Convert.ToInt32(cmd.ExecuteScalar());
			}
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果（object），DBNull 为 null
		/// </summary>
		public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				object obj = cmd.ExecuteScalar();
				cmd.Parameters.Clear();
				// ExecuteScalar gives null for no row and DBNull.Value for a NULL cell, and both
				// come back as null.
				return (Object.Equals(obj, null) || Object.Equals(obj, DBNull.Value)) ? null : obj;
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			using (OleDbCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
			{
				DataSet ds = new DataSet();
				da.Fill(ds, "ds");
				cmd.Parameters.Clear();
				return ds;
			}
		}

		private static OleDbCommand PrepareCommand(OleDbConnection conn, string cmdText, OleDbParameter[] cmdParms)
		{
			// The connection is opened before the command is built, so every caller's using block
			// owns an open connection.
			conn.Open();
			OleDbCommand cmd = new OleDbCommand(cmdText, conn);
			if (cmdParms != null)
			{
				foreach (OleDbParameter parameter in cmdParms)
				{
					// A null Value is replaced so the parameter is sent as SQL NULL. The caller's
					// own parameter object is changed by this.
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
					cmd.Parameters.Add(parameter);
				}
			}
			return cmd;
		}
	}
}
