/*
 * Reads and writes att_yearSchedule rows by building each SQL statement as text and passing it to
 * SqlServerHelper. The class holds no state, so every method stands alone and calls may come in
 * any order. Add and Update write only the Name column. GetModel also reads a binary Data column,
 * so a row's Data can be read here but is never written here.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;


using TimeSystem.Model;

namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:att_yearSchedule
	/// </summary>
	public class att_yearSchedule:Iatt_yearSchedule
	{
		public att_yearSchedule()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return SqlServerHelper.GetMaxID("ID", "att_yearSchedule"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_yearSchedule");
			// ID is an int, so the concatenated text holds only digits and an optional minus sign.
			// For example, 5 gives "where ID=5".
			strSql.Append(" where ID="+ID+"");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull result from GetSingle counts as zero. Any other result is parsed
			// from its text, so a count of "1" gives true and "0" gives false.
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
		public int Add(TimeSystem.Model.att_yearSchedule model)
		{
			model.ID=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_yearSchedule(");
			strSql.Append(" Name");
			strSql.Append(")");
			strSql.Append(" values (");
			// A null Name is stored as an empty literal ''. Each single quote is doubled so the
			// value stays inside the literal: O'Neil becomes 'O''Neil'.
			strSql.Append("'"+(model.Name ?? "").Replace("'", "''")+"'");
			strSql.Append(")");
			// Whatever ExecuteInsert returns is written back to model.ID and becomes the return
			// value, so the caller's model carries it after the call.
			model.ID = SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.ID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_yearSchedule model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_yearSchedule set ");
			// Name uses the same null-to-empty and quote-doubling rule as Add. No error is raised
			// here if no row has this ID.
			strSql.Append("Name='"+(model.Name ?? "").Replace("'", "''")+"' ");
			strSql.Append(" where ID="+model.ID+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_yearSchedule ");
			strSql.Append(" where ID="+ID+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_yearSchedule GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_yearSchedule ");
			strSql.Append(" where ID="+ID+"" );
			TimeSystem.Model.att_yearSchedule model=new TimeSystem.Model.att_yearSchedule();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			// The ID is set before the row check, but a missing row still returns null rather than
			// this partly filled model.
			model.ID=ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.Name=ds.Tables[0].Rows[0]["Name"].ToString();
				// A DBNull column turns into "" through ToString, so a null Data leaves model.Data
				// at its default. Any other value is cast directly to byte[].
				if(ds.Tables[0].Rows[0]["Data"].ToString()!="")
				{
					model.Data=(byte[])ds.Tables[0].Rows[0]["Data"];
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
			strSql.Append("select * from att_yearSchedule ");
			// strWhere is appended as raw condition text after "where", for example "Name='A'". An
			// empty or whitespace-only string returns every row, and a null strWhere throws at
			// Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by ID " );
			return SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
