/*
 * Reads and writes r_device rows on SQL Server through SqlServerHelper, building one statement per
 * call. Add and Update quote the five text columns into the SQL text after EscapeSql doubles their
 * single quotes, and bind only Rdate as a parameter. Exists, Delete and GetModel put the integer
 * id into the text. Add also writes its statement to a Debug listener on standard output.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;

namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:r_device
	/// </summary>
	public class r_device:Ir_device
	{
		public r_device()
		{}
		#region  BasicMethod


	/// <summary>
	/// 得到最大ID
	/// </summary>
	public int GetMaxId()
	{
		return DBUtility.SqlServerHelper.GetMaxID("id", "r_device"); 
	}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from r_device");
			strSql.Append(" where id="+id+"");
			object obj = DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Any count above zero, duplicates included,
			// means the row exists.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.r_device model)
		{
			// These Debug calls take effect only when DEBUG is defined. The named listener is
			// added once and reused on later calls.
			if (System.Diagnostics.Debug.Listeners["r_device"] == null)
				System.Diagnostics.Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Out, "r_device"));
			System.Diagnostics.Debug.AutoFlush = true;
			System.Diagnostics.Debug.Indent();
			System.Diagnostics.Debug.WriteLine("Exiting Maineeeeeeee");

		 model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into r_device(");
			strSql.Append("Num,CI,SI,HI,CodeStr,Rdate");
			strSql.Append(")");
			strSql.Append(" values (");
			// Each text value is wrapped in quotes after EscapeSql, so a'b becomes 'a''b'. A null
			// value yields '' because concatenating a null string adds nothing, so it is stored as
			// an empty string.
			strSql.Append(""+"'"+EscapeSql(model.Num)+"',");
			strSql.Append(""+"'"+EscapeSql(model.CI)+"',");
			strSql.Append(""+"'"+EscapeSql(model.SI)+"',");
			strSql.Append(""+"'"+EscapeSql(model.HI)+"',");
			strSql.Append(""+"'"+EscapeSql(model.CodeStr)+"',");
			strSql.Append("@Rdate");
			strSql.Append(")");

			System.Diagnostics.Debug.WriteLine(strSql.ToString());

			// Only @Rdate is bound. The SqlParameter infers its type from the DateTime value.
			model.id = DBUtility.SqlServerHelper.ExecuteInsert(strSql.ToString(), new SqlParameter("@Rdate", model.Rdate));

			// This balances the Indent above. If ExecuteInsert throws, it is skipped and the Debug
			// indent stays one level deeper.
			System.Diagnostics.Debug.Unindent();

			return model.id;

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.r_device model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update r_device set ");
			strSql.Append("Num='"+EscapeSql(model.Num)+"',");
			strSql.Append("CI='"+EscapeSql(model.CI)+"',");
			strSql.Append("SI='"+EscapeSql(model.SI)+"',");
			strSql.Append("HI='"+EscapeSql(model.HI)+"',");
			strSql.Append("CodeStr='"+EscapeSql(model.CodeStr)+"',");
			strSql.Append("Rdate=@Rdate");
			// The id goes into the text unquoted and selects the row to update.
			strSql.Append(" where id="+model.id+" ");
			DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString(), new SqlParameter("@Rdate", model.Rdate));
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete r_device ");
			strSql.Append(" where id="+id+"" );
			DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.r_device GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from r_device ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.r_device model=new TimeSystem.Model.r_device();
			DataSet ds=DBUtility.SqlServerHelper.Query(strSql.ToString());
            model.id = id;
			if(ds.Tables[0].Rows.Count>0)
			{
				
																																				model.Num=ds.Tables[0].Rows[0]["Num"].ToString();
																																model.CI=ds.Tables[0].Rows[0]["CI"].ToString();
																																model.SI=ds.Tables[0].Rows[0]["SI"].ToString();
																																model.HI=ds.Tables[0].Rows[0]["HI"].ToString();
																																model.CodeStr=ds.Tables[0].Rows[0]["CodeStr"].ToString();
																																// A DBNull Rdate becomes empty text and leaves the
																																// model default in place. Otherwise the date is
																																// parsed from its current-culture string form.
																																if(ds.Tables[0].Rows[0]["Rdate"].ToString()!="")
				{
					model.Rdate=DateTime.Parse(ds.Tables[0].Rows[0]["Rdate"].ToString());
				}
																														return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM r_device ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return DBUtility.SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod

		/// <summary>
		/// Doubles every single quote so the value stays inside one SQL string literal; for
		/// example, it's becomes it''s. A null value comes back as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
