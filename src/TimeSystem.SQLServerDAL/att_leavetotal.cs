/*
 * Persists the att_leavetotal table, whose rows hold an employee and department, a leave month, a
 * date range, sixteen numeric columns r1 to r16, a remark, and the operator and update time. Add
 * and Update pass values in two ways: the seven text columns go through named SqlParameter objects
 * with a null-to-empty fallback, while the dates, r1 to r16 and operatorid are formatted into the
 * SQL string itself. GetModel reads the same columns back and keeps the model default for any NULL
 * number or date. GetList filters the rows and orders them by id.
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
	/// 数据访问类:att_leavetotal
	/// </summary>
	public class att_leavetotal:Iatt_leavetotal
	{
		public att_leavetotal()
		{}
        #region  BasicMethod

        /// <summary>
        /// 获取id值
        /// </summary>
        public int GetMaxId()
        {
            return SqlServerHelper.GetMaxID("id", "att_leavetotal");
        }

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from att_leavetotal");
			strSql.Append(" where id="+id);
			object obj = SqlServerHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null result, DBNull or a count of 0 all give false; any other count, such as 1,
			// gives true.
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
		public int  Add(TimeSystem.Model.att_leavetotal model)
		{
            // The GetMaxId value is not what the caller gets back; model.id ends up holding the
            // ExecuteInsert result.
            model.id = GetMaxId();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into att_leavetotal(");
			// The 27 columns here are matched one for one, in the same order, by the appends
			// below. A new column therefore needs a value added at the same position in the values
			// list.
			strSql.Append(" empno,empname,deptno,deptname,leavemonth,startdate,enddate,r1,r2,r3,r4,r5,r6,r7,r8,r9,r10,r11,r12,r13,r14,r15,r16,remark,operatorid,operatorname,updatetime");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@empno,");
			strSql.Append("@empname,");
			strSql.Append("@deptno,");
			strSql.Append("@deptname,");
			strSql.Append("@leavemonth,");
			// Dates are quoted literals built by DateTime.ToString in the current culture, not
			// parameters, so SQL Server must be able to read that culture's date format.
			strSql.Append("'"+model.startdate+"',");
			strSql.Append("'"+model.enddate+"',");
			// r1 to r16 go in as bare numbers in the current culture's number format. This relies
			// on "." as the decimal separator, because a "," would split one value into two.
			strSql.Append(model.r1+",");
			strSql.Append(model.r2+",");
			strSql.Append(model.r3+",");
			strSql.Append(model.r4+",");
			strSql.Append(model.r5+",");
			strSql.Append(model.r6+",");
			strSql.Append(model.r7+",");
			strSql.Append(model.r8+",");
			strSql.Append(model.r9+",");
			strSql.Append(model.r10+",");
			strSql.Append(model.r11+",");
			strSql.Append(model.r12+",");
			strSql.Append(model.r13+",");
			strSql.Append(model.r14+",");
			strSql.Append(model.r15+",");
			strSql.Append(model.r16+",");
			strSql.Append("@remark,");
			// operatorid is an integer literal and needs no quotes.
			strSql.Append(model.operatorid+",");
			strSql.Append("@operatorname,");
			strSql.Append("'"+model.updatetime+"'");
			strSql.Append(")");
			// The seven parameters are bound to the seven @ names in the values list by name, so
			// their order in this array does not have to follow the column order.
			SqlParameter[] parameters = {
					new SqlParameter("@empno", SqlDbType.VarChar),
					new SqlParameter("@empname", SqlDbType.VarChar),
					new SqlParameter("@deptno", SqlDbType.VarChar),
					new SqlParameter("@deptname", SqlDbType.VarChar),
					new SqlParameter("@leavemonth", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.VarChar),
					new SqlParameter("@operatorname", SqlDbType.VarChar)};
			// The null fallback means every @ name always gets a value, and missing text is stored
			// as empty text.
			parameters[0].Value = model.empno ?? "";
			parameters[1].Value = model.empname ?? "";
			parameters[2].Value = model.deptno ?? "";
			parameters[3].Value = model.deptname ?? "";
			parameters[4].Value = model.leavemonth ?? "";
			parameters[5].Value = model.remark ?? "";
			parameters[6].Value = model.operatorname ?? "";
			model.id = SqlServerHelper.ExecuteInsert(strSql.ToString(),parameters);
            return model.id;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(TimeSystem.Model.att_leavetotal model)
		{
			// All 27 data columns are written back, so every field of the model must hold the
			// intended value. A model loaded with GetModel carries NULL columns as defaults, and
			// those defaults are then stored.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update att_leavetotal set ");
			strSql.Append("empno=@empno,");
			strSql.Append("empname=@empname,");
			strSql.Append("deptno=@deptno,");
			strSql.Append("deptname=@deptname,");
			strSql.Append("leavemonth=@leavemonth,");
			strSql.Append("startdate='"+model.startdate+"',");
			strSql.Append("enddate='"+model.enddate+"',");
			strSql.Append("r1="+model.r1+",");
			strSql.Append("r2="+model.r2+",");
			strSql.Append("r3="+model.r3+",");
			strSql.Append("r4="+model.r4+",");
			strSql.Append("r5="+model.r5+",");
			strSql.Append("r6="+model.r6+",");
			strSql.Append("r7="+model.r7+",");
			strSql.Append("r8="+model.r8+",");
			strSql.Append("r9="+model.r9+",");
			strSql.Append("r10="+model.r10+",");
			strSql.Append("r11="+model.r11+",");
			strSql.Append("r12="+model.r12+",");
			strSql.Append("r13="+model.r13+",");
			strSql.Append("r14="+model.r14+",");
			strSql.Append("r15="+model.r15+",");
			strSql.Append("r16="+model.r16+",");
			strSql.Append("remark=@remark,");
			strSql.Append("operatorid="+model.operatorid+",");
			strSql.Append("operatorname=@operatorname,");
			strSql.Append("updatetime='"+model.updatetime+"'");
			// The leading space in " where" is what separates the clause from the closing quote of
			// the updatetime literal. The row is picked by model.id, and an unknown id changes
			// nothing.
			strSql.Append(" where id="+model.id+"");
			SqlParameter[] parameters = {
					new SqlParameter("@empno", SqlDbType.VarChar),
					new SqlParameter("@empname", SqlDbType.VarChar),
					new SqlParameter("@deptno", SqlDbType.VarChar),
					new SqlParameter("@deptname", SqlDbType.VarChar),
					new SqlParameter("@leavemonth", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.VarChar),
					new SqlParameter("@operatorname", SqlDbType.VarChar)};
			parameters[0].Value = model.empno ?? "";
			parameters[1].Value = model.empname ?? "";
			parameters[2].Value = model.deptno ?? "";
			parameters[3].Value = model.deptname ?? "";
			parameters[4].Value = model.leavemonth ?? "";
			parameters[5].Value = model.remark ?? "";
			parameters[6].Value = model.operatorname ?? "";
			SqlServerHelper.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete att_leavetotal ");
			strSql.Append(" where id="+id+"" );
			// The text-only ExecuteSql overload runs the statement because the id is already
			// inlined.
			SqlServerHelper.ExecuteSql(strSql.ToString());
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TimeSystem.Model.att_leavetotal GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from att_leavetotal ");
			strSql.Append(" where id="+id+"" );
			TimeSystem.Model.att_leavetotal model=new TimeSystem.Model.att_leavetotal();
			DataSet ds=SqlServerHelper.Query(strSql.ToString());
			model.id=id;
			// Every read below indexes Rows[0], and this row-count check is what keeps those reads
			// from throwing for an unknown id.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.empno=ds.Tables[0].Rows[0]["empno"].ToString();
				model.empname=ds.Tables[0].Rows[0]["empname"].ToString();
				model.deptno=ds.Tables[0].Rows[0]["deptno"].ToString();
				model.deptname=ds.Tables[0].Rows[0]["deptname"].ToString();
				model.leavemonth=ds.Tables[0].Rows[0]["leavemonth"].ToString();
				// For each nullable column, DBNull prints as empty text, so Parse runs only for
				// real values and a NULL keeps the model's default.
				if(ds.Tables[0].Rows[0]["startdate"].ToString()!="")
				{
					model.startdate=DateTime.Parse(ds.Tables[0].Rows[0]["startdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["enddate"].ToString()!="")
				{
					model.enddate=DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
				}
				// r1 to r16 are each parsed with decimal.Parse from the column's text form, which
				// uses the same current culture as ToString, so the value reads back as the number
				// stored.
				if(ds.Tables[0].Rows[0]["r1"].ToString()!="")
				{
					model.r1=decimal.Parse(ds.Tables[0].Rows[0]["r1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r2"].ToString()!="")
				{
					model.r2=decimal.Parse(ds.Tables[0].Rows[0]["r2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r3"].ToString()!="")
				{
					model.r3=decimal.Parse(ds.Tables[0].Rows[0]["r3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r4"].ToString()!="")
				{
					model.r4=decimal.Parse(ds.Tables[0].Rows[0]["r4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r5"].ToString()!="")
				{
					model.r5=decimal.Parse(ds.Tables[0].Rows[0]["r5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r6"].ToString()!="")
				{
					model.r6=decimal.Parse(ds.Tables[0].Rows[0]["r6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r7"].ToString()!="")
				{
					model.r7=decimal.Parse(ds.Tables[0].Rows[0]["r7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r8"].ToString()!="")
				{
					model.r8=decimal.Parse(ds.Tables[0].Rows[0]["r8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r9"].ToString()!="")
				{
					model.r9=decimal.Parse(ds.Tables[0].Rows[0]["r9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r10"].ToString()!="")
				{
					model.r10=decimal.Parse(ds.Tables[0].Rows[0]["r10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r11"].ToString()!="")
				{
					model.r11=decimal.Parse(ds.Tables[0].Rows[0]["r11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r12"].ToString()!="")
				{
					model.r12=decimal.Parse(ds.Tables[0].Rows[0]["r12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r13"].ToString()!="")
				{
					model.r13=decimal.Parse(ds.Tables[0].Rows[0]["r13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r14"].ToString()!="")
				{
					model.r14=decimal.Parse(ds.Tables[0].Rows[0]["r14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r15"].ToString()!="")
				{
					model.r15=decimal.Parse(ds.Tables[0].Rows[0]["r15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["r16"].ToString()!="")
				{
					model.r16=decimal.Parse(ds.Tables[0].Rows[0]["r16"].ToString());
				}
				// remark and operatorname are copied as text, so a NULL becomes an empty string.
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["operatorid"].ToString()!="")
				{
					// operatorid is parsed as an int, matching the integer literal that Add and
					// Update write for it.
					model.operatorid=int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
				}
				model.operatorname=ds.Tables[0].Rows[0]["operatorname"].ToString();
				if(ds.Tables[0].Rows[0]["updatetime"].ToString()!="")
				{
					model.updatetime=DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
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
			strSql.Append("select * from att_leavetotal ");
			// strWhere becomes the raw where clause; blank text lists every row, and a null value
			// throws on Trim.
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
