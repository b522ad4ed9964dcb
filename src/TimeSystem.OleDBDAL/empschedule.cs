/*
 * Stores empschedule rows, each linking a userid to a yearscheduleid, for Iempschedule. Methods
 * build SQL text with the two integer values inlined and run it once through OleDBHelper. Add
 * stores the value ExecuteInsert returns in model.id, and Update and Delete then use that value as
 * the row key.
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
	/// 数据访问类:empschedule
	/// </summary>
	public class empschedule:Iempschedule
	{
		public empschedule()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获取最大值
		/// </summary>
		public int  GetMaxId()
		{
            return OleDBHelper.GetMaxID("ID", "empschedule"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from empschedule");
			strSql.Append(" where ID="+ID+" ");
			object obj = OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// Null or DBNull from GetSingle counts as zero, so Exists returns false; a count such
			// as 2 still returns true.
			if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			if(cmdresult==0)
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
		public int  Add(TimeSystem.Model.empschedule model)
		{
			model.id = GetMaxId();
            
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into empschedule(");
			strSql.Append("userid,yearscheduleid");
			strSql.Append(")");
			strSql.Append(" values (");
			// Both values are plain integers written unquoted in column order: userid first, then
			// yearscheduleid.
			strSql.Append(model.userid+",");
			strSql.Append(model.yearscheduleid);
			strSql.Append(")");
			model.id = OleDBHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.empschedule model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update empschedule set ");
            strSql.Append("userid="+model.userid+",");
			strSql.Append("yearscheduleid="+model.yearscheduleid);
			// Replaces both links on the row whose ID equals model.id.
			strSql.Append(" where ID="+model.id+" ");
			OleDBHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from empschedule ");
			strSql.Append(" where ID="+ID+" ");
			OleDBHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.empschedule GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from empschedule ");
			strSql.Append(" where ID="+ID+" ");
			TimeSystem.Model.empschedule model=new TimeSystem.Model.empschedule();
			DataSet ds= OleDBHelper.Query(strSql.ToString());
            // A missing row returns null, even though id was already set on the new model.
            model.id = ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull reads as an empty string and is skipped, so the property stays as
				// constructed.
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=int.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["yearscheduleid"].ToString()!="")
				{
					model.yearscheduleid=int.Parse(ds.Tables[0].Rows[0]["yearscheduleid"].ToString());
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
			strSql.Append(" FROM empschedule ");
            // A blank strWhere lists every row; otherwise the text follows where verbatim, and
            // results are sorted by ID.
            if (strWhere.Trim() != "")
			{
                strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by ID ");
			return OleDBHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
