/*
 * Maps door keys between the door_key table and TimeSystem.Model.door_key, using SQL text run
 * through SqlServerHelper. Each row holds a deviceid, a serial and five integer slots, group1 to
 * group5. Add lets the database assign id and returns it. The other methods find rows by that id,
 * so the value Add returns is the handle for later Update, Delete or GetModel calls.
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
	/// 数据访问类:door_key
	/// </summary>
	public class door_key:Idoor_key
	{
        public door_key()
		{}

		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return SqlServerHelper.GetMaxID("id", "door_key"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from door_key");
			strSql.Append(" where id="+id+"");
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar counts as zero rows, so true is returned only when the count
			// parses to a non-zero value such as 1.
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
		public int Add(TimeSystem.Model.door_key model)
		{
			model.id=GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into door_key(");
			// id is omitted so the database assigns it. The seven listed columns must stay in the
			// same order as the values appended below.
			strSql.Append(" deviceid,serial,group1,group2,group3,group4,group5");
			strSql.Append(")");
			strSql.Append(" values (");
			// All seven values are integers appended without quotes, so deviceid 3 and serial 12
			// appear as 3,12, in the values list.
			strSql.Append(""+model.deviceid+",");
			strSql.Append(""+model.serial+",");
			strSql.Append(""+model.group1+",");
			strSql.Append(""+model.group2+",");
			strSql.Append(""+model.group3+",");
			strSql.Append(""+model.group4+",");
			strSql.Append(""+model.group5+"");
			strSql.Append(")");
			// The id from ExecuteInsert replaces the one from GetMaxId; it is stored on the model
			// and also returned.
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
			return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.door_key model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update door_key set ");
			strSql.Append("deviceid="+model.deviceid+",");
			strSql.Append("serial="+model.serial+",");
			strSql.Append("group1="+model.group1+",");
			strSql.Append("group2="+model.group2+",");
			strSql.Append("group3="+model.group3+",");
			strSql.Append("group4="+model.group4+",");
			strSql.Append("group5="+model.group5+"");
			// All seven columns are rewritten from the model, so slots the caller did not mean to
			// change must still hold their current values or they are overwritten.
			strSql.Append(" where id="+model.id+"");
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete door_key ");
			strSql.Append(" where id="+id+"" );
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.door_key GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from door_key ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.door_key model=new TimeSystem.Model.door_key();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			// id is assigned before the query, but a missing row discards the model and null is
			// returned.
			model.id=id;
			if(ds.Tables[0].Rows.Count>0)
			{
				// Each integer column is parsed only when it is non-empty. A NULL reads as an
				// empty string and leaves that field at its model default.
				if(ds.Tables[0].Rows[0]["deviceid"].ToString()!="")
				{
					model.deviceid=int.Parse(ds.Tables[0].Rows[0]["deviceid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["serial"].ToString()!="")
				{
					model.serial=int.Parse(ds.Tables[0].Rows[0]["serial"].ToString());
				}
				if(ds.Tables[0].Rows[0]["group1"].ToString()!="")
				{
					model.group1=int.Parse(ds.Tables[0].Rows[0]["group1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["group2"].ToString()!="")
				{
					model.group2=int.Parse(ds.Tables[0].Rows[0]["group2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["group3"].ToString()!="")
				{
					model.group3=int.Parse(ds.Tables[0].Rows[0]["group3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["group4"].ToString()!="")
				{
					model.group4=int.Parse(ds.Tables[0].Rows[0]["group4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["group5"].ToString()!="")
				{
					model.group5=int.Parse(ds.Tables[0].Rows[0]["group5"].ToString());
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
			strSql.Append("select * from door_key ");
			// Trim throws on a null filter; a blank filter returns every key, ordered by id
			// ascending.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id " );
			return SqlServerHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
