/*
 * Persists Group_Emp rows through SqlServerHelper. Integer values are written directly into the
 * SQL text, while empno, the only string column, is sent as the single @empno parameter. GetModel
 * rebuilds a model from one row, and GetList returns rows filtered by a caller-supplied where
 * clause, ordered by id.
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
	/// 数据访问类:Group_Emp
	/// </summary>
	public class Group_Emp:IGroup_Emp
	{
		public Group_Emp()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获取当前最大编号
		/// </summary>
		public int GetMaxId()
		{
		// Asks SqlServerHelper.GetMaxID for the id column of Group_Emp; Add replaces the value
		// with what the insert returns.
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Group_Emp"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Group_Emp");
			strSql.Append(" where id="+id+" ");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull result is counted as zero; any non-zero count gives true.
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
		public int Add(TimeSystem.Model.Group_Emp model)
		{
			// Overwritten below by ExecuteInsert's return value, which is also the method's
			// result.
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Group_Emp(");
			strSql.Append("deviceID,empno,groupid,period1,period2,period3");
			strSql.Append(")");
			strSql.Append(" values (");
			// deviceID, groupid and period1 to period3 are written into the SQL as text; only
			// empno travels as a parameter, so it needs no quoting or escaping.
			strSql.Append(""+model.deviceID+",");
			strSql.Append("@empno,");
			strSql.Append(""+model.groupid+",");
			strSql.Append(""+model.period1+",");
			strSql.Append(""+model.period2+",");
			strSql.Append(""+model.period3+"");
			strSql.Append(")");
			SqlParameter[] parameters = {
					new SqlParameter("@empno", SqlDbType.VarChar)};
			// A null empno becomes an empty string, because a parameter whose Value is null would
			// not be sent and the command would fail.
			parameters[0].Value = model.empno ?? "";
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Group_Emp model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Group_Emp set ");
			strSql.Append("deviceID="+model.deviceID+",");
			strSql.Append("empno=@empno,");
			strSql.Append("groupid="+model.groupid+",");
			strSql.Append("period1="+model.period1+",");
			strSql.Append("period2="+model.period2+",");
			strSql.Append("period3="+model.period3+"");
			// The row is chosen by model.id, written into the SQL; if nothing matches, no row
			// changes and no error is raised.
			strSql.Append(" where id="+ model.id +" ");
			SqlParameter[] parameters = {
					new SqlParameter("@empno", SqlDbType.VarChar)};
			parameters[0].Value = model.empno ?? "";
			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without from; an id that is not present deletes nothing.
			strSql.Append("delete Group_Emp ");
			strSql.Append(" where id="+id+" ");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Group_Emp GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  * from Group_Emp ");
			strSql.Append(" where id="+id+" ");
			TimeSystem.Model.Group_Emp model=new TimeSystem.Model.Group_Emp();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
            // The id is set from the argument before the row check; the method returns null when
            // the id is not found.
            model.id = id;

            if (ds.Tables[0].Rows.Count > 0)
			{
				// An empty or DBNull column keeps the model's default; any other value must be
				// integer text or int.Parse throws.
				if(ds.Tables[0].Rows[0]["deviceID"].ToString()!="")
				{
					model.deviceID=int.Parse(ds.Tables[0].Rows[0]["deviceID"].ToString());
				}
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				if(ds.Tables[0].Rows[0]["groupid"].ToString()!="")
				{
					model.groupid=int.Parse(ds.Tables[0].Rows[0]["groupid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["period1"].ToString()!="")
				{
					model.period1=int.Parse(ds.Tables[0].Rows[0]["period1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["period2"].ToString()!="")
				{
					model.period2=int.Parse(ds.Tables[0].Rows[0]["period2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["period3"].ToString()!="")
				{
					model.period3=int.Parse(ds.Tables[0].Rows[0]["period3"].ToString());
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
			strSql.Append(" FROM Group_Emp ");
			// strWhere goes in verbatim after where; whitespace only means all rows, and null
			// throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return SqlServerHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
