// Part of the SQL Server stand-in (stubs/SqlServer): runs the T-SQL that the schema and the DAL
// classes use on SQLite (Mono.Data.Sqlite) and types the results from the declared column types.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace SqlServerStub
{
    public class SqliteStore
    {
        public class Result
        {
            public List<Column> Columns;
            public List<object[]> Rows = new List<object[]>();
            public long Count;
        }

        const string IsoFormat = "yyyy-MM-dd HH:mm:ss.fff";
        readonly DbConnection connection;

        public SqliteStore(string file, string schemaFile)
        {
            bool isNew = !File.Exists(file);
            Type type = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            connection = (DbConnection)Activator.CreateInstance(type, "Data Source=" + file + ";Version=3");
            connection.Open();
            if (isNew)
            {
                string script = File.ReadAllText(schemaFile);
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0) Execute(batch, new Dictionary<string, object>());
                }
            }
        }

        /// <summary>Runs one batch; one Result for each statement's rows or count.</summary>
        public List<Result> Execute(string sql, Dictionary<string, object> parameters)
        {
            lock (connection)
            {
                var results = new List<Result>();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = Translate(sql);
                    foreach (KeyValuePair<string, object> p in parameters)
                    {
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = p.Key;
                        parameter.Value = ToSqlite(p.Value);
                        command.Parameters.Add(parameter);
                    }
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            var result = new Result();
                            if (reader.FieldCount > 0)
                            {
                                while (reader.Read())
                                {
                                    var row = new object[reader.FieldCount];
                                    reader.GetValues(row);
                                    result.Rows.Add(row);
                                }
                                result.Columns = Describe(reader, result.Rows);
                                result.Count = result.Rows.Count;
                            }
                            else
                            {
                                result.Count = Math.Max(reader.RecordsAffected, 0);
                            }
                            results.Add(result);
                        } while (reader.NextResult());
                    }
                }
                return results;
            }
        }

        static object ToSqlite(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString(IsoFormat, CultureInfo.InvariantCulture);
            // Decimal parameters are passed as double here, so digits beyond a double's precision
            // are lost, unlike SQL Server, which keeps the exact decimal value.
            if (value is decimal) return (double)(decimal)value;
            return value;
        }

        /// <summary>The T-SQL of the schema and the DAL classes, as SQLite takes it.</summary>
        public static string Translate(string sql)
        {
            // identity columns become autoincrement rowid aliases, which like SQL Server's never
            // reuse the id of a deleted row; SCOPE_IDENTITY() reads back the id last inserted
            sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)\s*primary\s+key", "integer primary key autoincrement", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bscope_identity\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            // "insert into t(...) output inserted.c values/select ..." returns c as SQLite's "returning c"
            sql = Regex.Replace(sql, @"\)\s*output\s+inserted\.(\w+)(.*)$", ")$2 returning $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // The locking hints are simply dropped, so these statements get none of the update and
            // range locks SQL Server takes for them.
            sql = Regex.Replace(sql, @"\s+with\s*\(\s*updlock\s*,\s*holdlock\s*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\(\s*max\s*\)", "(-1)", RegexOptions.IgnoreCase);
            // "delete <table> where" without FROM
            sql = Regex.Replace(sql, @"^(\s*delete)\s+(?!from\b)", "$1 from ", RegexOptions.IgnoreCase);
            // date literals as DateTime.ToString() wrote them are kept as sortable ISO text
            return Regex.Replace(sql, @"'(\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}(?:[ T]\d{1,2}:\d{2}(?::\d{2}(?:\.\d+)?)?(?:\s*[AaPp][Mm])?)?)'", m =>
            {
                DateTime d;
                return DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                    ? "'" + d.ToString(IsoFormat, CultureInfo.InvariantCulture) + "'" : m.Value;
            });
        }

        static List<Column> Describe(DbDataReader reader, List<object[]> rows)
        {
            var columns = new List<Column>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var c = new Column { Name = reader.GetName(i) };
                string declared = (reader.GetDataTypeName(i) ?? "").ToLowerInvariant();
                Match size = Regex.Match(declared, @"\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\)");
                string name = Regex.Replace(declared, @"\(.*", "").Trim();
                int length = size.Success ? int.Parse(size.Groups[1].Value) : -1;
                if (name.Length == 0 || name == "numeric" && !size.Success) name = Sample(rows, i);
                switch (name)
                {
                    // Bit, tinyint and smallint columns all come back as 4-byte integers, whereas
                    // SQL Server sends bit as a bit value and the small integers in their own
                    // sizes.
                    case "int": case "integer": case "smallint": case "tinyint": case "bit":
                        c.Type = 0x26; c.Length = 4; break;
                    case "bigint":
                        c.Type = 0x26; c.Length = 8; break;
                    case "float": case "real": case "double":
                        c.Type = 0x6D; c.Length = 8; break;
                    // Money columns are reported as decimal with precision 18 and scale 0 when no
                    // size is declared, not as SQL Server's money type.
                    case "decimal": case "numeric": case "money":
                        c.Type = 0x6A;
                        c.Precision = (byte)(length > 0 ? length : 18);
                        c.Scale = (byte)(size.Success && size.Groups[2].Success ? int.Parse(size.Groups[2].Value) : 0);
                        break;
                    case "datetime": case "smalldatetime": case "date":
                        // Date columns are reported as datetime with a time part, unlike SQL
                        // Server's separate date type.
                        c.Type = 0x6F; c.Length = 8; break;
                    case "varbinary": case "binary": case "image": case "blob":
                        c.Type = 0xA5; c.Length = length > 0 && length <= 8000 ? length : 0xFFFF; break;
                    case "varchar": case "char": case "text":
                        c.Type = 0xA7; c.Length = length > 0 && length <= 8000 ? length : 0xFFFF; break;
                    default:
                        // Nvarchar columns of any declared length fall here and are reported as
                        // (max), unlike SQL Server, which reports the declared length.
                        c.Type = 0xE7; c.Length = 0xFFFF; break;
                }
                columns.Add(c);
                foreach (object[] row in rows) row[i] = Convert(c, row[i]);
            }
            return columns;
        }

        /// <summary>The type of an expression column, from its first value.</summary>
        static string Sample(List<object[]> rows, int i)
        {
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v == null || v is DBNull) continue;
                // Expression columns are typed from their first non-null value, and all-null or
                // empty results become int. SQL Server derives the type from the expression
                // itself.
                if (v is long) return (long)v > int.MaxValue || (long)v < int.MinValue ? "bigint" : "int";
                if (v is double) return "float";
                if (v is byte[]) return "varbinary";
                return "nvarchar";
            }
            return "int";
        }

        static object Convert(Column c, object v)
        {
            if (v == null || v is DBNull) return null;
            try
            {
                switch (c.Type)
                {
                    case 0x6F:
                        DateTime d;
                        if (v is DateTime) return v;
                        string s = System.Convert.ToString(v, CultureInfo.InvariantCulture);
                        if (DateTime.TryParseExact(s, IsoFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                        return DateTime.TryParse(s, out d) ? (object)d : null;
                    case 0x26: return System.Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    case 0x6D: return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    case 0x6A: return System.Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    default: return v is byte[] ? v : System.Convert.ToString(v, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
