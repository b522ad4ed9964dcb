/*
 * Reads and writes hum_Enroll rows on SQL Server through SqlServerHelper, building one statement
 * per call and keeping no state between calls. Exists, Add, Update, Delete and GetModel pass their
 * values as typed SqlParameters instead of placing them in the SQL text. The model maps one to one
 * onto four Int columns, the VarChar(50) Password and EnrollName, and the VarBinary FpData.
 * GetModel maps a row back and skips NULL columns, while GetList appends a caller's filter as raw
 * SQL.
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
	/// 数据访问类:hum_Enroll
	/// </summary>
	public class hum_Enroll:Ihum_Enroll
	{
		public hum_Enroll()
		{}
		#region  BasicMethod


		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return SqlServerHelper.GetMaxID("id", "hum_Enroll"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hum_Enroll");
			strSql.Append(" where id= @id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// The count query and its bound @id are handed to SqlServerHelper.Exists, which turns
			// the result into the bool.
			return SqlServerHelper.Exists(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TimeSystem.Model.hum_Enroll model)
        {
            // The value from GetMaxId is overwritten by ExecuteInsert's return value below. The
            // INSERT column list leaves id out.
            model.id = GetMaxId();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hum_Enroll(");
            strSql.Append("EMachineNumber,EnrollNumber,EnrollType,Privilige,Password,FpData,EnrollName)");
            strSql.Append(" values (");
            strSql.Append("@EMachineNumber,@EnrollNumber,@EnrollType,@Privilige,@Password,@FpData,@EnrollName)");
            // SqlClient binds parameters by name, so the order of this array does not have to
            // follow the column list.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@EMachineNumber", SqlDbType.Int,4),
					new SqlParameter("@EnrollNumber", SqlDbType.Int,4),
					new SqlParameter("@EnrollType", SqlDbType.Int,4),
					new SqlParameter("@Privilige", SqlDbType.Int,4),
					new SqlParameter("@Password", SqlDbType.VarChar,50),
					new SqlParameter("@FpData", SqlDbType.VarBinary),
					new SqlParameter("@EnrollName", SqlDbType.VarChar,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.EMachineNumber;
            parameters[2].Value = model.EnrollNumber;
            parameters[3].Value = model.EnrollType;
            parameters[4].Value = model.Privilige;
            parameters[5].Value = model.Password;
            // FpData is declared VarBinary with no size set, so the length is taken from the byte
            // array assigned here.
            parameters[6].Value = model.FpData;
            parameters[7].Value = model.EnrollName;

            model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(), parameters);
            return model.id;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.hum_Enroll model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hum_Enroll set ");
			strSql.Append("EMachineNumber=@EMachineNumber,");
			strSql.Append("EnrollNumber=@EnrollNumber,");
			strSql.Append("EnrollType=@EnrollType,");
			strSql.Append("Privilige=@Privilige,");
			strSql.Append("Password=@Password,");
			strSql.Append("FpData=@FpData,");
			strSql.Append("EnrollName=@EnrollName");
			// The row is picked by the bound @id, which is the last entry in the array. That
			// position does not matter because SqlClient binds by name.
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@EMachineNumber", SqlDbType.Int,4),
					new SqlParameter("@EnrollNumber", SqlDbType.Int,4),
					new SqlParameter("@EnrollType", SqlDbType.Int,4),
					new SqlParameter("@Privilige", SqlDbType.Int,4),
					new SqlParameter("@Password", SqlDbType.VarChar,50),
					new SqlParameter("@FpData", SqlDbType.VarBinary),
					new SqlParameter("@EnrollName", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = model.EMachineNumber;
			parameters[1].Value = model.EnrollNumber;
			parameters[2].Value = model.EnrollType;
			parameters[3].Value = model.Privilige;
			parameters[4].Value = model.Password;
			parameters[5].Value = model.FpData;
			parameters[6].Value = model.EnrollName;
			parameters[7].Value = model.id;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL lets FROM be left out. The id is bound as @id instead of being written into
			// the text.
			strSql.Append("delete hum_Enroll ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.hum_Enroll GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from hum_Enroll ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			TimeSystem.Model.hum_Enroll model=new TimeSystem.Model.hum_Enroll();
			DataSet ds=SqlServerHelper.Query(strSql.ToString(),parameters);

			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column has empty text, so each integer field keeps the model default
				// when the column is NULL; for example, a NULL Privilige leaves Privilige
				// unchanged. Other values are parsed with int.Parse.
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
				// A non-NULL varbinary has non-empty text, so this check skips only NULL. The
				// value is then cast directly to byte[], which is the type SqlClient returns for
				// varbinary columns.
				if(ds.Tables[0].Rows[0]["FpData"].ToString()!="")
				{
					model.FpData=(byte[])ds.Tables[0].Rows[0]["FpData"];
				}
				model.EnrollName=ds.Tables[0].Rows[0]["EnrollName"].ToString();
				return model;
			}
			else
			{
				// When no row matches, the result is null, not the model with only its id set.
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
			// strWhere must not be null. A blank filter lists every row ordered by id; any other
			// filter is appended after "where" without binding.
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
