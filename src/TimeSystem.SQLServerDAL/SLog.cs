/*
 * Reads and writes rows of the SLog table by building each SQL statement as text and handing it to
 * SqlServerHelper to run. Add, Update and Delete change one row, Exists and GetModel look one up
 * by id, and GetList returns a DataSet for a filter the caller supplies. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;
using TimeSystem.Model;
namespace TimeSystem.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SLog
	/// </summary>
	public class SLog:ISLog
	{
		public SLog()
		{}
		#region —— 获取字段id序列最大值 ——
		public int GetMaxId()
		{
			return TimeSystem.DBUtility.SqlServerHelper.GetMaxID("id", "SLog"); 
		}
		#endregion

		#region —— 验证数据是否存在 ——
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) yields one scalar, the number of rows with this id.
			strSql.Append("select count(1) from SLog");
			strSql.Append(" where id="+id+" ");
			object obj = TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar is read as a count of 0, so the method answers false instead
			// of throwing.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			// Any count above 0 means the row exists, so a count of 2 still returns true.
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion

		#region ==========【添加数据】==========
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TimeSystem.Model.SLog model)
		{
			model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SLog(");
			strSql.Append("id,deviceid,MachineNo,SEnrollNo,GEnrollNo,Manipulation,BackNo,LogTime");
			strSql.Append(") output inserted.id");
			strSql.Append(" values (");
			// The server computes the new id inside the insert: coalesce turns the max of an empty
			// table into 0, so the first row gets 1, and a top id of 41 gives 42. updlock and
			// holdlock keep the range locked for the statement, so two concurrent inserts cannot
			// read the same max.
			strSql.Append("(select coalesce(max(id),0)+1 from SLog with (updlock, holdlock)),");
			strSql.Append(""+model.deviceid+",");
			strSql.Append(""+model.MachineNo+",");
			strSql.Append(""+model.SEnrollNo+",");
			strSql.Append(""+model.GEnrollNo+",");
			strSql.Append(""+model.Manipulation+",");
			strSql.Append(""+model.BackNo+",");
			// LogTime is written as DateTime's default text inside quotes, so SQL Server must be
			// able to read that text as a date.
			strSql.Append("'"+ model.LogTime +"'");
			strSql.Append(")");
			// output inserted.id makes the insert return the stored id as a single value, which is
			// put into model.id and returned.
			model.id = Convert.ToInt32(TimeSystem.DBUtility.SqlServerHelper.GetSingle(strSql.ToString()));
			return model.id;
		}
		#endregion

		#region ==========【编辑数据】==========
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
			strSql.Append("LogTime='"+ model.LogTime +"'");
			// Every column but id is overwritten from the model, and a model.id that matches no
			// row changes nothing.
			strSql.Append(" where id="+model.id+"");
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【删除数据】==========
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete SLog ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.DBUtility.SqlServerHelper.ExecuteSql(strSql.ToString());
		}
		#endregion

		#region ==========【对象实体】==========
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.SLog GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from SLog ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.SLog model=new TimeSystem.Model.SLog();
			DataSet ds = TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
			// id comes from the argument, since the query already matched on it.
			model.id=id;
			// Only the first row is read, and with no match the result is null rather than an
			// empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull cell becomes an empty string through ToString, so NULL columns are
				// skipped and keep the model's default value.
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

		#endregion

		#region ==========【数据检索 - 综合查询】==========
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from SLog ");
			// strWhere must not be null because Trim is called on it. A blank string returns every
			// row, and any other string is appended after where as given.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id ");
			return TimeSystem.DBUtility.SqlServerHelper.Query(strSql.ToString());
		}
		#endregion

	}
}
