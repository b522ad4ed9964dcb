/*
 * Reads and writes rows of the att_leave table for the Iatt_leave interface, running every query
 * through the static OleDBHelper. Add and Update map each field of a Model.att_leave to positional
 * OLE DB parameters and turn null strings into empty ones. GetModel maps one row back, leaving a
 * field at its default where the column is NULL. Exists, Delete and GetModel join the integer ID
 * into the SQL text, while Update binds it as a parameter. The class holds no state, so its
 * methods can be called in any order.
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
	/// 数据访问类:att_leave
	/// </summary>
	public class att_leave:Iatt_leave
	{
		public att_leave()
		{}
		#region  BasicMethod

        public int GetMaxId()
        {
            // Passes the key column name and the table name to the helper, and returns the
            // helper's value unchanged.
            return OleDBHelper.GetMaxID("ID", "att_leave");
        }
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is an int, so joining it into the text adds only digits. For example, ID=7 gives
			// "select count(1) from att_leave where ID=7".
			strSql.Append("select count(1) from att_leave where ID="+ID+"");
			object obj = OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero, so a missing count reads as "no row" rather
			// than throwing.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			// Any nonzero count returns true, so several rows sharing one ID still give true.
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
		public int Add(TimeSystem.Model.att_leave model)
		{
            // This value is overwritten by the ExecuteInsert result below, because the insert
            // never writes the ID column.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_leave(");
			// The column list, the VALUES list and the parameter array below must stay in the same
			// order, because OLE DB binds parameters by position, not by name.
			strSql.Append("documentno,empno,empname,deptno,deptname,leavedate,starttime,endtime,leavetype,leavetime,remark,operatorid,operatorName,updatetime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@documentno,");
			strSql.Append("@empno,");
			strSql.Append("@empname,");
			strSql.Append("@deptno,");
			strSql.Append("@deptname,");
			strSql.Append("@leavedate,");
			strSql.Append("@starttime,");
			strSql.Append("@endtime,");
			strSql.Append("@leavetype,");
			strSql.Append("@leavetime,");
			strSql.Append("@remark,");
			strSql.Append("@operatorid,");
			strSql.Append("@operatorName,");
			strSql.Append("@updatetime");
			strSql.Append(")");
			OleDbParameter[] parameters = {
					new OleDbParameter("@documentno", OleDbType.VarChar),
					new OleDbParameter("@empno", OleDbType.VarChar),
					new OleDbParameter("@empname", OleDbType.VarChar),
					new OleDbParameter("@deptno", OleDbType.VarChar),
					new OleDbParameter("@deptname", OleDbType.VarChar),
					new OleDbParameter("@leavedate", OleDbType.Date),
					new OleDbParameter("@starttime", OleDbType.Date),
					new OleDbParameter("@endtime", OleDbType.Date),
					new OleDbParameter("@leavetype", OleDbType.Integer,4),
					new OleDbParameter("@leavetime", OleDbType.Decimal),
					new OleDbParameter("@remark", OleDbType.VarChar),
					new OleDbParameter("@operatorid", OleDbType.Integer,4),
					new OleDbParameter("@operatorName", OleDbType.VarChar),
					new OleDbParameter("@updatetime", OleDbType.Date)};
			// Null strings are sent as "" so every parameter has a value, and GetModel reads them
			// back as "" either way.
			parameters[0].Value = model.documentno ?? "";
			parameters[1].Value = model.empno ?? "";
			parameters[2].Value = model.empname ?? "";
			parameters[3].Value = model.deptno ?? "";
			parameters[4].Value = model.deptname ?? "";
			// The DateTime fields are value types and are never null, so an unset one carries
			// DateTime.MinValue.
			parameters[5].Value = model.leavedate;
			parameters[6].Value = model.starttime;
			parameters[7].Value = model.endtime;
			parameters[8].Value = model.leavetype;
			parameters[9].Value = model.leavetime;
			parameters[10].Value = model.remark ?? "";
			parameters[11].Value = model.operatorid;
			parameters[12].Value = model.operatorName ?? "";
			parameters[13].Value = model.updatetime;
			// The value ExecuteInsert returns is stored in model.id and also returned, so the
			// caller's object is changed too.
			model.id = OleDBHelper.ExecuteInsert(strSql.ToString(),parameters);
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
			strSql.Append("leavedate=@leavedate,");
			strSql.Append("starttime=@starttime,");
			strSql.Append("endtime=@endtime,");
			strSql.Append("leavetype=@leavetype,");
			strSql.Append("leavetime=@leavetime,");
			strSql.Append("remark=@remark,");
			strSql.Append("operatorid=@operatorid,");
			strSql.Append("operatorName=@operatorName,");
			strSql.Append("updatetime=@updatetime");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@documentno", OleDbType.VarChar),
					new OleDbParameter("@empno", OleDbType.VarChar),
					new OleDbParameter("@empname", OleDbType.VarChar),
					new OleDbParameter("@deptno", OleDbType.VarChar),
					new OleDbParameter("@deptname", OleDbType.VarChar),
					new OleDbParameter("@leavedate", OleDbType.Date),
					new OleDbParameter("@starttime", OleDbType.Date),
					new OleDbParameter("@endtime", OleDbType.Date),
					new OleDbParameter("@leavetype", OleDbType.Integer,4),
					new OleDbParameter("@leavetime", OleDbType.Decimal),
					new OleDbParameter("@remark", OleDbType.VarChar),
					new OleDbParameter("@operatorid", OleDbType.Integer,4),
					new OleDbParameter("@operatorName", OleDbType.VarChar),
					new OleDbParameter("@updatetime", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.documentno ?? "";
			parameters[1].Value = model.empno ?? "";
			parameters[2].Value = model.empname ?? "";
			parameters[3].Value = model.deptno ?? "";
			parameters[4].Value = model.deptname ?? "";
			parameters[5].Value = model.leavedate;
			parameters[6].Value = model.starttime;
			parameters[7].Value = model.endtime;
			parameters[8].Value = model.leavetype;
			parameters[9].Value = model.leavetime;
			parameters[10].Value = model.remark ?? "";
			parameters[11].Value = model.operatorid;
			parameters[12].Value = model.operatorName ?? "";
			parameters[13].Value = model.updatetime;
			// @ID comes last because WHERE follows all fourteen SET values in the SQL. Under
			// positional binding, moving it would bind the wrong value.
			parameters[14].Value = model.id;
			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from att_leave ");
			// As in Exists, the int ID is joined into the SQL text rather than bound.
			strSql.Append(" where ID="+ID+"" );
			OleDBHelper.ExecuteSql(strSql.ToString());
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_leave GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_leave ");
			strSql.Append(" where ID="+ID+"" );
			TimeSystem.Model.att_leave model=new TimeSystem.Model.att_leave();
			DataSet ds=OleDBHelper.Query(strSql.ToString());
            // The id is set from the argument before the row check, but the model is discarded
            // when no row matches.
            model.id = ID;
			if(ds.Tables[0].Rows.Count>0)
			{
					// Text columns are copied without a check, so NULL text comes back as "".
					model.documentno=ds.Tables[0].Rows[0]["documentno"].ToString();
					model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
					model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
					model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
					model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				// ToString of a DBNull column gives "", so NULL columns are skipped and keep the
				// model's defaults. For example, a NULL leavetype stays 0 and a NULL endtime stays
				// DateTime.MinValue.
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
				// The method returns null, not an empty model, when no row has the ID.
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
			// strWhere must not be null, because Trim is called on it. An empty or blank filter
			// lists every row.
			if(strWhere.Trim()!="")
			{
				// The filter is appended verbatim after "where" and must be a complete condition.
				// For example, "empno='E01'" gives "select * from att_leave  where empno='E01'
				// order by ID".
				strSql.Append(" where "+strWhere);
			}
            // Rows come back in ascending ID order, with or without a filter.
            strSql.Append(" order by ID ");
			return OleDBHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
