/*
 * Reads and writes att_month rows, each holding one employee's figures for an attendance month in
 * columns such as present, absent, latein, earlyout, the overtime and time columns, leave and
 * actualtime. Add and Update use no SqlParameter at all. Numbers and dates are formatted straight
 * into the SQL text, and every string is passed through SqlText so that its single quotes are
 * doubled inside a quoted literal. GetModel reverses this by parsing each column's text back into
 * int, decimal or DateTime. The two GetList overloads return DataSets, one built from a where
 * clause and one from a complete query.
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
    /// 数据访问类:att_month
    /// </summary>
    public class att_month : Iatt_month
    {
        public att_month()
        { }


        #region  BasicMethod

        /// <summary>
        /// 获取最大的ID,主要用于添加
        /// </summary>
        public int GetMaxId()
        {
            // Within this class it is called only by Add, as a first value for model.id that the
            // insert result then replaces.
            return SqlServerHelper.GetMaxID("id", "att_month");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // The statement is built in one append with id inlined; for example, id 12 gives
            // "select count(1) from att_month where id=12".
            strSql.Append("select count(1) from att_month where id=" + id + "");
            object obj = SqlServerHelper.GetSingle(strSql.ToString());
            int cmdresult;
            // Null and DBNull both count as 0, so neither reaches int.Parse.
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
        public int Add(TimeSystem.Model.att_month model)
        {
            model.id = GetMaxId();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into att_month(");
            // There are 30 columns, and each append below supplies the value at the same position,
            // so the column list and the value list must be edited together.
            strSql.Append("empid,empname,empno,deptno,deptname,attmonth,startdate,enddate,shouldpresent,present,absent,absentnum,worktime,latein,lateinnum,earlyout,earlyoutnum,generalovertime,restovertime,holidayovertime,generaltime,resttime,holidaytime,havepayleave,nopayleave,actualtime,operatorid,operatorname,updatetime,remark");
            strSql.Append(")");
            strSql.Append(" values (");
            // Numeric fields such as empid are written unquoted in their ToString form, while text
            // fields are wrapped in single quotes after SqlText.
            strSql.Append(model.empid + ",");
            // SqlText doubles embedded quotes, so a name containing it's is written as 'it''s' and
            // the literal stays closed where intended.
            strSql.Append("'" + SqlText(model.empname) + "',");
            strSql.Append("'" + SqlText(model.empno) + "',");
            strSql.Append("'" + SqlText(model.deptno) + "',");
            strSql.Append("'" + SqlText(model.deptname) + "',");
            strSql.Append("'" + SqlText(model.attmonth) + "',");
            // Dates do not go through SqlText; each is written inside quotes as its
            // DateTime.ToString text in the current culture, which the database must be able to
            // read.
            strSql.Append("'" + model.startdate + "',");
            strSql.Append("'" + model.enddate + "',");
            // The decimal figures use the current culture's number format. For example, 21.5 must
            // appear as 21.5, not 21,5, or the values list gains an extra item and no longer lines
            // up with the 30 columns.
            strSql.Append(model.shouldpresent + ",");
            strSql.Append(model.present + ",");
            strSql.Append(model.absent + ",");
            strSql.Append(model.absentnum + ",");
            strSql.Append(model.worktime + ",");
            strSql.Append(model.latein + ",");
            strSql.Append(model.lateinnum + ",");
            strSql.Append(model.earlyout + ",");
            strSql.Append(model.earlyoutnum + ",");
            strSql.Append(model.generalovertime + ",");
            strSql.Append(model.restovertime + ",");
            strSql.Append(model.holidayovertime + ",");
            strSql.Append(model.generaltime + ",");
            strSql.Append(model.resttime + ",");
            strSql.Append(model.holidaytime + ",");
            strSql.Append(model.havepayleave + ",");
            strSql.Append(model.nopayleave + ",");
            strSql.Append(model.actualtime + ",");
            strSql.Append(model.operatorid + ",");
            strSql.Append("'" + SqlText(model.operatorname) + "',");
            strSql.Append("'" + model.updatetime + "',");
            strSql.Append("'" + SqlText(model.remark) + "'");
            strSql.Append(")");
            // Every value is already in the text, so ExecuteInsert is called without parameters;
            // its return value becomes model.id and the method's result.
            model.id = SqlServerHelper.ExecuteInsert(strSql.ToString());
            return model.id;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(TimeSystem.Model.att_month model)
        {
            // All 30 data columns are overwritten from the model with the same quoting rules as
            // Add, so an unset field replaces the stored figure with the model's default.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update att_month set ");
            strSql.Append("empid=" + model.empid + ",");
            strSql.Append("empname='" + SqlText(model.empname) + "',");
            strSql.Append("empno='" + SqlText(model.empno) + "',");
            strSql.Append("deptno='" + SqlText(model.deptno) + "',");
            strSql.Append("deptname='" + SqlText(model.deptname) + "',");
            strSql.Append("attmonth='" + SqlText(model.attmonth) + "',");
            strSql.Append("startdate='" + model.startdate + "',");
            strSql.Append("enddate='" + model.enddate + "',");
            strSql.Append("shouldpresent=" + model.shouldpresent + ",");
            strSql.Append("present=" + model.present + ",");
            strSql.Append("absent=" + model.absent + ",");
            strSql.Append("absentnum=" + model.absentnum + ",");
            strSql.Append("worktime=" + model.worktime + ",");
            strSql.Append("latein=" + model.latein + ",");
            strSql.Append("lateinnum=" + model.lateinnum + ",");
            strSql.Append("earlyout=" + model.earlyout + ",");
            strSql.Append("earlyoutnum=" + model.earlyoutnum + ",");
            strSql.Append("generalovertime=" + model.generalovertime + ",");
            strSql.Append("restovertime=" + model.restovertime + ",");
            strSql.Append("holidayovertime=" + model.holidayovertime + ",");
            strSql.Append("generaltime=" + model.generaltime + ",");
            strSql.Append("resttime=" + model.resttime + ",");
            strSql.Append("holidaytime=" + model.holidaytime + ",");
            strSql.Append("havepayleave=" + model.havepayleave + ",");
            strSql.Append("nopayleave=" + model.nopayleave + ",");
            strSql.Append("actualtime=" + model.actualtime + ",");
            strSql.Append("operatorid=" + model.operatorid + ",");
            strSql.Append("operatorname='" + SqlText(model.operatorname) + "',");
            strSql.Append("updatetime='" + model.updatetime + "',");
            strSql.Append("remark='" + SqlText(model.remark) + "'");
            // The row is chosen by model.id, and the leading space keeps "where" apart from the
            // remark literal's closing quote. An id with no row updates nothing.
            strSql.Append(" where id=" + model.id + "");
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete att_month ");
            strSql.Append(" where id=" + id + "");
            // The id is inlined, so the text-only ExecuteSql overload is used.
            SqlServerHelper.ExecuteSql(strSql.ToString());
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TimeSystem.Model.att_month GetModel(int id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_month ");
            strSql.Append(" where id=" + id + "");
            TimeSystem.Model.att_month model = new TimeSystem.Model.att_month();
            DataSet ds = SqlServerHelper.Query(strSql.ToString());
            // model.id is set before the row check, but when no row matches the model is dropped
            // and null is returned.
            model.id = id;
            if (ds.Tables[0].Rows.Count > 0)
            {
                // empid, absentnum, lateinnum, earlyoutnum and operatorid are read with int.Parse
                // and the other figures with decimal.Parse, so a column holding a fraction such as
                // 3.5 would make int.Parse throw if it reached one of these int fields.
                if (ds.Tables[0].Rows[0]["empid"].ToString() != "")
                {
                    model.empid = int.Parse(ds.Tables[0].Rows[0]["empid"].ToString());
                }
                model.empname = ds.Tables[0].Rows[0]["empname"].ToString();
                model.empno = ds.Tables[0].Rows[0]["empno"].ToString();
                model.deptno = ds.Tables[0].Rows[0]["deptno"].ToString();
                model.deptname = ds.Tables[0].Rows[0]["deptname"].ToString();
                // attmonth is text in both directions, written quoted through SqlText and read
                // back with ToString, so its format is whatever the caller stored.
                model.attmonth = ds.Tables[0].Rows[0]["attmonth"].ToString();
                if (ds.Tables[0].Rows[0]["startdate"].ToString() != "")
                {
                    model.startdate = DateTime.Parse(ds.Tables[0].Rows[0]["startdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["enddate"].ToString() != "")
                {
                    model.enddate = DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
                }
                // In each of these numeric checks, a NULL column yields empty text, which skips
                // Parse and leaves the model's default.
                if (ds.Tables[0].Rows[0]["shouldpresent"].ToString() != "")
                {
                    model.shouldpresent = decimal.Parse(ds.Tables[0].Rows[0]["shouldpresent"].ToString());
                }
                if (ds.Tables[0].Rows[0]["present"].ToString() != "")
                {
                    model.present = decimal.Parse(ds.Tables[0].Rows[0]["present"].ToString());
                }
                if (ds.Tables[0].Rows[0]["absent"].ToString() != "")
                {
                    model.absent = decimal.Parse(ds.Tables[0].Rows[0]["absent"].ToString());
                }
                if (ds.Tables[0].Rows[0]["absentnum"].ToString() != "")
                {
                    model.absentnum = int.Parse(ds.Tables[0].Rows[0]["absentnum"].ToString());
                }
                if (ds.Tables[0].Rows[0]["worktime"].ToString() != "")
                {
                    model.worktime = decimal.Parse(ds.Tables[0].Rows[0]["worktime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["latein"].ToString() != "")
                {
                    model.latein = decimal.Parse(ds.Tables[0].Rows[0]["latein"].ToString());
                }
                if (ds.Tables[0].Rows[0]["lateinnum"].ToString() != "")
                {
                    model.lateinnum = int.Parse(ds.Tables[0].Rows[0]["lateinnum"].ToString());
                }
                if (ds.Tables[0].Rows[0]["earlyout"].ToString() != "")
                {
                    model.earlyout = decimal.Parse(ds.Tables[0].Rows[0]["earlyout"].ToString());
                }
                if (ds.Tables[0].Rows[0]["earlyoutnum"].ToString() != "")
                {
                    model.earlyoutnum = int.Parse(ds.Tables[0].Rows[0]["earlyoutnum"].ToString());
                }
                if (ds.Tables[0].Rows[0]["generalovertime"].ToString() != "")
                {
                    model.generalovertime = decimal.Parse(ds.Tables[0].Rows[0]["generalovertime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["restovertime"].ToString() != "")
                {
                    model.restovertime = decimal.Parse(ds.Tables[0].Rows[0]["restovertime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["holidayovertime"].ToString() != "")
                {
                    model.holidayovertime = decimal.Parse(ds.Tables[0].Rows[0]["holidayovertime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["generaltime"].ToString() != "")
                {
                    model.generaltime = decimal.Parse(ds.Tables[0].Rows[0]["generaltime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["resttime"].ToString() != "")
                {
                    model.resttime = decimal.Parse(ds.Tables[0].Rows[0]["resttime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["holidaytime"].ToString() != "")
                {
                    model.holidaytime = decimal.Parse(ds.Tables[0].Rows[0]["holidaytime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["havepayleave"].ToString() != "")
                {
                    model.havepayleave = decimal.Parse(ds.Tables[0].Rows[0]["havepayleave"].ToString());
                }
                if (ds.Tables[0].Rows[0]["nopayleave"].ToString() != "")
                {
                    model.nopayleave = decimal.Parse(ds.Tables[0].Rows[0]["nopayleave"].ToString());
                }
                if (ds.Tables[0].Rows[0]["actualtime"].ToString() != "")
                {
                    model.actualtime = decimal.Parse(ds.Tables[0].Rows[0]["actualtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["operatorid"].ToString() != "")
                {
                    model.operatorid = int.Parse(ds.Tables[0].Rows[0]["operatorid"].ToString());
                }
                model.operatorname = ds.Tables[0].Rows[0]["operatorname"].ToString();
                if (ds.Tables[0].Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
                }
                // Columns are looked up by name, so the order of these reads does not need to
                // follow the column order used by Add and Update.
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from att_month ");
            // A blank filter returns every month row; otherwise strWhere is placed after "where"
            // as raw T-SQL, and a null value throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by id ");
            return SqlServerHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public DataSet GetList(string strWhere, int contion)
        {
            // This overload runs its first argument as a complete SQL statement, not as a where
            // clause, so callers pass a full select. The DataSet comes back in whatever order that
            // text specifies.
            return SqlServerHelper.Query(strWhere.ToString());
        }
        #endregion  BasicMethod

        /// <summary>
        /// Makes a string fit inside a single-quoted T-SQL literal by doubling each quote, so it's
        /// becomes it''s. A null stays null, and because C# concatenation treats null as empty, the
        /// statement then gets '' (empty text) instead of NULL.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
