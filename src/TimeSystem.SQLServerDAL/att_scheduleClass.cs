/*
 * Reads and writes rows of the att_scheduleClass table through SqlServerHelper, building each
 * statement as SQL text and mapping rows to and from TimeSystem.Model.att_scheduleClass. The
 * caller chooses scheduleID, so Exists or GetMaxId can be checked before Add to pick an unused
 * key. Update, Delete and GetModel all find the row by that same key.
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
	/// 数据访问类:att_scheduleClass
	/// </summary>
	public class att_scheduleClass:Iatt_scheduleClass
	{
		public att_scheduleClass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return SqlServerHelper.GetMaxID("scheduleID", "att_scheduleClass"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int scheduleID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_scheduleClass");
			strSql.Append(" where scheduleID="+scheduleID+"");
			// A null or DBNull scalar is read as a count of zero, so it reports that no row
			// exists; a returned 1 parses to 1 and yields true.
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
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
		public int Add(TimeSystem.Model.att_scheduleClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_scheduleClass(");
			strSql.Append("scheduleID, scheduleName,color,scheduleKind");
			strSql.Append(")");
			strSql.Append(" values (");
			// scheduleID comes from the caller and is written quoted, so 5 becomes '5' and SQL
			// Server converts it to the column type; the method returns this same caller-supplied
			// id.
			strSql.Append("'"+model.scheduleID+"',");
			// Single quotes are doubled, so O'Neil is written as 'O''Neil' and stays inside its
			// literal; a null name is stored as an empty string.
			strSql.Append("'"+(model.scheduleName ?? "").Replace("'", "''")+"',");
			strSql.Append(""+model.color+",");
			strSql.Append("'"+(model.scheduleKind ?? "").Replace("'", "''")+"'");
			strSql.Append(")");
			SqlServerHelper.ExecuteSql(strSql.ToString());
			return model.scheduleID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_scheduleClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_scheduleClass set ");
			strSql.Append("scheduleName='"+(model.scheduleName ?? "").Replace("'", "''")+"',");
			strSql.Append("color="+model.color+",");
			strSql.Append("scheduleKind='"+(model.scheduleKind ?? "").Replace("'", "''")+"'");
			strSql.Append(" where scheduleID="+model.scheduleID+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int scheduleID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_scheduleClass ");
			// T-SQL allows DELETE without FROM; an id that matches no row deletes nothing.
			strSql.Append(" where scheduleID="+scheduleID+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_scheduleClass GetModel(int scheduleID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_scheduleClass ");
			strSql.Append(" where scheduleID="+scheduleID+"" );
			TimeSystem.Model.att_scheduleClass model=new TimeSystem.Model.att_scheduleClass();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			// The key is copied before the lookup, but when no row matches the model is discarded
			// and null is returned.
			model.scheduleID=scheduleID;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.scheduleName=ds.Tables[0].Rows[0]["scheduleName"].ToString();
				// A NULL color reads back as an empty string, so this check leaves color at its
				// model default instead of letting int.Parse throw.
				if(ds.Tables[0].Rows[0]["color"].ToString()!="")
				{
					model.color=int.Parse(ds.Tables[0].Rows[0]["color"].ToString());
				}
				model.scheduleKind=ds.Tables[0].Rows[0]["scheduleKind"].ToString();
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
			strSql.Append("select * from att_scheduleClass ");
			// Blank or whitespace-only filters return every row; a null filter throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by scheduleID  " );
			return SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
