/*
 * Maps rows of the systemUser table to TimeSystem.Model.systemUser objects through OleDBHelper,
 * building each statement as plain SQL text. Text values pass through SqlText before being quoted,
 * and ids are written into the SQL as bare numbers. GetModel and GetList read back what Add and
 * Update write.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;
namespace TimeSystem.OleDBDAL
{
	/// <summary>
	/// 数据访问类:systemUser
	/// </summary>
	public class systemUser:IsystemUser
	{
		public systemUser()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// Passes the key column and table name to OleDBHelper.GetMaxID. Add calls this first, but
		// then replaces model.id with the result of the insert.
		return TimeSystem.DBUtility.OleDBHelper.GetMaxID("id", "systemUser"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from systemUser");
			strSql.Append(" where id="+id+" ");
			object obj = TimeSystem.DBUtility.OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero, so a missing result reads as not found
			// instead of reaching int.Parse.
			if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			// Any non-zero count gives true, including a count above one.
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
		public int Add(TimeSystem.Model.systemUser model)
		{
            // Overwritten below by the value ExecuteInsert returns, so callers get the id reported
            // by the insert.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into systemUser(");
			strSql.Append("username,password,authority");
			strSql.Append(")");
			strSql.Append(" values (");
            // Each text field is wrapped in single quotes after SqlText doubles any embedded
            // quote, so a null username is stored as an empty string.
            strSql.Append("'" + SqlText(model.username) + "',");
            strSql.Append("'" + SqlText(model.password) + "',");
            strSql.Append("'" + SqlText(model.authority) + "'");
			strSql.Append(")");
			model.id = TimeSystem.DBUtility.OleDBHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.systemUser model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update systemUser set ");
            strSql.Append("username='" + SqlText(model.username) + "',");
            strSql.Append("password='" + SqlText(model.password) + "',");
            strSql.Append("authority='" + SqlText(model.authority) + "'");
			// The id is written into the SQL unquoted; if no row has this id, the update changes
			// nothing and no error is raised.
			strSql.Append(" where id="+model.id+" ");
			TimeSystem.DBUtility.OleDBHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from systemUser ");
			strSql.Append(" where id="+id+" ");
			TimeSystem.DBUtility.OleDBHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.systemUser GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from systemUser ");
			strSql.Append(" where id="+id+" ");
			TimeSystem.Model.systemUser model=new TimeSystem.Model.systemUser();
            DataSet ds = TimeSystem.DBUtility.OleDBHelper.Query(strSql.ToString());
			// The id is copied from the argument before the lookup, but when no row matches the
			// method returns null, not this object.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.username=ds.Tables[0].Rows[0]["username"].ToString();
				model.password=ds.Tables[0].Rows[0]["password"].ToString();
				model.authority=ds.Tables[0].Rows[0]["authority"].ToString();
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
			strSql.Append("select * from systemUser ");
			// strWhere is appended verbatim after where; a blank or whitespace-only string means
			// no filter, and a null one throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return TimeSystem.DBUtility.OleDBHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// For example it's becomes it''s, which the database stores as a single apostrophe;
			// null becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}
		#endregion  BasicMethod

	}
}
