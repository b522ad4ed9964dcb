/*
 * Stores and reads enrollment records in the hum_Enroll table through OleDBHelper: an existence
 * check, insert, update, delete, single-row load and a filtered listing. Every method builds its
 * SQL in a StringBuilder and hands it to a single helper call, so this class keeps no connection
 * or transaction state of its own. All methods except GetList bind their values as OleDbParameter
 * objects. Add and Update turn a null Password into an empty string before binding it, and
 * GetModel maps one returned row back into a Model.hum_Enroll.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
namespace TimeSystem.OleDBDAL
{
	/// <summary>
	/// 数据访问类:hum_Enroll
	/// </summary>
	public class hum_Enroll:TimeSystem.IDAL.Ihum_Enroll
	{
		public hum_Enroll()
		{}
		#region  BasicMethod
        /// <summary>
        /// Passes the ID column and the table name to the helper, which computes the value.
        /// </summary>
        public int GetMaxId()
        {
            return DBUtility.OleDBHelper.GetMaxID("ID", "hum_Enroll");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hum_Enroll");
			strSql.Append(" where ID= @ID");
			// OleDb binds parameters by position, not by name, so the order of this array must
			// match the order of the placeholders in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			// Returns the helper's verdict on the count query; an ID that matches a stored row
			// gives true.
			return DBUtility.OleDBHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.hum_Enroll model)
		{
            // The insert below never writes the ID column, so the stored ID comes from the database
            // and is read back after the insert.
            model.id = GetMaxId();

            // Replacing a null Password with an empty string means the value bound below is a
            // string rather than null.
            if (model.Password == null) model.Password = "";
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hum_Enroll(");
			strSql.Append("EMachineNumber,EnrollNumber,EnrollType,Privilige,[Password],FpData,EnrollName)");
			strSql.Append(" values (");
			strSql.Append("@EMachineNumber,@EnrollNumber,@EnrollType,@Privilige,@Password,@FpData,@EnrollName)");
			// These constructors infer each OleDbType from the model value. The order follows the
			// column list above, because OleDb binds parameters by position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@EMachineNumber", model.EMachineNumber),
					new OleDbParameter("@EnrollNumber", model.EnrollNumber),
					new OleDbParameter("@EnrollType", model.EnrollType),
					new OleDbParameter("@Privilige", model.Privilige),
					new OleDbParameter("@Password", model.Password),
					new OleDbParameter("@FpData", model.FpData),
                                      new OleDbParameter("@EnrollName", model.EnrollName)};




			// The helper returns the auto-number the insert was given; a failed insert surfaces as
			// the helper's exception.
			model.id = DBUtility.OleDBHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.hum_Enroll model)
		{
			StringBuilder strSql=new StringBuilder();
            if (model.Password == null) model.Password = "";
			strSql.Append("update hum_Enroll set ");
			strSql.Append("EMachineNumber=@EMachineNumber,");
			strSql.Append("EnrollNumber=@EnrollNumber,");
			strSql.Append("EnrollType=@EnrollType,");
			strSql.Append("Privilige=@Privilige,");
			strSql.Append("[Password]=@Password,");
			strSql.Append("FpData=@FpData,");
			strSql.Append("EnrollName=@EnrollName");
			strSql.Append(" where ID=@ID");
			// Unlike Add, this method fixes the types and sizes explicitly. The final @id
			// parameter fills the WHERE placeholder, so it must stay last in the array.
			OleDbParameter[] parameters = {
					new OleDbParameter("@EMachineNumber", OleDbType.Integer,4),
					new OleDbParameter("@EnrollNumber", OleDbType.Integer,4),
					new OleDbParameter("@EnrollType", OleDbType.Integer,4),
					new OleDbParameter("@Privilige", OleDbType.Integer,4),
					new OleDbParameter("@Password", OleDbType.VarChar,256),
					new OleDbParameter("@FpData", OleDbType.VarBinary),
					new OleDbParameter("@EnrollName", OleDbType.VarChar,256),
					new OleDbParameter("@id", OleDbType.Integer,4)};
			parameters[0].Value = model.EMachineNumber;
			parameters[1].Value = model.EnrollNumber;
			parameters[2].Value = model.EnrollType;
			parameters[3].Value = model.Privilige;
			parameters[4].Value = model.Password;
			parameters[5].Value = model.FpData;
			parameters[6].Value = model.EnrollName;
			parameters[7].Value = model.id;

			DBUtility.OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hum_Enroll ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			DBUtility.OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.hum_Enroll GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_Enroll ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			
			TimeSystem.Model.hum_Enroll model=new TimeSystem.Model.hum_Enroll();
			DataSet ds=DBUtility.OleDBHelper.Query(strSql.ToString(),parameters);
            // The id comes from the argument, not from the row. Callers only see it when a row is
            // found, because otherwise the method returns null.
            model.id = ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull field turns into an empty string through ToString, so this check leaves
				// the model's default in place for null columns. Text that is not a number makes
				// int.Parse throw.
				if(ds.Tables[0].Rows[0]["EMachineNumber"].ToString()!="")
				{
					model.EMachineNumber=int.Parse(ds.Tables[0].Rows[0]["EMachineNumber"].ToString());
				}
				if(ds.Tables[0].Rows[0]["EnrollNumber"].ToString()!="")
				{
					model.EnrollNumber=int.Parse(ds.Tables[0].Rows[0]["EnrollNumber"].ToString());
				}
				if(ds.Tables[0].Rows[0]["EnrollType"].ToString()!="")
				{
					model.EnrollType=int.Parse(ds.Tables[0].Rows[0]["EnrollType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Privilige"].ToString()!="")
				{
					model.Privilige=int.Parse(ds.Tables[0].Rows[0]["Privilige"].ToString());
				}
				model.Password=ds.Tables[0].Rows[0]["Password"].ToString();
				if(ds.Tables[0].Rows[0]["FpData"].ToString()!="")
				{
					// The binary column is cast directly to a byte array rather than parsed from
					// text.
					model.FpData=(byte[])ds.Tables[0].Rows[0]["FpData"];
				}
				model.EnrollName=ds.Tables[0].Rows[0]["EnrollName"].ToString();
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
			strSql.Append("select * from hum_Enroll ");
			// strWhere is appended to the SQL unchanged, so it must be a valid condition. A blank
			// or whitespace value lists every row, and a null value throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Rows come back sorted by ID, so stored IDs 3, 1, 2 are returned as 1, 2, 3.
			strSql.Append(" order by ID ");
			return DBUtility.OleDBHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
