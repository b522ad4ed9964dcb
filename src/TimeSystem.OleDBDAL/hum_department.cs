/*
 * Maps hum_department table rows to and from TimeSystem.Model.hum_department objects through
 * OleDBHelper, building SQL for existence checks, inserts, updates, deletes, single-record reads
 * and a filtered listing. Each method builds its own command text and OleDbParameter array and
 * hands both to one helper call, so the methods share no state and can be called in any order. OLE
 * DB matches parameters by position rather than by name, so each array must list its values in the
 * order their placeholders appear in the SQL. Records are keyed by deptno, which the caller always
 * supplies.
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
	/// 数据访问类:hum_department
	/// </summary>
	public class hum_department:Ihum_department
	{
		public hum_department()
		{}
		#region BasicMethod
        /// <summary>
        /// Always returns 0 without querying the table.
        /// </summary>
        public int GetMaxId()
        {
            return 0;
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string deptno)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hum_department");
			strSql.Append(" where deptno= @deptno");
			OleDbParameter[] parameters = {
					new OleDbParameter("@deptno", OleDbType.VarChar)};
			parameters[0].Value = deptno;

			// The answer comes from OleDBHelper.Exists evaluating the count(1) query; with a
			// single placeholder, ordering cannot go wrong here.
			return OleDBHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(TimeSystem.Model.hum_department model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hum_department(");
			strSql.Append("deptno,deptname,parentno,sortno,amount,amount_plan,administrator,deptduty,remark,scheduleid,weekrest,schflag)");
			strSql.Append(" values (");
			strSql.Append("@deptno,@deptname,@parentno,@sortno,@amount,@amount_plan,@administrator,@deptduty,@remark,@scheduleid,@weekrest,@schflag)");
			// The array follows the INSERT column list exactly, which is what positional binding
			// requires; if a column is added or moved in the SQL text, the array must change in
			// the same way.
			OleDbParameter[] parameters = {
					new OleDbParameter("@deptno", OleDbType.VarChar,32),
					new OleDbParameter("@deptname", OleDbType.VarChar,64),
					new OleDbParameter("@parentno", OleDbType.VarChar,32),
					new OleDbParameter("@sortno", OleDbType.Integer,4),
					new OleDbParameter("@amount", OleDbType.Decimal,9),
					new OleDbParameter("@amount_plan", OleDbType.Decimal,9),
					new OleDbParameter("@administrator", OleDbType.VarChar,32),
					new OleDbParameter("@deptduty", OleDbType.VarChar,254),
					new OleDbParameter("@remark", OleDbType.VarChar,40),
					new OleDbParameter("@scheduleid", OleDbType.VarChar,32),
					new OleDbParameter("@weekrest", OleDbType.VarChar,32),
					new OleDbParameter("@schflag", OleDbType.VarChar,32)};
			parameters[0].Value = model.deptno;
			parameters[1].Value = model.deptname;
			parameters[2].Value = model.parentno;
			parameters[3].Value = model.sortno;
			parameters[4].Value = model.amount;
			parameters[5].Value = model.amount_plan;
			parameters[6].Value = model.administrator;
			parameters[7].Value = model.deptduty;
			parameters[8].Value = model.remark;
			parameters[9].Value = model.scheduleid;
			parameters[10].Value = model.weekrest;
			parameters[11].Value = model.schflag;

			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
            // The key is not generated by the database, so the method just echoes back the
            // caller's model.deptno after the insert has run.
            return model.deptno;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.hum_department model)
		{
			// Every column except deptno is overwritten from the model, so fields left unset on
			// the model are written as they are rather than kept from the stored row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hum_department set ");
			strSql.Append("deptname=@deptname,");
			strSql.Append("parentno=@parentno,");
			strSql.Append("sortno=@sortno,");
			strSql.Append("amount=@amount,");
			strSql.Append("amount_plan=@amount_plan,");
			strSql.Append("administrator=@administrator,");
			strSql.Append("deptduty=@deptduty,");
			strSql.Append("remark=@remark,");
			strSql.Append("scheduleid=@scheduleid,");
			strSql.Append("weekrest=@weekrest,");
			strSql.Append("schflag=@schflag");
			strSql.Append(" where deptno=@deptno");
			OleDbParameter[] parameters = {
					new OleDbParameter("@deptno", OleDbType.VarChar,32),
					new OleDbParameter("@deptname", OleDbType.VarChar,64),
					new OleDbParameter("@parentno", OleDbType.VarChar,32),
					new OleDbParameter("@sortno", OleDbType.Integer,4),
					new OleDbParameter("@amount", OleDbType.Decimal,9),
					new OleDbParameter("@amount_plan", OleDbType.Decimal,9),
					new OleDbParameter("@administrator", OleDbType.VarChar,32),
					new OleDbParameter("@deptduty", OleDbType.VarChar,254),
					new OleDbParameter("@remark", OleDbType.VarChar,40),
					new OleDbParameter("@scheduleid", OleDbType.VarChar,32),
					new OleDbParameter("@weekrest", OleDbType.VarChar,32),
					new OleDbParameter("@schflag", OleDbType.VarChar,32)};
			parameters[0].Value = model.deptno;
			parameters[1].Value = model.deptname;
			parameters[2].Value = model.parentno;
			parameters[3].Value = model.sortno;
			parameters[4].Value = model.amount;
			parameters[5].Value = model.amount_plan;
			parameters[6].Value = model.administrator;
			parameters[7].Value = model.deptduty;
			parameters[8].Value = model.remark;
			parameters[9].Value = model.scheduleid;
			parameters[10].Value = model.weekrest;
			parameters[11].Value = model.schflag;

			// OLE DB binds parameters by position: deptno belongs after the SET list
			OleDbParameter[] ordered = new OleDbParameter[parameters.Length];
			// Traced through: indices 1 to 11 (deptname to schflag) move to slots 0 to 10, then
			// deptno from index 0 goes to slot 11, matching the eleven SET placeholders followed
			// by the WHERE placeholder; the same parameter objects are reused, not cloned.
			Array.Copy(parameters, 1, ordered, 0, parameters.Length - 1);
			ordered[parameters.Length - 1] = parameters[0];
			OleDBHelper.ExecuteSql(strSql.ToString(),ordered);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string deptno)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hum_department ");
			strSql.Append(" where deptno=@deptno");
			OleDbParameter[] parameters = {
					new OleDbParameter("@deptno", OleDbType.VarChar,50)			};
			parameters[0].Value = deptno;

			// The helper's result is discarded, so the caller cannot tell from this method whether
			// any row was actually removed.
			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.hum_department GetModel(string deptno)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_department ");
			strSql.Append(" where deptno=@deptno");
			OleDbParameter[] parameters = {
					new OleDbParameter("@deptno", OleDbType.VarChar,50)			};
			parameters[0].Value = deptno;

			TimeSystem.Model.hum_department model=new TimeSystem.Model.hum_department();
			DataSet ds=OleDBHelper.Query(strSql.ToString(),parameters);
			// deptno is filled from the argument before the row check, but that model is dropped
			// and null returned when no row matches.
			model.deptno=deptno;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				model.parentno=ds.Tables[0].Rows[0]["parentno"].ToString();
				// A database NULL becomes an empty string through ToString, so NULL numeric
				// columns are skipped and keep the model's default; any other non-numeric text
				// would make Parse throw.
				if(ds.Tables[0].Rows[0]["sortno"].ToString()!="")
				{
					model.sortno=int.Parse(ds.Tables[0].Rows[0]["sortno"].ToString());
				}
				// decimal.Parse uses the current culture, so the decimal separator in the string
				// form must match it.
				if(ds.Tables[0].Rows[0]["amount"].ToString()!="")
				{
					model.amount=decimal.Parse(ds.Tables[0].Rows[0]["amount"].ToString());
				}
				if(ds.Tables[0].Rows[0]["amount_plan"].ToString()!="")
				{
					model.amount_plan=decimal.Parse(ds.Tables[0].Rows[0]["amount_plan"].ToString());
				}
				model.administrator=ds.Tables[0].Rows[0]["administrator"].ToString();
				model.deptduty=ds.Tables[0].Rows[0]["deptduty"].ToString();
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				model.scheduleid=ds.Tables[0].Rows[0]["scheduleid"].ToString();
				model.weekrest=ds.Tables[0].Rows[0]["weekrest"].ToString();
				model.schflag=ds.Tables[0].Rows[0]["schflag"].ToString();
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
			strSql.Append("select * from hum_department ");
			// strWhere must not be null because Trim is called on it; blank or whitespace-only
			// text returns every row, otherwise the text is appended unchanged as the WHERE
			// clause.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // Rows always come back sorted by deptno, and no parameters are passed, so any filter
            // must carry its values inside the strWhere text itself.
            strSql.Append(" order by deptno ");
			return OleDBHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
