/*
 * Reads and writes hum_employee rows, covering employee number, name, sex, department, a photo and
 * ten extra columns l1 through l10. Unlike plain text building, every statement here sends its
 * values as SqlParameter objects through SqlServerHelper, so values are never spliced into the SQL
 * text. The only exceptions are the GetList overloads, which take caller text. Each parameter
 * array's order must line up with the indexed Value assignments that follow it. GetModel maps the
 * first matching row back into a model and returns null when there is none.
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
	/// 数据访问类:hum_employee
	/// </summary>
	public class hum_employee:Ihum_employee
	{
		public hum_employee()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return SqlServerHelper.GetMaxID("id", "hum_employee"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hum_employee");
			// The id is passed as the @id parameter rather than written into the text.
			strSql.Append(" where id= @id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// The existence decision is left entirely to SqlServerHelper.Exists with this count
			// query.
			return SqlServerHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.hum_employee model)
		{
			// model.id is later replaced by what ExecuteInsert returns.
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hum_employee(");
			// There are 16 columns, and they must match the 16 placeholders and the 16 parameters
			// below, position for position.
			strSql.Append("EmpNo,EmpName,EmpSex,DeptNo,DeptName,EmpPhoto,l1,l2,l3,l4,l5,l6,l7,l8,l9,l10)");
			strSql.Append(" values (");
			strSql.Append("@EmpNo,@EmpName,@EmpSex,@DeptNo,@DeptName,@EmpPhoto,@l1,@l2,@l3,@l4,@l5,@l6,@l7,@l8,@l9,@l10)");
			// EmpPhoto is VarBinary with no size given. l1 to l6 are VarChar of length 50, and l7
			// to l10 are DateTime.
			SqlParameter[] parameters = {
					new SqlParameter("@EmpNo", SqlDbType.VarChar,50),
					new SqlParameter("@EmpName", SqlDbType.VarChar,50),
					new SqlParameter("@EmpSex", SqlDbType.VarChar,50),
					new SqlParameter("@DeptNo", SqlDbType.VarChar,50),
					new SqlParameter("@DeptName", SqlDbType.VarChar,50),
					new SqlParameter("@EmpPhoto", SqlDbType.VarBinary),
					new SqlParameter("@l1", SqlDbType.VarChar,50),
					new SqlParameter("@l2", SqlDbType.VarChar,50),
					new SqlParameter("@l3", SqlDbType.VarChar,50),
					new SqlParameter("@l4", SqlDbType.VarChar,50),
					new SqlParameter("@l5", SqlDbType.VarChar,50),
					new SqlParameter("@l6", SqlDbType.VarChar,50),
					new SqlParameter("@l7", SqlDbType.DateTime),
					new SqlParameter("@l8", SqlDbType.DateTime),
					new SqlParameter("@l9", SqlDbType.DateTime),
					new SqlParameter("@l10", SqlDbType.DateTime)};
			// Values are filled in by array index, so inserting or reordering a parameter above
			// means renumbering every line here. Each model value is assigned unchanged, with no
			// conversion.
			parameters[0].Value = model.EmpNo;
			parameters[1].Value = model.EmpName;
			parameters[2].Value = model.EmpSex;
			parameters[3].Value = model.DeptNo;
			parameters[4].Value = model.DeptName;
			parameters[5].Value = model.EmpPhoto;
			parameters[6].Value = model.l1;
			parameters[7].Value = model.l2;
			parameters[8].Value = model.l3;
			parameters[9].Value = model.l4;
			parameters[10].Value = model.l5;
			parameters[11].Value = model.l6;
			parameters[12].Value = model.l7;
			parameters[13].Value = model.l8;
			parameters[14].Value = model.l9;
			parameters[15].Value = model.l10;

			// The parameters travel with the statement, and the helper's return value becomes
			// model.id and the result.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.hum_employee model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hum_employee set ");
			strSql.Append("EmpNo=@EmpNo,");
			strSql.Append("EmpName=@EmpName,");
			strSql.Append("EmpSex=@EmpSex,");
			strSql.Append("DeptNo=@DeptNo,");
			strSql.Append("DeptName=@DeptName,");
			strSql.Append("EmpPhoto=@EmpPhoto,");
			strSql.Append("l1=@l1,");
			strSql.Append("l2=@l2,");
			strSql.Append("l3=@l3,");
			strSql.Append("l4=@l4,");
			strSql.Append("l5=@l5,");
			strSql.Append("l6=@l6,");
			strSql.Append("l7=@l7,");
			strSql.Append("l8=@l8,");
			strSql.Append("l9=@l9,");
			strSql.Append("l10=@l10");
			// The row is chosen by @id, which is the last parameter, at index 16.
			strSql.Append(" where id=@id");
			// This array is the 16 insert parameters plus a trailing Int @id.
			SqlParameter[] parameters = {
					new SqlParameter("@EmpNo", SqlDbType.VarChar,50),
					new SqlParameter("@EmpName", SqlDbType.VarChar,50),
					new SqlParameter("@EmpSex", SqlDbType.VarChar,50),
					new SqlParameter("@DeptNo", SqlDbType.VarChar,50),
					new SqlParameter("@DeptName", SqlDbType.VarChar,50),
					new SqlParameter("@EmpPhoto", SqlDbType.VarBinary),
					new SqlParameter("@l1", SqlDbType.VarChar,50),
					new SqlParameter("@l2", SqlDbType.VarChar,50),
					new SqlParameter("@l3", SqlDbType.VarChar,50),
					new SqlParameter("@l4", SqlDbType.VarChar,50),
					new SqlParameter("@l5", SqlDbType.VarChar,50),
					new SqlParameter("@l6", SqlDbType.VarChar,50),
					new SqlParameter("@l7", SqlDbType.DateTime),
					new SqlParameter("@l8", SqlDbType.DateTime),
					new SqlParameter("@l9", SqlDbType.DateTime),
					new SqlParameter("@l10", SqlDbType.DateTime),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = model.EmpNo;
			parameters[1].Value = model.EmpName;
			parameters[2].Value = model.EmpSex;
			parameters[3].Value = model.DeptNo;
			parameters[4].Value = model.DeptName;
			parameters[5].Value = model.EmpPhoto;
			parameters[6].Value = model.l1;
			parameters[7].Value = model.l2;
			parameters[8].Value = model.l3;
			parameters[9].Value = model.l4;
			parameters[10].Value = model.l5;
			parameters[11].Value = model.l6;
			parameters[12].Value = model.l7;
			parameters[13].Value = model.l8;
			parameters[14].Value = model.l9;
			parameters[15].Value = model.l10;
			// model.id fills @id, so the update affects only that row. A missing id changes
			// nothing.
			parameters[16].Value = model.id;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete hum_employee ");
			// Deletion is parameterized the same way as Exists.
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.hum_employee GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_employee ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			TimeSystem.Model.hum_employee model=new TimeSystem.Model.hum_employee();
			DataSet ds=SqlServerHelper.Query(strSql.ToString(),parameters);

			// The id is set before the row check, but a missing row returns null rather than this
			// model.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// Text columns are copied through ToString, so a DBNull value arrives as "" rather
				// than null.
				model.EmpNo=ds.Tables[0].Rows[0]["EmpNo"].ToString();
				model.EmpName=ds.Tables[0].Rows[0]["EmpName"].ToString();
				model.EmpSex=ds.Tables[0].Rows[0]["EmpSex"].ToString();
				model.DeptNo=ds.Tables[0].Rows[0]["DeptNo"].ToString();
				model.DeptName=ds.Tables[0].Rows[0]["DeptName"].ToString();
				// A null photo gives "" and is skipped, leaving EmpPhoto unset. Any other value is
				// cast directly to byte[].
				if(ds.Tables[0].Rows[0]["EmpPhoto"].ToString()!="")
				{
					model.EmpPhoto=(byte[])ds.Tables[0].Rows[0]["EmpPhoto"];
				}
				model.l1=ds.Tables[0].Rows[0]["l1"].ToString();
				model.l2=ds.Tables[0].Rows[0]["l2"].ToString();
				model.l3=ds.Tables[0].Rows[0]["l3"].ToString();
				model.l4=ds.Tables[0].Rows[0]["l4"].ToString();
				model.l5=ds.Tables[0].Rows[0]["l5"].ToString();
				model.l6=ds.Tables[0].Rows[0]["l6"].ToString();
				// Each of the date columns l7 to l10 is parsed only when it is non-empty, so a
				// null column keeps the model's default.
				if(ds.Tables[0].Rows[0]["l7"].ToString()!="")
				{
					model.l7=DateTime.Parse(ds.Tables[0].Rows[0]["l7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["l8"].ToString()!="")
				{
					model.l8=DateTime.Parse(ds.Tables[0].Rows[0]["l8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["l9"].ToString()!="")
				{
					model.l9=DateTime.Parse(ds.Tables[0].Rows[0]["l9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["l10"].ToString()!="")
				{
					model.l10=DateTime.Parse(ds.Tables[0].Rows[0]["l10"].ToString());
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
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select * from hum_employee ");
			// strWhere is appended as raw text after "where". Blank text returns all rows, and
			// null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return SqlServerHelper.Query(strSql.ToString());
		}
        /// <summary>
        /// sql is run as the complete statement, with no table, filter or ordering added. kind has
        /// no effect on the query.
        /// </summary>
        public DataSet GetList(string sql,int kind)
        {
            return SqlServerHelper.Query(sql);
        }
		#endregion  BasicMethod


	}
}
