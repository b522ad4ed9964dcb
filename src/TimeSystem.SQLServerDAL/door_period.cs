/*
 * Stores and loads door_period rows, each made of deviceID, serial and seven start/end time pairs,
 * w1s/w1e through w7s/w7e. Each statement is built as text and run through SqlServerHelper, and
 * the class keeps no state between calls. Times are written as quoted text produced by ToString
 * and read back with DateTime.Parse, so a value survives a round trip only if its text form can be
 * read both by the server and by DateTime.Parse under the current culture. GetModel returns null
 * when no row matches.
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
	/// 数据访问类:door_period
	/// </summary>
	public class door_period:Idoor_period
	{
		public door_period()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获取当前最大编号
		/// </summary>
		public int GetMaxId()
		{
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "door_period"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from door_period");
			// id is an int, so the statement text holds only its digits.
			strSql.Append(" where id="+id+" ");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Otherwise the count text is parsed, and any
			// non-zero count means the row exists.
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
		public int Add(TimeSystem.Model.door_period model)
		{
			// ExecuteInsert's result is what ends up in model.id and is returned to the caller.
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into door_period(");
			// The column list has 16 entries, and the value lines below must follow the same
			// order: deviceID, serial, then each day's start before its end.
			strSql.Append("deviceID,serial,w1s,w1e,w2s,w2e,w3s,w3e,w4s,w4e,w5s,w5e,w6s,w6e,w7s,w7e");
			strSql.Append(")");
			strSql.Append(" values (");
			// deviceID and serial are written unquoted as numeric literals.
			strSql.Append(""+model.deviceID+",");
			strSql.Append(""+model.serial+",");
			// Each time value is wrapped in quotes as the text from its ToString. For example, a
			// value might render as '2024/1/1 8:00:00', depending on culture.
			strSql.Append("'"+ model.w1s +"',");
			strSql.Append("'" + model.w1e + "',");
			strSql.Append("'" + model.w2s + "',");
			strSql.Append("'" + model.w2e + "',");
			strSql.Append("'" + model.w3s + "',");
			strSql.Append("'" + model.w3e + "',");
			strSql.Append("'" + model.w4s + "',");
			strSql.Append("'" + model.w4e + "',");
			strSql.Append("'" + model.w5s + "',");
			strSql.Append("'" + model.w5e + "',");
			strSql.Append("'" + model.w6s + "',");
			strSql.Append("'" + model.w6e + "',");
			strSql.Append("'" + model.w7s + "',");
			// The last value has no trailing comma, so that the closing parenthesis forms valid
			// SQL.
			strSql.Append("'" + model.w7e + "'");
			strSql.Append(")");
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.door_period model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update door_period set ");
			// Every column is overwritten, so fields the caller left at their defaults are written
			// back as those defaults.
			strSql.Append("deviceID="+model.deviceID+",");
			strSql.Append("serial="+model.serial+",");
			strSql.Append("w1s='" + model.w1s + "',");
			strSql.Append("w1e='" + model.w1e + "',");
			strSql.Append("w2s='" + model.w2s + "',");
			strSql.Append("w2e='" + model.w2e + "',");
			strSql.Append("w3s='" + model.w3s + "',");
			strSql.Append("w3e='" + model.w3e + "',");
			strSql.Append("w4s='" + model.w4s + "',");
			strSql.Append("w4e='" + model.w4e + "',");
			strSql.Append("w5s='" + model.w5s + "',");
			strSql.Append("w5e='" + model.w5e + "',");
			strSql.Append("w6s='" + model.w6s + "',");
			strSql.Append("w6e='" + model.w6e + "',");
			strSql.Append("w7s='" + model.w7s + "',");
			strSql.Append("w7e='" + model.w7e + "'");
			// Only the row whose id equals model.id changes. If no row matches, nothing is updated
			// and no error is raised here.
			strSql.Append(" where id="+ model.id +" ");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete door_period ");
			strSql.Append(" where id="+id+" ");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.door_period GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  * from door_period ");
			strSql.Append(" where id="+id+" ");
			TimeSystem.Model.door_period model=new TimeSystem.Model.door_period();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
            // The id is set before the row check, but a missing row still returns null rather than
            // this model.
            model.id = id;

            if (ds.Tables[0].Rows.Count > 0)
			{
				// A DBNull column becomes "" through ToString, so each null column is skipped and
				// that field keeps its default. A non-empty value that is not a number makes
				// int.Parse throw.
				if(ds.Tables[0].Rows[0]["deviceID"].ToString()!="")
				{
					model.deviceID=int.Parse(ds.Tables[0].Rows[0]["deviceID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["serial"].ToString()!="")
				{
					model.serial=int.Parse(ds.Tables[0].Rows[0]["serial"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w1s"].ToString()!="")
				{
					// The stored time is turned into text and parsed back with DateTime.Parse
					// under the current culture.
					model.w1s=DateTime.Parse(ds.Tables[0].Rows[0]["w1s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w1e"].ToString()!="")
				{
					model.w1e=DateTime.Parse(ds.Tables[0].Rows[0]["w1e"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w2s"].ToString()!="")
				{
					model.w2s=DateTime.Parse(ds.Tables[0].Rows[0]["w2s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w2e"].ToString()!="")
				{
					model.w2e=DateTime.Parse(ds.Tables[0].Rows[0]["w2e"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w3s"].ToString()!="")
				{
					model.w3s=DateTime.Parse(ds.Tables[0].Rows[0]["w3s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w3e"].ToString()!="")
				{
					model.w3e=DateTime.Parse(ds.Tables[0].Rows[0]["w3e"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w4s"].ToString()!="")
				{
					model.w4s=DateTime.Parse(ds.Tables[0].Rows[0]["w4s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w4e"].ToString()!="")
				{
					model.w4e=DateTime.Parse(ds.Tables[0].Rows[0]["w4e"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w5s"].ToString()!="")
				{
					model.w5s=DateTime.Parse(ds.Tables[0].Rows[0]["w5s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w5e"].ToString()!="")
				{
					model.w5e=DateTime.Parse(ds.Tables[0].Rows[0]["w5e"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w6s"].ToString()!="")
				{
					model.w6s=DateTime.Parse(ds.Tables[0].Rows[0]["w6s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w6e"].ToString()!="")
				{
					model.w6e=DateTime.Parse(ds.Tables[0].Rows[0]["w6e"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w7s"].ToString()!="")
				{
					model.w7s=DateTime.Parse(ds.Tables[0].Rows[0]["w7s"].ToString());
				}
				if(ds.Tables[0].Rows[0]["w7e"].ToString()!="")
				{
					model.w7e=DateTime.Parse(ds.Tables[0].Rows[0]["w7e"].ToString());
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
			strSql.Append("select  * ");
			strSql.Append(" FROM door_period ");
			// strWhere is raw condition text put after "where". Blank text returns all rows, a
			// null strWhere throws at Trim, and results are always ordered by id.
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
