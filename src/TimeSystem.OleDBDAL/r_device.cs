/*
 * Reads and writes r_device rows through OleDBHelper: an existence check, insert, update, delete,
 * single-row load and a filtered listing ordered by id. Exists, Update, Delete and GetModel write
 * the integer id straight into the SQL text. The string and date fields are bound as
 * OleDbParameter values, and Add and Update replace null strings with empty ones. Add also writes
 * trace output to the console through System.Diagnostics.Debug.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
namespace TimeSystem.OleDBDAL
{
	/// <summary>
	/// 数据访问类:r_device
	/// </summary>
	public class r_device:TimeSystem.IDAL.Ir_device
	{
		public r_device()
		{}
		#region  BasicMethod
        public int GetMaxId()
        {
            return DBUtility.OleDBHelper.GetMaxID("id", "r_device");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from r_device");
            // The id is an int, so the appended text is only its digits; for example, id 7 gives
            // "where id=7".
            strSql.Append(" where id=" + id);
			object obj = DBUtility.OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero; otherwise the count text is parsed. A result
			// of 1 gives true and 0 gives false.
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
		public int Add(TimeSystem.Model.r_device model)
		{
            // These Debug calls take effect only in builds where the DEBUG symbol is defined. The
            // listener is registered once, by name.
            if (System.Diagnostics.Debug.Listeners["r_device"] == null)
                System.Diagnostics.Debug.Listeners.Add(
    new System.Diagnostics.TextWriterTraceListener(Console.Out, "r_device"));
            // AutoFlush sends each Debug write to the console immediately instead of buffering it.
            System.Diagnostics.Debug.AutoFlush = true;
            System.Diagnostics.Debug.Indent();
            System.Diagnostics.Debug.WriteLine("Exiting Maineeeeeeee");
            // The INSERT does not write the id column; the id it was given is read back after it.
            model.id = GetMaxId();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into r_device(");
            strSql.Append("Num,CI,SI,HI,CodeStr,Rdate");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@Num,@CI,@SI,@HI,@CodeStr,@Rdate");
            strSql.Append(")");
            // The ?? operator binds an empty string in place of a null field, so the string
            // columns receive text rather than null.
            OleDbParameter[] parameters = {
                    new OleDbParameter("@Num", model.Num ?? ""),
                    new OleDbParameter("@CI", model.CI ?? ""),
                    new OleDbParameter("@SI", model.SI ?? ""),
                    new OleDbParameter("@HI", model.HI ?? ""),
                    new OleDbParameter("@CodeStr", model.CodeStr ?? ""),
                    new OleDbParameter("@Rdate", OleDbType.Date)};
            // Rdate gets an explicit Date type and its value is assigned afterwards. The six
            // parameters stay in placeholder order because OleDb matches them by position.
            parameters[5].Value = model.Rdate;
            System.Diagnostics.Debug.WriteLine(strSql.ToString());
            model.id = DBUtility.OleDBHelper.ExecuteInsert(strSql.ToString(), parameters);
            // This balances the Indent call above. If ExecuteInsert throws, the unindent is skipped.
            System.Diagnostics.Debug.Unindent();
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.r_device model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update r_device set ");
			strSql.Append("Num=@Num,");
			strSql.Append("CI=@CI,");
			strSql.Append("SI=@SI,");
			strSql.Append("HI=@HI,");
			strSql.Append("CodeStr=@CodeStr,");
			strSql.Append("Rdate=@Rdate");
			// The id is part of the SQL text, so only the six SET placeholders take parameters.
			strSql.Append(" where id=" + model.id);
			OleDbParameter[] parameters = {
					new OleDbParameter("@Num", model.Num ?? ""),
					new OleDbParameter("@CI", model.CI ?? ""),
					new OleDbParameter("@SI", model.SI ?? ""),
					new OleDbParameter("@HI", model.HI ?? ""),
					new OleDbParameter("@CodeStr", model.CodeStr ?? ""),
					new OleDbParameter("@Rdate", OleDbType.Date)};
			parameters[5].Value = model.Rdate;
			DBUtility.OleDBHelper.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from r_device ");
            strSql.Append(" where id=" + id);
			// This overload takes no parameters, because the id is already written into the
			// statement.
			DBUtility.OleDBHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.r_device GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from r_device ");
            strSql.Append(" where id=" + id);
			TimeSystem.Model.r_device model=new TimeSystem.Model.r_device();
			DataSet ds=DBUtility.OleDBHelper.Query(strSql.ToString());
            model.id = id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString turns DBNull into an empty string, so null text columns load as ""
				// rather than null.
				model.Num=ds.Tables[0].Rows[0]["Num"].ToString();
				model.CI=ds.Tables[0].Rows[0]["CI"].ToString();
				model.SI=ds.Tables[0].Rows[0]["SI"].ToString();
				model.HI=ds.Tables[0].Rows[0]["HI"].ToString();
				model.CodeStr=ds.Tables[0].Rows[0]["CodeStr"].ToString();
				// The date is read back by formatting the field as text and parsing it with
				// DateTime.Parse, so both steps use the current culture. A null date leaves Rdate
				// at the model's default.
				if(ds.Tables[0].Rows[0]["Rdate"].ToString()!="")
				{
					model.Rdate=DateTime.Parse(ds.Tables[0].Rows[0]["Rdate"].ToString());
				}
				return model;
			}
			else
			{
				// No matching row gives null, so callers must check the result before using it.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from r_device ");
			// strWhere goes into the SQL unchanged. A blank value returns all rows, and a null
			// value throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return DBUtility.OleDBHelper.Query(strSql.ToString());
		}
		

		#endregion  BasicMethod
	}
}
