using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using GlobaVariable;

namespace customs_bll
{
    /// <summary>
    /// Client of the customs service at Var.url. The SQL and its named values go over HTTP as a
    /// one-row table's XML with its schema, so the values keep their types; a statement the
    /// service refuses comes back as an exception carrying the service's message.
    /// </summary>
    public class CallService
    {
        public DataSet ReturnDataSet(string sql)
        {
            return ReturnDataSet(sql, null);
        }

        public DataSet ReturnDataSet(string sql, IDictionary<string, object> values)
        {
            DataSet CurrentDs = new DataSet();
            CurrentDs.ReadXml(new StringReader(Call("ReturnDataSet", sql, values)), XmlReadMode.ReadSchema);
            return CurrentDs;
        }

        public int ExcStr(string sql)
        {
            return ExcStr(sql, null);
        }

        /// <summary>
        /// Returns the number of rows the statement changed.
        /// </summary>
        public int ExcStr(string sql, IDictionary<string, object> values)
        {
            return int.Parse(Call("ExcStr", sql, values));
        }

        private static string Call(string method, string sql, IDictionary<string, object> values)
        {
            DataTable call = new DataTable("call");
            call.Columns.Add("sql", typeof(string));
            values = values ?? new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> value in values)
            {
                call.Columns.Add(value.Key, value.Value == null ? typeof(string) : value.Value.GetType());
            }
            DataRow row = call.NewRow();
            row["sql"] = sql;
            foreach (KeyValuePair<string, object> value in values)
            {
                row[value.Key] = value.Value ?? DBNull.Value;
            }
            call.Rows.Add(row);
            StringWriter request = new StringWriter();
            call.WriteXml(request, XmlWriteMode.WriteSchema);
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                try
                {
                    return client.UploadString(Var.url.TrimEnd('/') + "/" + method, request.ToString());
                }
                catch (WebException ex)
                {
                    if (ex.Response == null)
                    {
                        throw;
                    }
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        throw new Exception(reader.ReadToEnd(), ex);
                    }
                }
            }
        }
    }
}
