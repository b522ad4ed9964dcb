/*
 * Reads and writes rows of the hum_department table in SQL Server and maps them to and from
 * TimeSystem.Model.hum_department objects for callers that use the Ihum_department interface. Each
 * method builds its SQL text in a StringBuilder, binds values through SqlParameter arrays where it
 * takes a key or model, and passes the work to SqlServerHelper. deptno serves as the row key
 * throughout: Exists, Delete and GetModel look rows up by it, and Update and Add carry it from the
 * model. The class holds no state of its own, so its methods can be called in any order.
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
	/// 数据访问类:hum_department
	/// </summary>
	public class hum_department:Ihum_department
	{
		public hum_department()
		{}
		#region  BasicMethod



		/// <summary>
		/// Returns 0 on every call without running a query.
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
			// Counts rows matching the given deptno, and SqlServerHelper.Exists turns that count
			// query into the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hum_department");
			strSql.Append(" where deptno= @deptno");
			SqlParameter[] parameters = {
					new SqlParameter("@deptno", SqlDbType.VarChar)			};
			parameters[0].Value = deptno;

			return SqlServerHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(TimeSystem.Model.hum_department model)
		{
			// Inserts all twelve columns from the model in a single statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hum_department(");
			strSql.Append("deptno,deptname,parentno,sortno,amount,amount_plan,administrator,deptduty,remark,scheduleid,weekrest,schflag)");
			strSql.Append(" values (");
			strSql.Append("@deptno,@deptname,@parentno,@sortno,@amount,@amount_plan,@administrator,@deptduty,@remark,@scheduleid,@weekrest,@schflag)");
			// The order of this array fixes the index of each value below, so a new column must be
			// added to the column list, the values list, this array and the assignments in the
			// same position.
			SqlParameter[] parameters = {
					new SqlParameter("@deptno", SqlDbType.VarChar,32),
					new SqlParameter("@deptname", SqlDbType.VarChar,64),
					new SqlParameter("@parentno", SqlDbType.VarChar,32),
					new SqlParameter("@sortno", SqlDbType.Int,4),
					new SqlParameter("@amount", SqlDbType.Decimal,9),
					new SqlParameter("@amount_plan", SqlDbType.Decimal,9),
					new SqlParameter("@administrator", SqlDbType.VarChar,32),
					new SqlParameter("@deptduty", SqlDbType.VarChar,254),
					new SqlParameter("@remark", SqlDbType.VarChar,40),
					new SqlParameter("@scheduleid", SqlDbType.VarChar,32),
					new SqlParameter("@weekrest", SqlDbType.VarChar,32),
					new SqlParameter("@schflag", SqlDbType.VarChar,32)};
			// Index 0 is deptno and index 11 is schflag, matching the declaration order above.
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

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
			// The returned key is the caller's own deptno, not a value read back from the
			// database.
			return model.deptno;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.hum_department model)
		{
			// Rewrites every column except deptno, which only selects the row, so a department's
			// key cannot be changed through this method.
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
			SqlParameter[] parameters = {
					new SqlParameter("@deptno", SqlDbType.VarChar,32),
					new SqlParameter("@deptname", SqlDbType.VarChar,64),
					new SqlParameter("@parentno", SqlDbType.VarChar,32),
					new SqlParameter("@sortno", SqlDbType.Int,4),
					new SqlParameter("@amount", SqlDbType.Decimal,9),
					new SqlParameter("@amount_plan", SqlDbType.Decimal,9),
					new SqlParameter("@administrator", SqlDbType.VarChar,32),
					new SqlParameter("@deptduty", SqlDbType.VarChar,254),
					new SqlParameter("@remark", SqlDbType.VarChar,40),
					new SqlParameter("@scheduleid", SqlDbType.VarChar,32),
					new SqlParameter("@weekrest", SqlDbType.VarChar,32),
					new SqlParameter("@schflag", SqlDbType.VarChar,32)};
			// Uses the same index layout as Add, with deptno kept at index 0 even though it
			// appears only in the where clause.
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

			// The result of ExecuteSql is not read, so the caller gets no signal whether any row
			// matched.
			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string deptno)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes every row whose deptno equals the argument.
			strSql.Append("delete hum_department ");
			strSql.Append(" where deptno=@deptno");
			SqlParameter[] parameters = {
					new SqlParameter("@deptno", SqlDbType.VarChar)			};
			parameters[0].Value = deptno;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.hum_department GetModel(string deptno)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_department ");
			strSql.Append(" where deptno=@deptno");
			SqlParameter[] parameters = {
					new SqlParameter("@deptno", SqlDbType.VarChar)			};
			parameters[0].Value = deptno;

			// The model is created before the query runs, but it is returned only when a row is
			// found.
			TimeSystem.Model.hum_department model=new TimeSystem.Model.hum_department();
			DataSet ds=SqlServerHelper.Query(strSql.ToString(),parameters);

			// deptno is copied from the argument rather than read from the row.
			model.deptno=deptno;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				model.parentno=ds.Tables[0].Rows[0]["parentno"].ToString();
				// A NULL column converts to an empty string through ToString, so the numeric field
				// keeps its default; for example, a NULL sortno leaves model.sortno unset instead
				// of making int.Parse throw.
				if(ds.Tables[0].Rows[0]["sortno"].ToString()!="")
				{
					model.sortno=int.Parse(ds.Tables[0].Rows[0]["sortno"].ToString());
				}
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
				// Only the first row is read; the filter is on deptno alone.
				return model;
			}
			else
			{
				// A missing department yields null, so callers must check before using the result.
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
			// strWhere must not be null because Trim is called on it; an empty or all-space string
			// selects the whole table.
			if(strWhere.Trim()!="")
			{
				// The condition is added as literal SQL text, so callers supply a full predicate
				// such as deptno like 'A%'.
				strSql.Append(" where "+strWhere);
			}
			// Rows always come back ordered by deptno, whether or not a filter was applied.
			strSql.Append(" order by deptno ");
			return SqlServerHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
