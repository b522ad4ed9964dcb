/*
 * Reads and writes rows of the att_leave table on SQL Server through SqlServerHelper, building one
 * SQL statement per call and keeping no state between calls. Add and Update bind the seven text
 * columns as VarChar parameters but write the dates, times and numeric columns straight into the
 * SQL text. Exists, Delete and GetModel put the integer id into the text. GetModel maps one row
 * back to a model and leaves defaults for NULL columns, and GetList returns a DataSet filtered by
 * SQL the caller supplies.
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
	/// 数据访问类:att_leave
	/// </summary>
	public class att_leave:Iatt_leave
	{
		public att_leave()
		{}
        #region  BasicMethod

        /// <summary>
        /// 获取ID值
        /// </summary>
        public int GetMaxId()
        {
            return SqlServerHelper.GetMaxID("id", "att_leave");
        }

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_leave");
			// The int id is concatenated as its digits, so id 7 gives "select count(1) from
			// att_leave where id=7".
			strSql.Append(" where id="+id);
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero. Otherwise the count's text is parsed, and
			// any value above zero, duplicates included, returns true.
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
		public int  Add(TimeSystem.Model.att_leave model)
		{
            // The value from GetMaxId is kept only until ExecuteInsert returns, because its return
            // value replaces it. The column list leaves id out, so the insert never writes the id
            // column itself.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_leave(");
			strSql.Append(" documentno,empno,empname,deptno,deptname,leavedate,starttime,endtime,leavetype,leavetime,remark,operatorid,operatorName,updatetime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@documentno,");
			strSql.Append("@empno,");
			strSql.Append("@empname,");
			strSql.Append("@deptno,");
			strSql.Append("@deptname,");
			// leavedate, starttime, endtime and updatetime go in quoted, as their current-culture
			// string form, so SQL Server must accept that date format. leavetype, leavetime and
			// operatorid go in unquoted, as their ToString text; for example, a leavetime of 1.5
			// appears as 1.5.
			strSql.Append("'"+model.leavedate+"',");
			strSql.Append("'"+model.starttime+"',");
			strSql.Append("'"+model.endtime+"',");
			strSql.Append(model.leavetype+",");
			strSql.Append(model.leavetime+",");
			strSql.Append("@remark,");
			strSql.Append(model.operatorid+",");
			strSql.Append("@operatorName,");
			strSql.Append("'"+model.updatetime+"'");
			strSql.Append(")");
			// Only the seven text columns are parameters. Each null string is sent as "", so these
			// columns are stored as empty strings rather than NULL.
			SqlParameter[] parameters = {
					new SqlParameter("@documentno", SqlDbType.VarChar),
					new SqlParameter("@empno", SqlDbType.VarChar),
					new SqlParameter("@empname", SqlDbType.VarChar),
					new SqlParameter("@deptno", SqlDbType.VarChar),
					new SqlParameter("@deptname", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.VarChar),
					new SqlParameter("@operatorName", SqlDbType.VarChar)};
			parameters[0].Value = model.documentno ?? "";
			parameters[1].Value = model.empno ?? "";
			parameters[2].Value = model.empname ?? "";
			parameters[3].Value = model.deptno ?? "";
			parameters[4].Value = model.deptname ?? "";
			parameters[5].Value = model.remark ?? "";
			parameters[6].Value = model.operatorName ?? "";
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_leave model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_leave set ");
			strSql.Append("documentno=@documentno,");
			strSql.Append("empno=@empno,");
			strSql.Append("empname=@empname,");
			strSql.Append("deptno=@deptno,");
			strSql.Append("deptname=@deptname,");
			// Update uses the same split as Add: dates and numbers go into the text and text
			// fields go in as parameters. The row is picked by the id in the text, and an id that
			// matches no row updates nothing.
			strSql.Append("leavedate='"+model.leavedate+"',");
			strSql.Append("starttime='"+model.starttime+"',");
			strSql.Append("endtime='"+model.endtime+"',");
			strSql.Append("leavetype="+model.leavetype+",");
			strSql.Append("leavetime="+model.leavetime+",");
			strSql.Append("remark=@remark,");
			strSql.Append("operatorid="+model.operatorid+",");
			strSql.Append("operatorName=@operatorName,");
			strSql.Append("updatetime='"+model.updatetime+"'");
			strSql.Append(" where id="+model.id+"");
			SqlParameter[] parameters = {
					new SqlParameter("@documentno", SqlDbType.VarChar),
					new SqlParameter("@empno", SqlDbType.VarChar),
					new SqlParameter("@empname", SqlDbType.VarChar),
					new SqlParameter("@deptno", SqlDbType.VarChar),
					new SqlParameter("@deptname", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.VarChar),
					new SqlParameter("@operatorName", SqlDbType.VarChar)};
			parameters[0].Value = model.documentno ?? "";
			parameters[1].Value = model.empno ?? "";
			parameters[2].Value = model.empname ?? "";
			parameters[3].Value = model.deptno ?? "";
			parameters[4].Value = model.deptname ?? "";
			parameters[5].Value = model.remark ?? "";
			parameters[6].Value = model.operatorName ?? "";
			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL lets FROM be left out, so this deletes the rows whose id matches.
			strSql.Append("delete att_leave ");
			strSql.Append(" where id="+id+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_leave GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_leave ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.att_leave model=new TimeSystem.Model.att_leave();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			// The id is set before the lookup, but the model is returned only when a row exists.
			// Otherwise the result is null.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.documentno=ds.Tables[0].Rows[0]["documentno"].ToString();
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
				model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				// Each column that can be NULL is checked through its text: DBNull turns into "",
				// which leaves the model default in place. Any other value is parsed from its
				// current-culture string.
				if(ds.Tables[0].Rows[0]["leavedate"].ToString()!="")
				{
					model.leavedate=DateTime.Parse(ds.Tables[0].Rows[0]["leavedate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["starttime"].ToString()!="")
				{
					model.starttime=DateTime.Parse(ds.Tables[0].Rows[0]["starttime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["endtime"].ToString()!="")
				{
					model.endtime=DateTime.Parse(ds.Tables[0].Rows[0]["endtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["leavetype"].ToString()!="")
				{
					model.leavetype=int.Parse(ds.Tables[0].Rows[0]["leavetype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["leavetime"].ToString()!="")
				{
					// leavetime is read as decimal, matching the unquoted number that Add and
					// Update write.
					model.leavetime=decimal.Parse(ds.Tables[0].Rows[0]["leavetime"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["operatorid"].ToString()!="")
				{
					model.operatorid=int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
				}
				model.operatorName=ds.Tables[0].Rows[0]["operatorName"].ToString();
				if(ds.Tables[0].Rows[0]["updatetime"].ToString()!="")
				{
					model.updatetime=DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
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
			strSql.Append("select * from att_leave ");
			// strWhere must not be null because Trim is called on it. A blank or whitespace-only
			// filter returns every row. Any other text is appended after "where" as raw SQL, and
			// the result is always ordered by id.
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
