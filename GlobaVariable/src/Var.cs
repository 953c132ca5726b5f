/*
 * Keeps process-wide state in public static fields: user identity, organization details, screen
 * size, flags and cached DataTables. Nothing locks them, so any thread can read or overwrite a
 * value at any time. Only url is set during type initialization; every other field stays null or
 * zero until some code assigns it.
 */
using System.Data;
using System.Runtime.CompilerServices;
namespace GlobaVariable
{
	public static class Var
	{
		public static string Userno;

		public static long Userid;

		public static string Username;

		public static string Duty;

		public static string url;

		/// <summary>
		/// Each DataTable field starts null, so readers must check for null before use.
		/// </summary>
		public static DataTable SysCodeTable;

		public static DataTable Curtable;

		public static DataTable client;

		public static DataTable Feetable;

		public static DataTable role;

		public static DataTable sales;

		public static DataTable UserfeeRole;

		public static DataTable account;

		public static DataTable billreport;

		public static DataTable Syspara;

		public static string systemtips;

		public static string systrends;

		public static string userpwd;

		public static string Curshortname;

		public static string fullname;

		public static long companyid;

		public static string RptPath;

		public static long workgroupid;

		public static string Computername;

		public static string computerIp;

		public static string salesrole;

		public static string ifaudit;

		public static string iftab;

		public static string ifdel;

		/// <summary>
		/// Both screen dimensions default to zero until assigned.
		/// </summary>
		public static int screenwidth;

		public static int screenheith;

		public static string userstatus;

		public static string LogoUrl;

		public static string SignetUrl;

		public static string englishname;

		public static string address;

		public static string tel;

		public static string fax;

		public static string email;

		public static string orgbank;

		public static string orgaccountno;

		public static int Orgid;

		public static string OrgName;

		public static string Dept;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Var()
		{
			// Runs once, before the first access to any member of Var, so url starts with the
			// value returned by ConfigReader.D75ygOBQH(0).
			url = X4vckRISblwYfhcLu1.ConfigReader.D75ygOBQH(0);
		}
	}
}
