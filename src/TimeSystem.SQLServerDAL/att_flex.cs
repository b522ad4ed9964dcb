/*
 * Stores and loads att_flex rows, each linked to a schedule by scheduleID, by building SQL text
 * and running it through SqlServerHelper. Add and Update write the same nine columns in the same
 * order, GetModel parses them back into a TimeSystem.Model.att_flex, and GetList selects rows
 * matching a caller-written filter. Strings are escaped by SqlText and quoted, while numbers are
 * written bare as their ToString text. The methods keep no state between calls.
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
	/// 数据访问类:att_flex
	/// </summary>
	public class att_flex:Iatt_flex
	{
		public att_flex()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Single quotes are doubled so the value stays inside its literal, so a'b is written
			// as a''b. Null is returned as null, and concatenating it between quotes then yields
			// ''.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return SqlServerHelper.GetMaxID("id", "att_flex"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_flex where id="+id+"");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Any nonzero count returns true.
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
		public int Add(TimeSystem.Model.att_flex model)
		{
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_flex(");
			// The id column is left for the database to supply. The values below must match this
			// column order position by position.
			strSql.Append("scheduleID,startID,startName,endID,endname,maxTime,minTime,workType,ignoreTime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(""+model.scheduleID+",");
			strSql.Append(""+model.startID+",");
			strSql.Append("'"+SqlText(model.startName)+"',");
			strSql.Append(""+model.endID+",");
			strSql.Append("'"+SqlText(model.endname)+"',");
			// maxTime and minTime are decimals written as current-culture text, so a value like
			// 1.5 relies on a period as the decimal separator.
			strSql.Append(""+model.maxTime+",");
			strSql.Append(""+model.minTime+",");
			strSql.Append(""+model.workType+",");
			strSql.Append(""+model.ignoreTime+"");
			strSql.Append(")");
			// The result of ExecuteInsert becomes the model's id and is returned.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_flex model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_flex set ");
			// Every column except id is overwritten from the model, so unset fields are stored as
			// 0 or ''.
			strSql.Append("scheduleID="+model.scheduleID+",");
			strSql.Append("startID="+model.startID+",");
			strSql.Append("startName='"+SqlText(model.startName)+"',");
			strSql.Append("endID="+model.endID+",");
			strSql.Append("endname='"+SqlText(model.endname)+"',");
			strSql.Append("maxTime="+model.maxTime+",");
			strSql.Append("minTime="+model.minTime+",");
			strSql.Append("workType="+model.workType+",");
			strSql.Append("ignoreTime="+model.ignoreTime+"");
			// Only the row with this id changes. An unknown id updates nothing.
			strSql.Append(" where id="+ model.id+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_flex ");
			strSql.Append(" where id="+id+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_flex GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_flex ");
			strSql.Append(" where id="+id+"");
			TimeSystem.Model.att_flex model = new TimeSystem.Model.att_flex() ;
			DataSet ds = SqlServerHelper.Query(strSql.ToString());
            // The id is assigned first but is only seen by callers when a row exists.
            model.id = id;
			if(ds.Tables[0].Rows.Count>0)
			{
							// A NULL column gives an empty string, so each check keeps the model's
							// default value rather than passing empty text to Parse.
							if(ds.Tables[0].Rows[0]["scheduleID"].ToString()!="")
				{
					model.scheduleID=int.Parse(ds.Tables[0].Rows[0]["scheduleID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["startID"].ToString()!="")
				{
					model.startID=int.Parse(ds.Tables[0].Rows[0]["startID"].ToString());
				}
				// Name columns are copied without a check, so NULL becomes an empty string.
				model.startName=ds.Tables[0].Rows[0]["startName"].ToString();
				if(ds.Tables[0].Rows[0]["endID"].ToString()!="")
				{
					model.endID=int.Parse(ds.Tables[0].Rows[0]["endID"].ToString());
				}
				model.endname=ds.Tables[0].Rows[0]["endname"].ToString();
				if(ds.Tables[0].Rows[0]["maxTime"].ToString()!="")
				{
					model.maxTime=decimal.Parse(ds.Tables[0].Rows[0]["maxTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["minTime"].ToString()!="")
				{
					model.minTime=decimal.Parse(ds.Tables[0].Rows[0]["minTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["workType"].ToString()!="")
				{
					model.workType=int.Parse(ds.Tables[0].Rows[0]["workType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ignoreTime"].ToString()!="")
				{
					model.ignoreTime=int.Parse(ds.Tables[0].Rows[0]["ignoreTime"].ToString());
				}
				return model;
			}
			else
			{
				// No row for the id returns null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_flex ");
			// strWhere is raw SQL appended after where. Blank text returns all rows ordered by id,
			// and null throws at Trim.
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
