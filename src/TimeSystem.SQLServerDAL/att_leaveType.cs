/*
 * Data access for the att_leaveType table, mapping its leaveType, leaveName, payType and remark
 * columns to and from the model of the same name. Text columns travel as SqlParameter values.
 * Integer values, meaning the id in every where clause and payType, are written directly into the
 * SQL string. Each method builds and runs one statement through SqlServerHelper, and the methods
 * share no state.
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
	/// 数据访问类:att_leaveType
	/// </summary>
	public class att_leaveType:Iatt_leaveType
	{
		public att_leaveType()
		{}
        #region  BasicMethod


        #region 与ID相关

        /// <summary>
        /// 得到最大值
        /// </summary>
        public int GetMaxId()
        {
            return SqlServerHelper.GetMaxID("id", "att_leaveType");
        }

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_leaveType");
			// The int id is formatted straight into the text; for example, id 7 gives "select
			// count(1) from att_leaveType where id=7".
			strSql.Append(" where id="+id);
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull result from GetSingle counts as 0, so Exists returns false instead
			// of letting int.Parse throw. A count of 1 parses to 1 and returns true.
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

        #endregion
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(TimeSystem.Model.att_leaveType model)
		{
            // model.id is set twice, first from GetMaxId and then from the ExecuteInsert result,
            // and only the second value is returned.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_leaveType(");
			strSql.Append(" leaveType,leaveName,payType,remark");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@leaveType,");
			strSql.Append("@leaveName,");
			// payType is an integer written as a literal; for example, payType 2 makes the values
			// list "(@leaveType,@leaveName,2,@remark)".
			strSql.Append(model.payType+",");
			strSql.Append("@remark");
			strSql.Append(")");
			SqlParameter[] parameters = {
					new SqlParameter("@leaveType", SqlDbType.VarChar),
					new SqlParameter("@leaveName", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.VarChar)};
			// The ?? "" fallback turns a null string into empty text. Every named parameter
			// therefore always has a value, and these columns are stored as empty text, never
			// NULL.
			parameters[0].Value = model.leaveType ?? "";
			parameters[1].Value = model.leaveName ?? "";
			parameters[2].Value = model.remark ?? "";
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_leaveType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_leaveType set ");
			strSql.Append("leaveType=@leaveType,");
			strSql.Append("leaveName=@leaveName,");
			// payType is inlined here just as in Add, and the target row is chosen by model.id
			// written into the where clause. Every column is rewritten from the model, and an id
			// with no row updates nothing.
			strSql.Append("payType="+model.payType+",");
			strSql.Append("remark=@remark");
			strSql.Append(" where id="+model.id+"");
			SqlParameter[] parameters = {
					new SqlParameter("@leaveType", SqlDbType.VarChar),
					new SqlParameter("@leaveName", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.VarChar)};
			parameters[0].Value = model.leaveType ?? "";
			parameters[1].Value = model.leaveName ?? "";
			parameters[2].Value = model.remark ?? "";
			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_leaveType ");
			strSql.Append(" where id="+id+"" );
			// With the id already in the text, the ExecuteSql overload that takes no parameters is
			// used.
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_leaveType GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_leaveType ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.att_leaveType model=new TimeSystem.Model.att_leaveType();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			model.id=id;
			// Callers must check for null: a missing row yields null even though a model object
			// was already built.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.leaveType=ds.Tables[0].Rows[0]["leaveType"].ToString();
				model.leaveName=ds.Tables[0].Rows[0]["leaveName"].ToString();
				// Empty text here means the column was NULL, so payType keeps the model's default
				// rather than reaching int.Parse.
				if(ds.Tables[0].Rows[0]["payType"].ToString()!="")
				{
					model.payType=int.Parse(ds.Tables[0].Rows[0]["payType"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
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
			strSql.Append("select * from att_leaveType ");
			// A blank filter lists all leave types. Otherwise the text placed after "where" must
			// be valid T-SQL over this table's columns.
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
