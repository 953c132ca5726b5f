// Stand-in for the customs service, the maker's server, which can't be had. A console program
// run under Mono: it listens on the address given on its command line and answers CallService's
// two calls, ReturnDataSet and ExcStr, by running the SQL with its named values on an SQLite file
// through Mono.Data.Sqlite, creating the file from the schema when it is missing.
//   mono CustomsService.exe [address, http://127.0.0.1:8765/] [database file, customs.db] [schema file]
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;

namespace CustomsService
{
    public static class Program
    {
        private static DbConnection connection;

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            string database = args.Length > 1 ? args[1] : "customs.db";
            string schema = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "customs.sql");
            bool created = !File.Exists(database);
            Type sqlite = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            connection = (DbConnection)Activator.CreateInstance(sqlite, "Data Source=" + database);
            connection.Open();
            if (created)
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(schema);
                    command.ExecuteNonQuery();
                }
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Console.WriteLine("customs service stand-in on " + address + ", database " + database);
            while (true)
            {
                Answer(listener.GetContext());
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string answer;
            try
            {
                DataSet request = new DataSet();
                request.ReadXml(new StreamReader(context.Request.InputStream, Encoding.UTF8), XmlReadMode.ReadSchema);
                DataRow call = request.Tables[0].Rows[0];
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = (string)call["sql"];
                    foreach (DataColumn column in call.Table.Columns)
                    {
                        if (column.ColumnName != "sql")
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = column.ColumnName;
                            parameter.Value = call[column];
                            command.Parameters.Add(parameter);
                        }
                    }
                    if (context.Request.Url.AbsolutePath.EndsWith("/ReturnDataSet"))
                    {
                        DbDataAdapter adapter = DbProviderFactories.GetFactory(connection).CreateDataAdapter();
                        adapter.SelectCommand = command;
                        DataSet result = new DataSet();
                        adapter.Fill(result);
                        StringWriter xml = new StringWriter();
                        result.WriteXml(xml, XmlWriteMode.WriteSchema);
                        answer = xml.ToString();
                    }
                    else
                    {
                        answer = command.ExecuteNonQuery().ToString();
                    }
                }
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                answer = ex.Message;
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
