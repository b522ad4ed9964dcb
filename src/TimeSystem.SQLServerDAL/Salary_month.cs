/*
 * Persists Salary_month rows, which hold a month label, decimal day and hour totals, a remark, and
 * a start and end date. Statements are assembled as strings and run by SqlServerHelper. The two
 * dates are the only values sent as SqlParameter objects, so they reach the server as typed values
 * rather than as text. Add returns the id the database assigned, and GetModel gives null when no
 * row has the requested id.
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
	/// 数据访问类:Salary_month
	/// </summary>
	public class Salary_month:ISalary_month
	{
		public Salary_month()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "Salary_month"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Salary_month");
			strSql.Append(" where id="+id+"" );
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// Null or DBNull from GetSingle means no match; otherwise the count is parsed and
			// compared with zero.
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
		public int  Add(TimeSystem.Model.Salary_month model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Salary_month(");
			strSql.Append("id,Months,workday,restday,totalday,workTime,restTime,totalTime,remark,startdate,endate");
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// The id is max(id)+1, read under updlock and holdlock; an empty table starts at 1.
			strSql.Append("(select coalesce(max(id),0)+1 from Salary_month with (updlock, holdlock)),");
			// Months and remark pass through SqlText, so quotes are doubled and null is saved as
			// an empty string.
			strSql.Append("'"+SqlText(model.Months)+"',");
			strSql.Append(""+model.workday+",");
			strSql.Append(""+model.restday+",");
			strSql.Append(""+model.totalday+",");
			strSql.Append(""+model.workTime+",");
			strSql.Append(""+model.restTime+",");
			strSql.Append(""+model.totalTime+",");
			strSql.Append("'"+SqlText(model.remark)+"',");
			// @startdate and @endate must match the names of the SqlParameter objects passed with
			// the statement below.
			strSql.Append("@startdate,");
			strSql.Append("@endate");
			strSql.Append(")");
			// Both date parameters go with the insert, and the output inserted.id scalar becomes
			// model.id.
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString(), new SqlParameter("@startdate", model.startdate), new SqlParameter("@endate", model.endate)));

 			return model.id;
        }
		/// <summary>
		/// 修改一条数据
		/// </summary>
		public void Update(TimeSystem.Model.Salary_month model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Salary_month set ");
			strSql.Append("Months='"+SqlText(model.Months)+"',");
			strSql.Append("workday="+model.workday+",");
			strSql.Append("restday="+model.restday+",");
			strSql.Append("totalday="+model.totalday+",");
			strSql.Append("workTime="+model.workTime+",");
			strSql.Append("restTime="+model.restTime+",");
			strSql.Append("totalTime="+model.totalTime+",");
			strSql.Append("remark='"+SqlText(model.remark)+"',");
			strSql.Append("startdate=@startdate,");
			strSql.Append("endate=@endate");
			strSql.Append(" where id="+model.id+" ");
			// The same two named parameters bind the dates here. Every other column is rewritten
			// from the model for the row with model.id.
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString(), new SqlParameter("@startdate", model.startdate), new SqlParameter("@endate", model.endate));
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Salary_month ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.Salary_month GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Salary_month ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.Salary_month model=new TimeSystem.Model.Salary_month();
			DataSet ds=TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// id is taken from the argument; a query with no rows returns null rather than this
			// model.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.Months=ds.Tables[0].Rows[0]["Months"].ToString();
				if(ds.Tables[0].Rows[0]["workday"].ToString()!="")
				{
					// The six decimal totals are parsed from the cell text. An empty string, which
					// is what a NULL gives, leaves the model's default.
					model.workday=decimal.Parse(ds.Tables[0].Rows[0]["workday"].ToString());
				}
				if(ds.Tables[0].Rows[0]["restday"].ToString()!="")
				{
					model.restday=decimal.Parse(ds.Tables[0].Rows[0]["restday"].ToString());
				}
				if(ds.Tables[0].Rows[0]["totalday"].ToString()!="")
				{
					model.totalday=decimal.Parse(ds.Tables[0].Rows[0]["totalday"].ToString());
				}
				if(ds.Tables[0].Rows[0]["workTime"].ToString()!="")
				{
					model.workTime=decimal.Parse(ds.Tables[0].Rows[0]["workTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["restTime"].ToString()!="")
				{
					model.restTime=decimal.Parse(ds.Tables[0].Rows[0]["restTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["totalTime"].ToString()!="")
				{
					model.totalTime=decimal.Parse(ds.Tables[0].Rows[0]["totalTime"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["startdate"].ToString()!="")
				{
					// Dates are read back with DateTime.Parse on the cell's text; a NULL date is
					// skipped.
					model.startdate=DateTime.Parse(ds.Tables[0].Rows[0]["startdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["endate"].ToString()!="")
				{
					model.endate=DateTime.Parse(ds.Tables[0].Rows[0]["endate"].ToString());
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
			strSql.Append(" FROM Salary_month ");
			// Without a condition every month row is returned; with one, it is appended as
			// written. A null strWhere throws.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod

		private static string SqlText(string value)
		{
			// null becomes an empty string and each ' becomes '', which keeps the value inside the
			// quotes that surround it.
			return value==null ? "" : value.Replace("'", "''");
		}
	}
}
