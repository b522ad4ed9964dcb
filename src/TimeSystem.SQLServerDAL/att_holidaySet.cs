/*
 * Reads and writes rows of the att_holidaySet table for the model class of the same name, passing
 * every value through typed SqlParameter objects. Add and Update map the six data columns (start
 * and stop dates, name, type, dept, remark) to named parameters. GetModel turns one row back into
 * a model, and GetList returns a filtered DataSet. The class keeps no state, so each call builds
 * its own command text and the methods can be called in any order.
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
	/// 数据访问类:att_holidaySet
	/// </summary>
	public class att_holidaySet : Iatt_holidaySet
	{
		/// <summary>
		/// There are no fields to set up; every method works only from its arguments and the
		/// database.
		/// </summary>
		public att_holidaySet()
		{ }
        #region  BasicMethod

        /// <summary>
        /// 获取当前大的id
        /// </summary>
        public int GetMaxId()
        {
            return SqlServerHelper.GetMaxID("id", "att_holidaySet");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// The query text stays the same for every id because the id travels in the @id
			// parameter; SqlServerHelper.Exists turns the count into the bool.
			strSql.Append("select count(1) from att_holidaySet");
			strSql.Append(" where id= @id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return SqlServerHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(TimeSystem.Model.att_holidaySet model)
		{
            // model.id is filled from GetMaxId here and then replaced by the value ExecuteInsert
            // returns, so the caller always sees the latter.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_holidaySet(");
			strSql.Append("holidayDate,holidayStopDate,holidayName,holidayType,dept,remark)");
			strSql.Append(" values (");
			strSql.Append("@holidayDate,@holidayStopDate,@holidayName,@holidayType,@dept,@remark)");
			// SqlClient matches parameters to the SQL by name, not by array position. The declared
			// types send both dates as SmallDateTime, which keeps only minute precision, and size
			// the text fields at 100 and 200.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@holidayDate", SqlDbType.SmallDateTime),
					new SqlParameter("@holidayStopDate", SqlDbType.SmallDateTime),
					new SqlParameter("@holidayName", SqlDbType.VarChar,100),
					new SqlParameter("@holidayType", SqlDbType.Int,4),
					new SqlParameter("@dept", SqlDbType.VarChar,200),
					new SqlParameter("@remark", SqlDbType.VarChar,200)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.holidayDate;
			parameters[2].Value = model.holidayStopDate;
			// String fields are assigned with no null fallback. A null holidayName, dept or remark
			// leaves the parameter value null, and SqlClient then reports the parameter as not
			// supplied instead of writing NULL, so these fields must be set.
			parameters[3].Value = model.holidayName;
			parameters[4].Value = model.holidayType;
			parameters[5].Value = model.dept;
			parameters[6].Value = model.remark;

			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_holidaySet model)
		{
			// All six data columns of the row whose id equals model.id are rewritten, so any field
			// the caller left at its default overwrites the stored value; load the model with
			// GetModel first when changing only some fields. An id with no row matches zero rows
			// and changes nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_holidaySet set ");
			strSql.Append("holidayDate=@holidayDate,");
			strSql.Append("holidayStopDate=@holidayStopDate,");
			strSql.Append("holidayName=@holidayName,");
			strSql.Append("holidayType=@holidayType,");
			strSql.Append("dept=@dept,");
			strSql.Append("remark=@remark");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@holidayDate", SqlDbType.SmallDateTime),
					new SqlParameter("@holidayStopDate", SqlDbType.SmallDateTime),
					new SqlParameter("@holidayName", SqlDbType.VarChar,100),
					new SqlParameter("@holidayType", SqlDbType.Int,4),
					new SqlParameter("@dept", SqlDbType.VarChar,200),
					new SqlParameter("@remark", SqlDbType.VarChar,200)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.holidayDate;
			parameters[2].Value = model.holidayStopDate;
			parameters[3].Value = model.holidayName;
			parameters[4].Value = model.holidayType;
			parameters[5].Value = model.dept;
			parameters[6].Value = model.remark;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			// Removes the row with this id; an id that matches nothing deletes nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_holidaySet ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_holidaySet GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_holidaySet ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// The model is created and given the requested id before the query, but it is returned
			// only when a row comes back; otherwise the method returns null.
			TimeSystem.Model.att_holidaySet model=new TimeSystem.Model.att_holidaySet();
			DataSet ds=SqlServerHelper.Query(strSql.ToString(),parameters);
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
								// A NULL column arrives as DBNull, whose ToString is empty text.
								// This check therefore keeps the model's default instead of
								// calling Parse on an empty string, which would throw.
								if(ds.Tables[0].Rows[0]["holidayDate"].ToString()!="")
				{
					// The date makes a round trip through text, with ToString and DateTime.Parse
					// both using the current culture, so the value survives as long as the culture
					// is the same for both calls.
					model.holidayDate=DateTime.Parse(ds.Tables[0].Rows[0]["holidayDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["holidayStopDate"].ToString()!="")
				{
					model.holidayStopDate=DateTime.Parse(ds.Tables[0].Rows[0]["holidayStopDate"].ToString());
				}
				// Text columns are copied without a check, so a NULL in the database becomes an
				// empty string, not null.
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
			// strWhere is appended as raw SQL after "where", so it must be a complete condition.
			// Empty or whitespace text returns every row, and a null strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Rows always come back sorted by id ascending, whatever filter is given.
			strSql.Append(" order by id ");
			return SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
