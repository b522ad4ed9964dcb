/*
 * Reads and writes att_leaveType rows for TimeSystem.Model.att_leaveType; each row holds
 * leaveType, leaveName, payType and remark. No OleDb parameters are used: every statement is
 * assembled as SQL text. Strings pass through SqlText, which doubles single quotes, and the
 * integers payType and ID are appended as numbers.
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
	/// 数据访问类:att_leaveType
	/// </summary>
	public class att_leaveType:Iatt_leaveType
	{
		public att_leaveType()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获取最新的自增Id
        /// </summary>
        public int GetMaxId()
        {
            return OleDBHelper.GetMaxID("ID", "att_leaveType"); 
        }
        

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_leaveType");
			strSql.Append(" where ID="+ID);
            // A null or DBNull count is treated as zero. Any count above zero returns true; for
            // example, "1" parses to 1 and gives true.
            object obj = OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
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
		public int  Add(TimeSystem.Model.att_leaveType model)
		{
			// The insert leaves ID out, so the GetMaxId value is replaced by the one ExecuteInsert
			// returns, and that is what the method returns.
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_leaveType(");
			strSql.Append("leaveType,leaveName,payType,remark");
			strSql.Append(")");
			strSql.Append(" values (");
			// Each text value is wrapped in single quotes after SqlText. For example, it's becomes
			// 'it''s' in the statement.
			strSql.Append("'"+SqlText(model.leaveType)+"',");
			strSql.Append("'"+SqlText(model.leaveName)+"',");
			// payType is an int, so it is appended unquoted. The unary plus leaves the number
			// unchanged before it is joined to the comma.
			strSql.Append(+model.payType+",");
			strSql.Append("'"+SqlText(model.remark)+"'");
			strSql.Append(")");
            model.id = OleDBHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_leaveType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_leaveType set ");
			strSql.Append("leaveType='"+SqlText(model.leaveType)+"',");
			strSql.Append("leaveName='"+SqlText(model.leaveName)+"',");
			strSql.Append("payType="+model.payType+",");
			strSql.Append("remark='"+SqlText(model.remark)+"'");
			// The row is chosen by model.id, so the model must carry the ID it was read with.
			strSql.Append(" where ID="+model.id);
            OleDBHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from att_leaveType ");
			strSql.Append(" where ID="+ID+"" );
            OleDBHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_leaveType GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_leaveType ");
			strSql.Append(" where ID="+ID+"" );
			TimeSystem.Model.att_leaveType model=new TimeSystem.Model.att_leaveType();
            DataSet ds = OleDBHelper.Query(strSql.ToString());
			model.id=ID;
			// No row returns null; otherwise only the first row fills the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.leaveType=ds.Tables[0].Rows[0]["leaveType"].ToString();
				model.leaveName=ds.Tables[0].Rows[0]["leaveName"].ToString();
				// DBNull gives an empty string, so a null payType keeps the model's default
				// instead of reaching int.Parse.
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
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by ID ");
            return OleDBHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// Prepares text for a quoted SQL literal: null becomes an empty string and each single
		/// quote is doubled. For example, it's becomes it''s, which the database reads back as
		/// it's.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		#endregion  BasicMethod
	}
}
