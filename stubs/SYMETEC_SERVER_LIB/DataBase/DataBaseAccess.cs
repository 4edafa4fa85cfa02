// Stand-in for SYMETEC_SERVER_LIB.DataBase.DataBaseAccess (the maker's SQL Server access, not to be had
// here, nor SQL Server and the product's procedures). The connection string names a data folder:
// - every ExecProcedure appends one JSON line to <folder>/calls.jsonl: the procedure and its parameters
//   (a table parameter as its rows);
// - it answers from <folder>/<procedure>.json, {"ReturnValue": 0, "Rows": [ {...}, ... ]}, both optional;
//   no file means no rows and return value 0;
// - the procedure CheckLicense is always refused, whatever the folder holds.
// No procedure logic is here: what a procedure would compute is what the data folder holds.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SYMETEC_SERVER_LIB.Constant;

namespace SYMETEC_SERVER_LIB.DataBase
{
    public class DataBaseAccess : IDisposable
    {
        private const string LICENSE_PROCEDURE = "CheckLicense";
        private static readonly object callsLock = new object();

        private readonly string dataFolder;
        private readonly string procedureName;
        private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// Opens the access for one procedure; fails when the data folder does not exist.
        /// </summary>
        public DataBaseAccess(string connectionString, string procedureName)
        {
            if (!Directory.Exists(connectionString))
            {
                throw new DirectoryNotFoundException("database not found: " + connectionString);
            }
            this.dataFolder = connectionString;
            this.procedureName = procedureName;
            this.ReturnValue = SqlServerConstant.RETURN_VALUE.NORMAL;
        }

        /// <summary>
        /// The procedure's return value (readable after Dispose)
        /// </summary>
        public SqlServerConstant.RETURN_VALUE ReturnValue { get; private set; }

        public void SetParam(string name, SqlDbType type, object value)
        {
            RemoveParam(name);
            parameters.Add(new KeyValuePair<string, object>(name, value));
        }

        public void SetParam<T>(string name, T value)
        {
            SetParam(name, SqlDbType.Variant, value);
        }

        public void RemoveParam(string name)
        {
            parameters.RemoveAll(p => p.Key == name);
        }

        public void ExecProcedure()
        {
            execute();
        }

        public IEnumerable<T> ExecProcedure<T>()
        {
            return execute().Select(row => row.ToObject<T>()).ToList();
        }

        public void ExecProcedure(DataSet ds)
        {
            List<JObject> rows = execute();
            DataTable table = new DataTable(procedureName);
            foreach (JProperty column in rows.SelectMany(r => r.Properties()))
            {
                if (!table.Columns.Contains(column.Name))
                {
                    table.Columns.Add(column.Name, typeof(object));
                }
            }
            foreach (JObject row in rows)
            {
                DataRow dr = table.NewRow();
                foreach (JProperty column in row.Properties())
                {
                    dr[column.Name] = toValue(column.Value) ?? DBNull.Value;
                }
                table.Rows.Add(dr);
            }
            ds.Tables.Add(table);
        }

        public void Dispose()
        {
        }

        private List<JObject> execute()
        {
            JObject call = new JObject { ["Procedure"] = procedureName };
            JObject prms = new JObject();
            foreach (KeyValuePair<string, object> p in parameters)
            {
                DataTable table = p.Value as DataTable;
                prms[p.Key] = table != null ? JArray.FromObject(table) : p.Value == null || p.Value is DBNull ? JValue.CreateNull() : JToken.FromObject(p.Value);
            }
            call["Params"] = prms;
            lock (callsLock)
            {
                File.AppendAllText(Path.Combine(dataFolder, "calls.jsonl"), call.ToString(Formatting.None) + "\n");
            }

            List<JObject> rows = new List<JObject>();
            string answer = Path.Combine(dataFolder, procedureName + ".json");
            if (procedureName == LICENSE_PROCEDURE)
            {
                ReturnValue = SqlServerConstant.RETURN_VALUE.NG;
                return rows;
            }
            if (File.Exists(answer))
            {
                JObject json = JObject.Parse(File.ReadAllText(answer));
                ReturnValue = (SqlServerConstant.RETURN_VALUE)((int?)json["ReturnValue"] ?? 0);
                rows.AddRange(((JArray)json["Rows"] ?? new JArray()).Cast<JObject>());
            }
            return rows;
        }

        // A whole number that fits is an int, as an INT column would be.
        private static object toValue(JToken token)
        {
            object value = ((JValue)token).Value;
            if (value is long l && l >= int.MinValue && l <= int.MaxValue)
            {
                return (int)l;
            }
            return value;
        }
    }
}
