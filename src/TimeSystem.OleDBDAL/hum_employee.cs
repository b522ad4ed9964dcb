/*
 * Handles hum_employee rows for Ihum_employee, passing values as OleDbParameter objects instead of
 * writing them into the SQL text. Each statement names its placeholders and comes with a matching
 * parameter array, and OleDBHelper runs the pair with Exists, ExecuteInsert, ExecuteSql or Query.
 * Add stores the value ExecuteInsert returns in model.id, and Update, Delete and GetModel use that
 * value as the @ID key. GetList still embeds the caller's condition text, and the two-argument
 * GetList runs a whole statement supplied by the caller.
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
	/// 数据访问类:hum_employee
	/// </summary>
	public class hum_employee:Ihum_employee
	{
		public hum_employee()
		{}
		#region BasicMethod

        public int GetMaxId()
        {
            // Delegates to OleDBHelper.GetMaxID for the ID column of hum_employee.
            return TimeSystem.DBUtility.OleDBHelper.GetMaxID("ID", "hum_employee");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hum_employee");
			strSql.Append(" where ID= @ID");
			// One four-byte integer parameter fills @ID, and OleDBHelper.Exists works out the
			// answer from the count query.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = ID;

			return OleDBHelper.Exists(strSql.ToString(),parameters);
		}


        /// <summary>
        /// Maps null or whitespace-only input to DBNull.Value and returns anything else as given: "
        /// " becomes DBNull.Value, "E01" stays "E01", and the integer 0 stays 0 because its text
        /// "0" is not empty.
        /// </summary>
        public  object EmptyToDBNull(object str)
        {
            if ((str == null) || (str.ToString().Trim().Length == 0))
            { return DBNull.Value; }
            else
            { return str; }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.hum_employee model)
		{
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hum_employee(");
			strSql.Append("EmpNo,EmpName,EmpSex,DeptNo,DeptName,EmpPhoto,l1,l2,l3,l4,l5,l6,l7,l8,l9,l10)");
			strSql.Append(" values (");
			strSql.Append("@EmpNo,@EmpName,@EmpSex,@DeptNo,@DeptName,@EmpPhoto,@l1,@l2,@l3,@l4,@l5,@l6,@l7,@l8,@l9,@l10)");
			// OleDb binds parameters by position, not by name, so this array must list them in
			// exactly the order their placeholders appear in the SQL above.
			OleDbParameter[] parameters = {
					new OleDbParameter("@EmpNo", OleDbType.VarChar,50),
					new OleDbParameter("@EmpName", OleDbType.VarChar,50),
					new OleDbParameter("@EmpSex", OleDbType.VarChar,50),
					new OleDbParameter("@DeptNo", OleDbType.VarChar,50),
					new OleDbParameter("@DeptName", OleDbType.VarChar,50),
					new OleDbParameter("@EmpPhoto", OleDbType.VarBinary),
					new OleDbParameter("@l1", OleDbType.VarChar,50),
					new OleDbParameter("@l2", OleDbType.VarChar,50),
					new OleDbParameter("@l3", OleDbType.VarChar,50),
					new OleDbParameter("@l4", OleDbType.VarChar,50),
					new OleDbParameter("@l5", OleDbType.VarChar,50),
					new OleDbParameter("@l6", OleDbType.VarChar,50),
					new OleDbParameter("@l7", OleDbType.Date),
					new OleDbParameter("@l8", OleDbType.Date),
					new OleDbParameter("@l9", OleDbType.Date),
					new OleDbParameter("@l10", OleDbType.Date)};
			// Values are assigned by index, so index 5 is EmpPhoto and indexes 12 to 15 are the
			// Date columns l7 to l10; reordering the array without these lines would put values
			// into the wrong columns.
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

			// ExecuteInsert receives the parameters together with the SQL; its result becomes
			// model.id and the return value.
			model.id = OleDBHelper.ExecuteInsert(strSql.ToString(),parameters);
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
			strSql.Append(" where ID=@ID");
			// The first sixteen positions follow the SET list and the key comes last, matching the
			// where clause; because binding is by position, the key parameter must stay at the end
			// even though its name differs in case from the placeholder.
			OleDbParameter[] parameters = {
					new OleDbParameter("@EmpNo", OleDbType.VarChar,50),
					new OleDbParameter("@EmpName", OleDbType.VarChar,50),
					new OleDbParameter("@EmpSex", OleDbType.VarChar,50),
					new OleDbParameter("@DeptNo", OleDbType.VarChar,50),
					new OleDbParameter("@DeptName", OleDbType.VarChar,50),
					new OleDbParameter("@EmpPhoto", OleDbType.VarBinary),
					new OleDbParameter("@l1", OleDbType.VarChar,50),
					new OleDbParameter("@l2", OleDbType.VarChar,50),
					new OleDbParameter("@l3", OleDbType.VarChar,50),
					new OleDbParameter("@l4", OleDbType.VarChar,50),
					new OleDbParameter("@l5", OleDbType.VarChar,50),
					new OleDbParameter("@l6", OleDbType.VarChar,50),
					new OleDbParameter("@l7", OleDbType.Date),
					new OleDbParameter("@l8", OleDbType.Date),
					new OleDbParameter("@l9", OleDbType.Date),
					new OleDbParameter("@l10", OleDbType.Date),
					new OleDbParameter("@id", OleDbType.Integer,4)};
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
			// model.id selects the row, and all sixteen other columns are overwritten, including
			// EmpPhoto.
			parameters[16].Value = model.id;

			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hum_employee ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			// Only the row with this ID is deleted; an unknown ID matches no rows.
			parameters[0].Value = ID;

			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.hum_employee GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_employee ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			TimeSystem.Model.hum_employee model=new TimeSystem.Model.hum_employee();
			DataSet ds=OleDBHelper.Query(strSql.ToString(),parameters);
            // id is set first, but when the query finds no row the method returns null.
            model.id = ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				// Text columns are copied as strings, so DBNull turns into an empty string rather
				// than null.
				model.EmpNo=ds.Tables[0].Rows[0]["EmpNo"].ToString();
				model.EmpName=ds.Tables[0].Rows[0]["EmpName"].ToString();
				model.EmpSex=ds.Tables[0].Rows[0]["EmpSex"].ToString();
				model.DeptNo=ds.Tables[0].Rows[0]["DeptNo"].ToString();
				model.DeptName=ds.Tables[0].Rows[0]["DeptName"].ToString();
				// DBNull prints as empty text, so the byte[] cast runs only when the photo column
				// holds data; otherwise EmpPhoto keeps its constructed value.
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
				// Date columns are parsed back from their text form with DateTime.Parse and
				// skipped when null.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_employee ");
			// A blank strWhere lists every employee; other text is used as the condition after
			// where, and null throws on Trim. Results come sorted by ID.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            strSql.Append(" order by ID ");
			return OleDBHelper.Query(strSql.ToString());
		}

        public DataSet GetList(string sql,int kind)
        {
            // The statement is passed to OleDBHelper.Query unchanged, with no where clause or
            // ordering added here.
            return OleDBHelper.Query(sql);
        }
		#endregion  BasicMethod
	}
}
