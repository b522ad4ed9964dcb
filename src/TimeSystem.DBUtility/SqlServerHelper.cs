/*
 * Static helpers that run SQL text against SQL Server, each call opening its own SqlConnection
 * from the appSetting and disposing it before returning. PrepareCommand opens the connection and
 * binds the parameters. The public calls return an affected-row count, a first cell, or a DataSet
 * whose table is named "ds". ExecuteInsert, GetMaxID and Exists are all built on GetSingle.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace TimeSystem.DBUtility
{
	/// <summary>
	/// 数据访问基础类(SQL Server): the connection string is the appSetting "ConnectionString".
	/// </summary>
	public abstract class SqlServerHelper
	{
		private static string connectionString
		{
			get { return ConfigurationManager.AppSettings["ConnectionString"]; }
		}

		/// <summary>
		/// 得到下一个ID: max(FieldName)+1, or 1 on an empty table
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			// The field and table names go into the SQL unparameterised. If the highest id is 41,
			// the result is 42; on an empty table max() is NULL, so the result is 1.
			object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
			return obj == null ? 1 : int.Parse(obj.ToString());
		}

		public static bool Exists(string strSql, params SqlParameter[] cmdParms)
		{
			object obj = GetSingle(strSql, cmdParms);
			return obj != null && int.Parse(obj.ToString()) != 0;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			using (SqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				int rows = cmd.ExecuteNonQuery();
				cmd.Parameters.Clear();
				return rows;
			}
		}

		/// <summary>
		/// 执行insert语句，返回新记录的标识值: SCOPE_IDENTITY() in the insert's own batch
		/// </summary>
		public static int ExecuteInsert(string SQLString, params SqlParameter[] cmdParms)
		{
			// The insert and SELECT SCOPE_IDENTITY() run as one batch, so the identity comes from
			// this statement's scope and not from a trigger. If the insert creates no identity,
			// the value is NULL, GetSingle returns null, and Convert.ToInt32 gives 0.
			return Convert.ToInt32(GetSingle(SQLString + ";select SCOPE_IDENTITY()", cmdParms));
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果（object），DBNull 为 null
		/// </summary>
		public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			using (SqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				object obj = cmd.ExecuteScalar();
				cmd.Parameters.Clear();
				return (Object.Equals(obj, null) || Object.Equals(obj, DBNull.Value)) ? null : obj;
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			using (SqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			using (SqlDataAdapter da = new SqlDataAdapter(cmd))
			{
				DataSet ds = new DataSet();
				da.Fill(ds, "ds");
				cmd.Parameters.Clear();
				return ds;
			}
		}

		private static SqlCommand PrepareCommand(SqlConnection conn, string cmdText, SqlParameter[] cmdParms)
		{
			conn.Open();
			SqlCommand cmd = new SqlCommand(cmdText, conn);
			if (cmdParms != null)
			{
				foreach (SqlParameter parameter in cmdParms)
				{
					// A null Value is replaced so that SqlClient sends NULL rather than treating
					// the parameter as not supplied. The caller's own object is changed by this.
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
