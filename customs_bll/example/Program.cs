using System;
using System.Data;
using customs_bll;
using GlobaVariable;

namespace FeeAuditingExample
{
    /// <summary>
    /// Audits the fees of the first document awaiting audit, as a signed-in user of organisation 1
    /// does, through the customs service at the address in App.config.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Var.Orgid = 1;
            Var.Userid = 1;
            Var.Username = "管理员";
            FeeAuditing fee = new FeeAuditing();

            DataTable waiting = fee.RetrieveRow().Tables[0];
            Console.WriteLine("RetrieveRow(): " + waiting.Rows.Count + " documents awaiting fee audit");
            foreach (DataRow row in waiting.Rows)
            {
                Console.WriteLine("  " + row["xuanzedanju"] + " " + row["id"] + " " + row["shenqingdanweimingcheng"] + " / " + row["baoguandanweimingcheng"]);
            }

            DataTable declarations = fee.RetrieveRow("bg_baoshenweituo", "a.deleted=0").Tables[0];
            Console.WriteLine("RetrieveRow(\"bg_baoshenweituo\", \"a.deleted=0\"): " + declarations.Rows.Count + " rows");
            if (declarations.Rows.Count > 0)
            {
                long id = Convert.ToInt64(declarations.Rows[0]["id"]);
                Console.WriteLine("Approve(\"bg_baoshenweituo\", " + id + ", \"1\"): " + fee.Approve("bg_baoshenweituo", id, "1"));
            }
        }
    }
}
