/*
 * Reads and writes rows of att_holidaySet for TimeSystem.Model.att_holidaySet. Each row holds
 * holidayDate and holidayStopDate, holidayName, holidayType, dept and remark. Every method that
 * takes an ID passes it as an OleDb parameter. Add writes the ID column itself from GetMaxId,
 * instead of taking a value back from the insert. GetModel and GetList return the results of
 * OleDBHelper.Query.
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
	/// 数据访问类:att_holidaySet
	/// </summary>
	public class att_holidaySet:Iatt_holidaySet
	{
		public att_holidaySet()
		{}
		#region  BasicMethod

        /// <summary>
        /// Delegates to OleDBHelper.GetMaxID for the ID column; Add uses its result as the new
        /// row's ID.
        /// </summary>
        public int GetMaxId()
        {
            return OleDBHelper.GetMaxID("ID", "att_holidaySet");
        }
		/// <summary>
		/// Hands the count query and its single ID parameter to OleDBHelper.Exists, which decides
		/// how the count maps to a bool.
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from att_holidaySet");
            strSql.Append(" where ID= @ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;

			return OleDBHelper.Exists(strSql.ToString(),parameters);
		}
		
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.att_holidaySet model)
		{
            // The ID column is part of the insert, so the row receives exactly the value GetMaxId
            // returned. That same value is the method's result.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into att_holidaySet(");
            strSql.Append("id,holidayDate,holidayStopDate,holidayName,holidayType,dept,remark)");
            strSql.Append(" values (");
            strSql.Append("@id,@holidayDate,@holidayStopDate,@holidayName,@holidayType,@dept,@remark)");
			// The parameter order matches the column list because OleDb binds by position.
			// holidayName and dept are declared with a size of 50.
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4),
					new OleDbParameter("@holidayDate", OleDbType.Date),
					new OleDbParameter("@holidayStopDate", OleDbType.Date),
					new OleDbParameter("@holidayName", OleDbType.VarChar,50),
					new OleDbParameter("@holidayType", OleDbType.Integer,4),
					new OleDbParameter("@dept", OleDbType.VarChar,50),
					new OleDbParameter("@remark", OleDbType.VarChar,0)};
			parameters[0].Value = model.id;
			// The two dates are passed as DateTime values, not as text, so no date format
			// conversion happens on the way in.
			parameters[1].Value = model.holidayDate;
			parameters[2].Value = model.holidayStopDate;
			parameters[3].Value = model.holidayName;
			parameters[4].Value = model.holidayType;
			parameters[5].Value = model.dept;
			parameters[6].Value = model.remark;

			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_holidaySet model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_holidaySet set ");
			strSql.Append("id=@id,");
			strSql.Append("holidayDate=@holidayDate,");
			strSql.Append("holidayStopDate=@holidayStopDate,");
			strSql.Append("holidayName=@holidayName,");
			strSql.Append("holidayType=@holidayType,");
			strSql.Append("dept=@dept,");
			strSql.Append("remark=@remark");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4),
					new OleDbParameter("@holidayDate", OleDbType.Date),
					new OleDbParameter("@holidayStopDate", OleDbType.Date),
					new OleDbParameter("@holidayName", OleDbType.VarChar,50),
					new OleDbParameter("@holidayType", OleDbType.Integer,4),
					new OleDbParameter("@dept", OleDbType.VarChar,50),
					new OleDbParameter("@remark", OleDbType.VarChar,0)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.holidayDate;
			parameters[2].Value = model.holidayStopDate;
			parameters[3].Value = model.holidayName;
			parameters[4].Value = model.holidayType;
			parameters[5].Value = model.dept;
			parameters[6].Value = model.remark;

			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from att_holidaySet ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			// Delete passes the ID as its one parameter, matching the single placeholder in the
			// where clause.
			parameters[0].Value = ID;

			OleDBHelper.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_holidaySet GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_holidaySet ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = ID;


            TimeSystem.Model.att_holidaySet model = new TimeSystem.Model.att_holidaySet();
			DataSet ds = OleDBHelper.Query(strSql.ToString(),parameters);
            // The returned model's id comes from the argument; the row's ID column is not read.
            model.id = ID;
			// No matching row returns null; otherwise only the first row fills the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A null date converts to an empty string and leaves the model's default. Any
				// other date makes a round trip through its current-culture text form via
				// DateTime.Parse.
				if(ds.Tables[0].Rows[0]["holidayDate"].ToString()!="")
				{
					model.holidayDate=DateTime.Parse(ds.Tables[0].Rows[0]["holidayDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["holidayStopDate"].ToString()!="")
				{
					model.holidayStopDate=DateTime.Parse(ds.Tables[0].Rows[0]["holidayStopDate"].ToString());
				}
				// Text columns are copied directly, so null values become empty strings.
				model.holidayName=ds.Tables[0].Rows[0]["holidayName"].ToString();
				if(ds.Tables[0].Rows[0]["holidayType"].ToString()!="")
				{
					model.holidayType=int.Parse(ds.Tables[0].Rows[0]["holidayType"].ToString());
				}
				model.dept=ds.Tables[0].Rows[0]["dept"].ToString();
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
			strSql.Append("select * from att_holidaySet ");
			// A null strWhere throws on Trim. Blank text means no filter, other text becomes the
			// where condition verbatim, and results are ordered by ID.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            strSql.Append(" order by ID ");
			return OleDBHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
