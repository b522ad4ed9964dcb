/*
 * Stores and retrieves GLogData rows through SqlServerHelper. Add and Update bind every field as a
 * typed SqlParameter, so no field values are written into the SQL text; Exists, Delete and
 * GetModel write the integer id in directly. GetModel turns a fetched row back into a
 * TimeSystem.Model.GLogData and skips empty columns. GetList returns the filtered rows in LogTime
 * order.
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
	/// 数据访问类:GLogData
	/// </summary>
	public class GLogData:IGLogData
	{
		public GLogData()
		{}
		#region  BasicMethod
		/// <summary>
		/// 获取当前最大编号
		/// </summary>
		public int GetMaxId()
		{
		// Asks SqlServerHelper.GetMaxID for the id column of GLogData. Add replaces this value
		// with the return value of the insert.
		return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "GLogData"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from GLogData");
			strSql.Append(" where id="+id+" ");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar is read as zero so that int.Parse is not given a missing
			// value.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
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
		public int Add(TimeSystem.Model.GLogData model)
		{
			// Replaced further down by the value SqlServerHelper.ExecuteInsert returns.
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			// ADO.NET does not send a parameter whose Value is null, and the command then fails
			// because that parameter is missing. These two fields are therefore set to empty
			// strings, and the change is made on the caller's own model object.
			if (model.repairoperator == null)
			{
				model.repairoperator = "";
			}
			if (model.repairreason == null)
			{
				model.repairreason = "";
			}
			strSql.Append("insert into GLogData(");
			strSql.Append("deviceid,MachineNo,EnrollNo,empno,empname,recordType,deptno,deptname,VerifyMode,InoutMode,LogTime,Photo,repairid,repairoperator,repairreason,repairdate");
			strSql.Append(")");
			strSql.Append(" values (");
			// Every placeholder here needs an entry with the same name in the parameters array;
			// the names link them, not their positions in the SQL.
			strSql.Append("@deviceid,@MachineNo,@EnrollNo,@empno,@empname,@recordType,@deptno,@deptname,@VerifyMode,");
			strSql.Append("@InoutMode,");
			strSql.Append("@LogTime,");
			strSql.Append("@Photo,");
			strSql.Append("@repairid ,");
			strSql.Append("@repairoperator,");
			strSql.Append("@repairreason,");
			strSql.Append("@repairdate");
			strSql.Append(")");
			// Int parameters are 4 bytes and VarChar ones are 50 characters. @Photo and the
			// DateTime parameters are declared without a size.
			SqlParameter[] parameters = {
					new SqlParameter("@deviceid", SqlDbType.Int,4),
					new SqlParameter("@MachineNo", SqlDbType.Int,4),
					new SqlParameter("@EnrollNo", SqlDbType.Int,4),
					new SqlParameter("@empno", SqlDbType.VarChar,50),
					new SqlParameter("@empname", SqlDbType.VarChar,50),
					new SqlParameter("@recordType", SqlDbType.Int,4),
					new SqlParameter("@deptno", SqlDbType.VarChar,50),
					new SqlParameter("@deptname", SqlDbType.VarChar,50),
					new SqlParameter("@VerifyMode", SqlDbType.Int,4),
					new SqlParameter("@InoutMode", SqlDbType.Int,4),
					new SqlParameter("@LogTime", SqlDbType.DateTime),
					new SqlParameter("@Photo", SqlDbType.VarBinary),
                    new SqlParameter("@repairid", SqlDbType.Int,4),
					new SqlParameter("@repairoperator", SqlDbType.VarChar,50),
					new SqlParameter("@repairreason", SqlDbType.VarChar,50),
					new SqlParameter("@repairdate", SqlDbType.DateTime)};
			// Indexes must follow the declaration order above: index 11 is @Photo and receives
			// model.photo, and index 15 is @repairdate.
			parameters[0].Value = model.deviceid;
			parameters[1].Value = model.MachineNo;
			parameters[2].Value = model.EnrollNo;
			parameters[3].Value = model.empno;
			parameters[4].Value = model.empname;
			parameters[5].Value = model.recordType;
			parameters[6].Value = model.deptno;
			parameters[7].Value = model.deptname;
			parameters[8].Value = model.VerifyMode;
			parameters[9].Value = model.InoutMode;
			parameters[10].Value = model.LogTime;
			parameters[11].Value = model.photo;
            parameters[12].Value = model.repairid;
			parameters[13].Value = model.repairoperator;
            parameters[14].Value = model.repairreason;
			parameters[15].Value = model.repairdate;

			// model.id takes whatever ExecuteInsert returns, and the same value is handed back to
			// the caller.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.GLogData model)
		{
			StringBuilder strSql=new StringBuilder();
			// Same null-to-empty conversion as in Add, for the same reason; the caller's model is
			// changed too.
			if (model.repairoperator == null)
			{
				model.repairoperator = "";
			}
			if (model.repairreason == null)
			{
				model.repairreason = "";
			}
			strSql.Append("update GLogData set ");
			strSql.Append("deviceid=@deviceid,");
			strSql.Append("MachineNo=@MachineNo,");
			strSql.Append("EnrollNo=@EnrollNo,");
			strSql.Append("empno=@empno,");
			strSql.Append("empname=@empname,");
			strSql.Append("recordType=@recordType,");
			strSql.Append("deptno=@deptno,");
			strSql.Append("deptname=@deptname,");
			strSql.Append("VerifyMode=@VerifyMode,");
			strSql.Append("InoutMode=@InoutMode,");
			strSql.Append("LogTime=@LogTime,");
			strSql.Append("Photo=@Photo,");
            strSql.Append("repairid=@repairid,");
			strSql.Append("repairoperator=@repairoperator,");
			strSql.Append("repairreason=@repairreason,");
			strSql.Append("repairdate=@repairdate");
			// The row is selected by @id, the last parameter at index 16, which gets its value
			// from model.id.
			strSql.Append(" where ID=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@deviceid", SqlDbType.Int,4),
					new SqlParameter("@MachineNo", SqlDbType.Int,4),
					new SqlParameter("@EnrollNo", SqlDbType.Int,4),
					new SqlParameter("@empno", SqlDbType.VarChar,50),
					new SqlParameter("@empname", SqlDbType.VarChar,50),
					new SqlParameter("@recordType", SqlDbType.Int,4),
					new SqlParameter("@deptno", SqlDbType.VarChar,50),
					new SqlParameter("@deptname", SqlDbType.VarChar,50),
					new SqlParameter("@VerifyMode", SqlDbType.Int,4),
					new SqlParameter("@InoutMode", SqlDbType.Int,4),
					new SqlParameter("@LogTime", SqlDbType.DateTime),
					new SqlParameter("@Photo", SqlDbType.VarBinary),
					new SqlParameter("@repairid", SqlDbType.Int,4),
					new SqlParameter("@repairoperator", SqlDbType.VarChar,50),
					new SqlParameter("@repairreason", SqlDbType.VarChar,50),
					new SqlParameter("@repairdate", SqlDbType.DateTime),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = model.deviceid;
			parameters[1].Value = model.MachineNo;
			parameters[2].Value = model.EnrollNo;
			parameters[3].Value = model.empno;
			parameters[4].Value = model.empname;
			parameters[5].Value = model.recordType;
			parameters[6].Value = model.deptno;
			parameters[7].Value = model.deptname;
			parameters[8].Value = model.VerifyMode;
			parameters[9].Value = model.InoutMode;
			parameters[10].Value = model.LogTime;
			parameters[11].Value = model.photo;
			parameters[12].Value = model.repairid;
			parameters[13].Value = model.repairoperator;
			parameters[14].Value = model.repairreason;
			parameters[15].Value = model.repairdate;
			// If no row has this id, the update affects nothing and no error is raised.
			parameters[16].Value = model.id;

			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without from; the id is written into the SQL as a bare integer.
			strSql.Append("delete GLogData ");
			strSql.Append(" where id="+id+" ");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.GLogData GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  * from GLogData ");
			strSql.Append(" where id="+id+" ");
			TimeSystem.Model.GLogData model=new TimeSystem.Model.GLogData();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
            // The id is copied from the argument before the rows are checked; a missing row
            // returns null, not this object.
            model.id = id;

            if (ds.Tables[0].Rows.Count > 0)
			{
				if(ds.Tables[0].Rows[0]["deviceid"].ToString()!="")
				{
					model.deviceid=int.Parse(ds.Tables[0].Rows[0]["deviceid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MachineNo"].ToString()!="")
				{
					model.MachineNo=int.Parse(ds.Tables[0].Rows[0]["MachineNo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["EnrollNo"].ToString()!="")
				{
					model.EnrollNo=int.Parse(ds.Tables[0].Rows[0]["EnrollNo"].ToString());
				}
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
				if(ds.Tables[0].Rows[0]["recordType"].ToString()!="")
				{
					model.recordType=int.Parse(ds.Tables[0].Rows[0]["recordType"].ToString());
				}
				model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				if(ds.Tables[0].Rows[0]["VerifyMode"].ToString()!="")
				{
					model.VerifyMode=int.Parse(ds.Tables[0].Rows[0]["VerifyMode"].ToString());
				}
				if(ds.Tables[0].Rows[0]["InoutMode"].ToString()!="")
				{
					model.InoutMode=int.Parse(ds.Tables[0].Rows[0]["InoutMode"].ToString());
				}
				if(ds.Tables[0].Rows[0]["LogTime"].ToString()!="")
				{
					model.LogTime=DateTime.Parse(ds.Tables[0].Rows[0]["LogTime"].ToString());
				}
				// DBNull gives an empty string and is skipped. A stored byte array gives its
				// non-empty type name from ToString, so the raw value is then cast straight to
				// byte[].
				if(ds.Tables[0].Rows[0]["Photo"].ToString()!="")
				{
					model.photo=(byte[])ds.Tables[0].Rows[0]["Photo"];
				}
				if(ds.Tables[0].Rows[0]["repairid"].ToString()!="")
				{
					model.repairid=int.Parse(ds.Tables[0].Rows[0]["repairid"].ToString());
				}
				// The repair text columns are copied as strings, so DBNull becomes an empty string
				// here.
				model.repairoperator=ds.Tables[0].Rows[0]["repairoperator"].ToString();
				model.repairreason=ds.Tables[0].Rows[0]["repairreason"].ToString();
				if(ds.Tables[0].Rows[0]["repairdate"].ToString()!="")
				{
					model.repairdate=DateTime.Parse(ds.Tables[0].Rows[0]["repairdate"].ToString());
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
			strSql.Append("select * ");
			strSql.Append(" FROM GLogData ");
			// strWhere is appended verbatim; whitespace only returns every row, and null throws on
			// Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}
			// Sorted ascending by logtime, so records come back in time order.
			strSql.Append(" order by logtime asc ");
			return SqlServerHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod


	}
}
