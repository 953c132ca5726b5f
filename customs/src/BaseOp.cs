using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using customs_bll;
using GlobaVariable;

namespace customs
{
    /// <summary>
    /// The program's shared operations: its ini settings, messages, the main window's tab
    /// operations that the modules call, sign-out and the database backup.
    /// </summary>
    public static class BaseOp
    {
        public delegate void AddButton(Form arg_frm);

        public delegate void RemoveButton(string arg_name);

        public delegate void SelectButton(string arg_winname);

        public delegate void deleButtonItem_Click(object sender, EventArgs e);

        public static AddButton Addtab;

        public static RemoveButton Removetab;

        public static SelectButton SelectTab;

        public static deleButtonItem_Click ButtonItem_Click;

        public static deleButtonItem_Click ButtonItem_Open;

        private static string IniFile
        {
            get { return Application.StartupPath + "\\customs.ini"; }
        }

        /// <summary>
        /// The value of key in [section] of customs.ini in the program's folder, or arg_default
        /// when either is missing.
        /// </summary>
        public static string ReadIniData(string section, string key, string arg_default)
        {
            if (!File.Exists(IniFile))
            {
                return arg_default;
            }
            string current = "";
            foreach (string line in File.ReadAllLines(IniFile, Encoding.UTF8))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2);
                }
                else if (current == section && text.StartsWith(key + "="))
                {
                    return text.Substring(key.Length + 1);
                }
            }
            return arg_default;
        }

        public static void WriteIniData(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(IniFile))
            {
                lines.AddRange(File.ReadAllLines(IniFile, Encoding.UTF8));
            }
            int at = lines.IndexOf("[" + section + "]");
            if (at < 0)
            {
                lines.Add("[" + section + "]");
                at = lines.Count - 1;
            }
            int end = at + 1;
            while (end < lines.Count && !lines[end].StartsWith("[") && !lines[end].StartsWith(key + "="))
            {
                end++;
            }
            if (end < lines.Count && lines[end].StartsWith(key + "="))
            {
                lines[end] = key + "=" + value;
            }
            else
            {
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(IniFile, lines.ToArray(), Encoding.UTF8);
        }

        public static DialogResult Msg(string text)
        {
            return Msg(text, 1);
        }

        /// <summary>
        /// Mode 2 asks Yes or No; any other mode only tells.
        /// </summary>
        public static DialogResult Msg(string text, int mode)
        {
            if (mode == 2)
            {
                return MessageBox.Show(text, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return MessageBox.Show(text, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Forgets the signed-in user.
        /// </summary>
        public static void SetLogOut()
        {
            Var.Userid = 0;
            Var.Userno = null;
            Var.Username = null;
            Var.userpwd = null;
            Var.Orgid = 0;
            Var.OrgName = null;
            Var.fullname = null;
            Var.role = null;
        }

        /// <summary>
        /// Has the service copy its database to a file named by the date and time, beside it.
        /// </summary>
        public static void BackupDataBase()
        {
            new CallService().ExcStr("VACUUM INTO @file",
                new Dictionary<string, object> { { "@file", "customs" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".db" } });
        }
    }
}
