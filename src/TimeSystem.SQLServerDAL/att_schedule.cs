/*
 * Writes and reads att_schedule rows that pair a year, month and day with a ScheduleID and a
 * YearID. Add inserts one row with inline values and returns 1 rather than a new id. Rows can be
 * deleted by id or by a caller-written condition, and the condition overload does nothing when the
 * condition is blank. One GetList overload filters and sorts by id, and the other runs a whole SQL
 * statement supplied by the caller.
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
	/// 数据访问类:att_schedule
	/// </summary>
	public class att_schedule:Iatt_schedule
	{
		public att_schedule()
		{}
        #region  BasicMethod
        public int GetMaxId()
        {
            // Asks the helper for the maximum value of the id column in att_schedule.
            return SqlServerHelper.GetMaxID("id", "att_schedule");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns how many rows have this id.
			strSql.Append("select count(1) from att_schedule where id=" + id);
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as 0, which gives false.
			if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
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
		public int Add(TimeSystem.Model.att_schedule model)
		{
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_schedule(");
			// The square brackets delimit year, month and day as column identifiers.
			strSql.Append(" [year],[month],[day],SCHEDULEID,yearid");
			strSql.Append(")");
			strSql.Append(" values (");
			// Year, Month and Day are quoted, while ScheduleID and YearID are written as bare
			// numbers.
			strSql.Append("'"+ model.Year +"',");
			strSql.Append("'"+ model.Month +"',");
			strSql.Append("'"+ model.Day +"',");
			strSql.Append(""+model.ScheduleID+",");
			strSql.Append(""+model.YearID+"");
			strSql.Append(")");         
             SqlServerHelper.ExecuteSql(strSql.ToString());
             // Always returns 1; the inserted row's id is not read back.
             return 1;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_schedule model)
		{
			
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from att_schedule ");
            // Deletes only the row with this id.
            strSql.Append(" where id=" + id + "");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }
		/// <summary>
		/// 按条件删除数据
		/// </summary>
		public void Delete(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from att_schedule ");
			// strWhere must be non-null. A blank condition returns without running anything, so
			// this overload never issues a delete with no where clause.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			else
			{
				return;
			}
            SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_schedule GetModel(int id)
		{
			return null;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_schedule ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Results are always ordered by id; blank strWhere returns every row.
			strSql.Append(" order by id ");
			return SqlServerHelper.Query(strSql.ToString());
		}
        /// <summary>
        /// 执行查询语句
        /// </summary>
        public DataSet GetList(string strWhere, int contion)
        {
            // The string is run as an entire SQL statement, not a where condition.
            return SqlServerHelper.Query(strWhere.ToString());
        }
		#endregion  BasicMethod
	}
}
