/*
 * Reads and writes group_period rows, each pairing a groupID with a periodID, by building SQL text
 * and running it through SqlServerHelper. Both values are integers written as bare numbers.
 * GetModel rebuilds one row by id, and GetList filters with caller-supplied condition text. No
 * fields or shared state are kept, so calls are independent of one another.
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
	/// 数据访问类:group_period
	/// </summary>
	public class group_period:Igroup_period
	{
		public group_period()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获取当前最大编号
		/// </summary>
		public int GetMaxId()
		{
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "group_period"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from group_period");
			// id is an int, so the SQL text gets only its digits.
			strSql.Append(" where id="+id+" ");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar means count zero. Otherwise the count text is parsed, and a
			// non-zero count returns true.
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
		public int Add(TimeSystem.Model.group_period model)
		{
			// The value kept in model.id and returned is the one ExecuteInsert produces below.
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into group_period(");
			strSql.Append(" groupID,periodID");
			strSql.Append(")");
			strSql.Append(" values (");
			// groupID and periodID follow the column-list order and are written without quotes.
			strSql.Append(""+model.groupID+",");
			strSql.Append(""+model.periodID+"");
			strSql.Append(")");
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.group_period model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update group_period set ");
			strSql.Append("groupID="+model.groupID+",");
			// Both columns are replaced from the model. A missing id makes the update change no
			// rows, with no error raised here.
			strSql.Append("periodID="+model.periodID+"");
			strSql.Append(" where id="+ model.id +" ");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete group_period ");
			strSql.Append(" where id="+id+" ");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.group_period GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  * from group_period ");
			strSql.Append(" where id="+id+" ");
			TimeSystem.Model.group_period model=new TimeSystem.Model.group_period();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
            // The id is assigned first, but with no matching row the method returns null and this
            // model is dropped.
            model.id = id;

            if (ds.Tables[0].Rows.Count > 0)
			{
				// A DBNull column turns into "" and is skipped, so that field keeps its default. A
				// non-numeric value would make int.Parse throw.
				if(ds.Tables[0].Rows[0]["groupID"].ToString()!="")
				{
					model.groupID=int.Parse(ds.Tables[0].Rows[0]["groupID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["periodID"].ToString()!="")
				{
					model.periodID=int.Parse(ds.Tables[0].Rows[0]["periodID"].ToString());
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
			strSql.Append(" FROM group_period ");
			// Raw condition text follows "where". An empty or blank strWhere returns every row,
			// and a null one throws at Trim.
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
