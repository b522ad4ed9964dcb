/*
 * Reads and writes rows of the att_overTimeTotal table. Each row holds employee and department
 * text, an OverTimemonth text, a start and end date, six decimal amounts r1 to r6, a remark and
 * operator details. Every method builds one complete SQL string in a StringBuilder and passes it
 * to SqlServerHelper, and the class keeps no state between calls. Text values go through SqlText
 * before being put inside quotes, while dates and numbers are written inline in their ToString
 * form. Add returns the id reported by ExecuteInsert, GetModel maps one row back to a model or
 * returns null, and GetList returns a DataSet sorted by id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TimeSystem.IDAL;
using TimeSystem.DBUtility;

namespace TimeSystem.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:att_overTimeTotal
    /// </summary>
    public class att_overTimeTotal : Iatt_overTimeTotal
    {
        public att_overTimeTotal()
        { }


        #region  BasicMethod

        /// <summary>
        /// 获取最大的ID,主要用于添加
        /// </summary>
        public int GetMaxId()
        {
            // Asks the helper for the maximum value of the id column in this table.
            return SqlServerHelper.GetMaxID("id", "att_overTimeTotal");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // id is an int, so the inline text is only digits and an optional sign; count(1) gives
            // 0 or the number of matching rows.
            strSql.Append("select count(1) from att_overTimeTotal where id=" + id + "");
            object obj = SqlServerHelper.GetSingle(strSql.ToString());
            int cmdresult;
            // A null or DBNull scalar counts as 0. For example, a count of 1 parses to cmdresult 1
            // and the method returns true.
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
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
        public int Add(TimeSystem.Model.att_overTimeTotal model)
        {
            model.id = GetMaxId();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into att_overTimeTotal(");
            // The column list leaves out id. The values appended below must keep this exact order
            // and count of 17 columns.
            strSql.Append(" empno,empname,deptno,deptname,OverTimemonth,startdate,enddate,r1,r2,r3,r4,r5,r6,remark,operatorid,operatorname,updatetime");
            strSql.Append(")");
            strSql.Append(" values (");
            // SqlText doubles every single quote, so it's becomes it''s inside the literal. A null
            // value concatenates as empty text, which stores ''.
            strSql.Append("'" + SqlText(model.empno) + "',");
            strSql.Append("'" + SqlText(model.empname) + "',");
            strSql.Append("'" + SqlText(model.deptno) + "',");
            strSql.Append("'" + SqlText(model.deptname) + "',");
            strSql.Append("'" + SqlText(model.OverTimemonth) + "',");
            // startdate, enddate and updatetime are quoted in their DateTime.ToString form, and
            // SQL Server converts that text to a date.
            strSql.Append("'" + model.startdate + "',");
            strSql.Append("'" + model.enddate + "',");
            // r1 to r6 and operatorid are written unquoted as numeric literals.
            strSql.Append(model.r1 + ",");
            strSql.Append(model.r2 + ",");
            strSql.Append(model.r3 + ",");
            strSql.Append(model.r4 + ",");
            strSql.Append(model.r5 + ",");
            strSql.Append(model.r6 + ",");
            strSql.Append("'" + SqlText(model.remark) + "',");
            strSql.Append(model.operatorid + ",");
            strSql.Append("'" + SqlText(model.operatorname) + "',");
            strSql.Append("'" + model.updatetime + "'");
            strSql.Append(")");
            // ExecuteInsert's result is stored back on the caller's model as well as returned, so
            // both hold the stored id.
            model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
            return model.id;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(TimeSystem.Model.att_overTimeTotal model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except id is rewritten, so the caller must pass a fully populated
            // model; any field left at its default overwrites the stored value.
            strSql.Append("update att_overTimeTotal set ");
            strSql.Append("empno='" + SqlText(model.empno) + "',");
            strSql.Append("empname='" + SqlText(model.empname) + "',");
            strSql.Append("deptno='" + SqlText(model.deptno) + "',");
            strSql.Append("deptname='" + SqlText(model.deptname) + "',");
            strSql.Append("OverTimemonth='" + SqlText(model.OverTimemonth) + "',");
            strSql.Append("startdate='" + model.startdate + "',");
            strSql.Append("enddate='" + model.enddate + "',");
            strSql.Append("r1=" + model.r1 + ",");
            strSql.Append("r2=" + model.r2 + ",");
            strSql.Append("r3=" + model.r3 + ",");
            strSql.Append("r4=" + model.r4 + ",");
            strSql.Append("r5=" + model.r5 + ",");
            strSql.Append("r6=" + model.r6 + ",");
            strSql.Append("remark='" + SqlText(model.remark) + "',");
            strSql.Append("operatorid=" + model.operatorid + ",");
            strSql.Append("operatorname='" + SqlText(model.operatorname) + "',");
            strSql.Append("updatetime='" + model.updatetime + "'");
            // The where clause on id limits the update to that row. If no row has the id, nothing
            // changes and no error is raised here, because ExecuteSql's result is not read.
            strSql.Append(" where id=" + model.id + "");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {

            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts delete without from; this removes only the row whose id matches.
            strSql.Append("delete att_overTimeTotal ");
            strSql.Append(" where id=" + id + "");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TimeSystem.Model.att_overTimeTotal GetModel(int id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_overTimeTotal ");
            strSql.Append(" where id=" + id + "");
            TimeSystem.Model.att_overTimeTotal model = new TimeSystem.Model.att_overTimeTotal();
            DataSet ds = SqlServerHelper.Query(strSql.ToString());
            // id is set before the row check, but when no row matches the method returns null, so
            // the caller only sees this id on a found row.
            model.id = id;
            // Only the first row of the first returned table is read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Text columns take the cell's ToString directly, so a NULL becomes an empty
                // string rather than null.
                model.empno = ds.Tables[0].Rows[0]["empno"].ToString();
                model.empname = ds.Tables[0].Rows[0]["empname"].ToString();
                model.deptno = ds.Tables[0].Rows[0]["deptno"].ToString();
                model.deptname = ds.Tables[0].Rows[0]["deptname"].ToString();
                model.OverTimemonth = ds.Tables[0].Rows[0]["OverTimemonth"].ToString();
                // DBNull.ToString() yields "", so a NULL column skips the parse and the model
                // field keeps its default. For example, a NULL startdate leaves model.startdate
                // untouched.
                if (ds.Tables[0].Rows[0]["startdate"].ToString() != "")
                {
                    model.startdate = DateTime.Parse(ds.Tables[0].Rows[0]["startdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["enddate"].ToString() != "")
                {
                    model.enddate = DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
                }
                // A non-empty r1 cell is parsed with decimal.Parse; the same pattern repeats for
                // r2 to r6.
                if (ds.Tables[0].Rows[0]["r1"].ToString() != "")
                {
                    model.r1 = decimal.Parse(ds.Tables[0].Rows[0]["r1"].ToString());
                }
                if (ds.Tables[0].Rows[0]["r2"].ToString() != "")
                {
                    model.r2 = decimal.Parse(ds.Tables[0].Rows[0]["r2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["r3"].ToString() != "")
                {
                    model.r3 = decimal.Parse(ds.Tables[0].Rows[0]["r3"].ToString());
                }
                if (ds.Tables[0].Rows[0]["r4"].ToString() != "")
                {
                    model.r4 = decimal.Parse(ds.Tables[0].Rows[0]["r4"].ToString());
                }
                if (ds.Tables[0].Rows[0]["r5"].ToString() != "")
                {
                    model.r5 = decimal.Parse(ds.Tables[0].Rows[0]["r5"].ToString());
                }
                if (ds.Tables[0].Rows[0]["r6"].ToString() != "")
                {
                    model.r6 = decimal.Parse(ds.Tables[0].Rows[0]["r6"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["operatorid"].ToString() != "")
                {
                    model.operatorid = int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
                }
                model.operatorname = ds.Tables[0].Rows[0]["operatorname"].ToString();
                if (ds.Tables[0].Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
                }
                return model;
            }
            else
            {
                // Callers get null, not an empty model, when no row has this id.
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_overTimeTotal ");
            // strWhere must not be null, because Trim would throw. An empty or blank value returns
            // every row.
            if (strWhere.Trim() != "")
            {
                // The condition is appended exactly as given, so it must be complete SQL condition
                // text with its own quoting.
                strSql.Append(" where " + strWhere);
            }
            // Rows always come back sorted by id in ascending order.
            strSql.Append(" order by id ");
            return SqlServerHelper.Query(strSql.ToString());
        }
        #endregion  BasicMethod

        /// <summary>
        /// Returns null for null input, which concatenation then writes as an empty literal.
        /// Otherwise every ' becomes '', so the text cannot end the surrounding quoted literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
