/*
 * Reads and writes rows of the SLog table through the static OleDBHelper, building each SQL
 * statement as text with the values concatenated in. Add takes its key from GetMaxId, and GetModel
 * and GetList turn query results back into a model or a DataSet. No state is kept between calls,
 * so the methods can be called in any order.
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
	/// 数据访问类:SLog
	/// </summary>
	public class SLog:ISLog
	{
		public SLog()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The value comes straight from the helper's GetMaxID over the ID column, and Add uses it
		// as the key of the row it inserts.
		return TimeSystem.DBUtility.OleDBHelper.GetMaxID("ID", "SLog"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from SLog");
			strSql.Append(" where ID="+ID+" ");
			object obj = TimeSystem.DBUtility.OleDBHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A missing scalar or a DBNull counts as zero, so the method returns false instead of
			// throwing.
			if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			// Any nonzero count means the row exists; for example, a result of "2" parses to 2 and
			// gives true.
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
		public int Add(TimeSystem.Model.SLog model)
		{
			// The model's id is always replaced with the GetMaxId value, and that value is what
			// the method returns.
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SLog(");
			strSql.Append("id,deviceid,MachineNo,SEnrollNo,GEnrollNo,Manipulation,BackNo,LogTime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(""+model.id+",");
			strSql.Append(""+model.deviceid+",");
			strSql.Append(""+model.MachineNo+",");
			strSql.Append(""+model.SEnrollNo+",");
			strSql.Append(""+model.GEnrollNo+",");
			strSql.Append(""+model.Manipulation+",");
			strSql.Append(""+model.BackNo+",");
			// LogTime is written in the DateTime's default string form inside quotes, so the text
			// follows the current culture; GetModel reads it back with DateTime.Parse.
			strSql.Append("'"+model.LogTime+"'");
			strSql.Append(")");
			TimeSystem.DBUtility.OleDBHelper.ExecuteSql(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.SLog model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SLog set ");
			strSql.Append("deviceid="+model.deviceid+",");
			strSql.Append("MachineNo="+model.MachineNo+",");
			strSql.Append("SEnrollNo="+model.SEnrollNo+",");
			strSql.Append("GEnrollNo="+model.GEnrollNo+",");
			strSql.Append("Manipulation="+model.Manipulation+",");
			strSql.Append("BackNo="+model.BackNo+",");
			strSql.Append("LogTime='"+model.LogTime+"'");
			// Only the row whose ID equals model.id is changed; the id column itself is never
			// rewritten.
			strSql.Append(" where ID="+model.id+" ");
			TimeSystem.DBUtility.OleDBHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SLog ");
			strSql.Append(" where ID="+ID+" ");
			TimeSystem.DBUtility.OleDBHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.SLog GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from SLog ");
			strSql.Append(" where ID="+ID+" ");
			TimeSystem.Model.SLog model=new TimeSystem.Model.SLog();
            DataSet ds = TimeSystem.DBUtility.OleDBHelper.Query(strSql.ToString());
			// The id is set before the row count is checked, but when nothing matches the model is
			// dropped and null is returned.
			model.id=ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column converts to an empty string, so a null column leaves the
				// property at its default instead of being parsed.
				if(ds.Tables[0].Rows[0]["deviceid"].ToString()!="")
				{
					model.deviceid=int.Parse(ds.Tables[0].Rows[0]["deviceid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MachineNo"].ToString()!="")
				{
					model.MachineNo=int.Parse(ds.Tables[0].Rows[0]["MachineNo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SEnrollNo"].ToString()!="")
				{
					model.SEnrollNo=int.Parse(ds.Tables[0].Rows[0]["SEnrollNo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["GEnrollNo"].ToString()!="")
				{
					model.GEnrollNo=int.Parse(ds.Tables[0].Rows[0]["GEnrollNo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Manipulation"].ToString()!="")
				{
					model.Manipulation=int.Parse(ds.Tables[0].Rows[0]["Manipulation"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BackNo"].ToString()!="")
				{
					model.BackNo=int.Parse(ds.Tables[0].Rows[0]["BackNo"].ToString());
				}
				if(ds.Tables[0].Rows[0]["LogTime"].ToString()!="")
				{
					model.LogTime=DateTime.Parse(ds.Tables[0].Rows[0]["LogTime"].ToString());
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
			strSql.Append("select * from SLog ");
			// strWhere must not be null, because Trim is called on it; an empty or whitespace-only
			// filter returns every row, and any other text is appended unchanged after "where".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by ID ");
			return TimeSystem.DBUtility.OleDBHelper.Query(strSql.ToString());
		}
		#endregion  BasicMethod

	}
}
