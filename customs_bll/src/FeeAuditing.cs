/*
 * Reads and updates rows in seven record tables, each joined twice to di_zhifaxiangminglu to add
 * the names for two unit codes. Every method builds one SQL string, for a table picked by name or
 * for six tables at once, always limited to the current Var.Orgid. Each string then goes to the
 * single CallService instance made in the constructor. RetrieveRow() lists rows whose chekushenhe
 * is not '1' across six tables, RetrieveRow(table, where) reads one table with a caller's filter,
 * and Approve writes chekushenhe, FEESTATUS and the current user onto one row by Id.
 */
using System;
using System.Data;
using Microsoft.Win32;
using GlobaVariable;

namespace customs_bll
{
    public class FeeAuditing
    {

        /// <summary>
        /// Created once in the constructor and shared by every method; each finished SQL string is
        /// handed to it, so every database call in this class runs through this one object.
        /// </summary>
        private CallService op;
        #region 选中或取消选中

        public FeeAuditing()
        {
            op = new CallService();
        }

        #endregion 基础表

        /// <summary>
        /// Escapes text for use inside a single-quoted SQL literal by doubling each quote, so "a'b"
        /// becomes "a''b" and cannot end the literal early; null becomes an empty string, so
        /// callers never concatenate a null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 查询

        /// <summary>
        /// Returns every row not deleted, with chekushenhe other than '1', from six tables of the
        /// current org, in one DataSet.
        /// </summary>
        public DataSet RetrieveRow()
        {
            string SQLStr = "";
  
            // UNION ALL needs every SELECT to yield the same number of columns, so the a.* column
            // sets of these six tables must stay compatible; the constant xuanzedanju column ('2'
            // to '7') records which table each row came from. The LEFT JOINs keep rows whose code
            // has no match, leaving the name columns null, and UPPER on both sides makes the code
            // match ignore case.
            SQLStr = @"SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng,'2'as xuanzedanju
from   bg_baoshenweituo     a
LEFT   JOIN        di_zhifaxiangminglu   b  ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
LEFT JOIN di_zhifaxiangminglu   c  ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
WHERE  A.CHEKUSHENHE!='1' AND  A.DELETED=0 AND A.ORGID=" + Var.Orgid.ToString()+
" union all "+
    "SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng, '3'as xuanzedanju "+
" from bg_guodutingchetuoyun "+
" a left join di_zhifaxiangminglu  b ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)"+
" LEFT JOIN di_zhifaxiangminglu   c  ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(c.CODE) "+
" WHERE a.DELETED=0 AND  A.CHEKUSHENHE!='1' AND A.ORGID=" + Var.Orgid.ToString()+
" union all "+ @" SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng,'4' as xuanzedanju 
from bg_jianchijinkouchetuoyun a LEFT JOIN di_zhifaxiangminglu b ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE) LEFT JOIN di_zhifaxiangminglu c ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
 WHERE a.DELETED=0 AND  A.CHEKUSHENHE!='1'  AND  A.ORGID=" + Var.Orgid.ToString() +
" union all "+ @" SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng,'5' as xuanzedanju 
from bg_jianchichukouchetuoyun a LEFT JOIN di_zhifaxiangminglu b ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE) 
LEFT JOIN di_zhifaxiangminglu c ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE) WHERE a.DELETED=0 AND  A.CHEKUSHENHE!='1' AND  A.ORGID=" + Var.Orgid.ToString() +
" union all "+
@" SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng,'6' as xuanzedanju from bg_kejiancuichuchangjiance a 
LEFT JOIN di_zhifaxiangminglu b ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE) LEFT JOIN di_zhifaxiangminglu c ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(c.CODE)
WHERE a.DELETED=0 AND  A.CHEKUSHENHE!='1' AND  A.ORGID=" + Var.Orgid.ToString()+" union all "+ @" 
SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng,'7' as xuanzedanju from  zyxyjdyzmd a LEFT JOIN di_zhifaxiangminglu b ON
UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE) LEFT JOIN di_zhifaxiangminglu c ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
WHERE a.DELETED=0 AND  A.CHEKUSHENHE!='1' AND  A.ORGID=" + Var.Orgid.ToString();
            // Rows come back in no stated order, since this query has no ORDER BY.
            return op.ReturnDataSet(SQLStr);
        }
        /// <summary>
        /// Reads one of seven tables (including zhyxdl, which the union above leaves out), adds the
        /// two joined name columns, and sorts by a.id.
        /// </summary>
        public DataSet RetrieveRow(string arg_tabname, string arg_where)
        {
            string SQLStr = "";
            // A table name matching no case leaves SQLStr empty, and that empty string is still
            // passed to op.
            switch (arg_tabname)
            {
                case "bg_baoshenweituo":
                    // The caller's filter must be a non-empty condition, because " and ..." is
                    // appended to it; for example "a.id=5" with org 12 gives "WHERE a.id=5 and
                    // chekushenhe!='3' and orgid=12 ORDER BY a.id".
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid.ToString();
                    SQLStr = @"SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng
from   bg_baoshenweituo     a
LEFT   JOIN        di_zhifaxiangminglu   b  ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
LEFT JOIN di_zhifaxiangminglu   c  ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)"
+" WHERE " 
                    + arg_where + " ORDER BY a.id";
                    break;
                case "bg_guodutingchetuoyun":
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid;
                    SQLStr = @"SELECT a.*,b.name shenqingdanweimingcheng ,c.name baoguandanweimingcheng
from bg_guodutingchetuoyun a 
LEFT JOIN 
di_zhifaxiangminglu  b 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
LEFT JOIN 
di_zhifaxiangminglu  c 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(c.CODE)
WHERE "
                    + arg_where + " ORDER BY a.id";
                    break;
                case "bg_jianchijinkouchetuoyun":
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid;
                    SQLStr = @"select a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng
from bg_jianchijinkouchetuoyun a
LEFT JOIN 
di_zhifaxiangminglu  b 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
 LEFT JOIN 
di_zhifaxiangminglu  c 
ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
WHERE "
                    + arg_where + " ORDER BY a.id";
                break;
                 case "bg_jianchichukouchetuoyun":
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid;
                    SQLStr = @"select a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng
from bg_jianchichukouchetuoyun a
LEFT JOIN 
di_zhifaxiangminglu  b 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
 LEFT JOIN 
di_zhifaxiangminglu  c 
ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
WHERE "
                    + arg_where + " ORDER BY a.id";
                break;
                case "bg_kejiancuichuchangjiance":
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid;
                     SQLStr = @"SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng
from bg_kejiancuichuchangjiance a
LEFT JOIN 
di_zhifaxiangminglu  b 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
 LEFT JOIN 
di_zhifaxiangminglu  c 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(c.CODE)
WHERE "
                    + arg_where + " ORDER BY a.id";
                    break;
                case "zyxyjdyzmd":
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid;
                    SQLStr = @"SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng
from zyxyjdyzmd a
LEFT JOIN 
di_zhifaxiangminglu  b 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
 LEFT JOIN 
di_zhifaxiangminglu  c 
ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
WHERE "
                    + arg_where + " ORDER BY a.id";
                    break;
                case "zhyxdl":
                    arg_where += " and chekushenhe!='3' and orgid=" + Var.Orgid;
                     SQLStr = @"SELECT a.*,b.name shenqingdanweimingcheng,c.name baoguandanweimingcheng
from zhyxdl a
LEFT JOIN 
di_zhifaxiangminglu  b 
ON UPPER(a.SHENQINGDANWEIBIANMA)=UPPER(b.CODE)
 LEFT JOIN 
di_zhifaxiangminglu  c 
ON UPPER(a.BAOGUANDANWEIBIANMA)=UPPER(c.CODE)
WHERE "
                    + arg_where + " ORDER BY a.id";
                    break;
            }
            return op.ReturnDataSet(SQLStr);
        }
        #endregion
        /// <summary>
        /// Writes arg_approve into chekushenhe, a derived FEESTATUS, and the current user's id and
        /// name into the row with this Id in the named table.
        /// </summary>
        public int Approve(string arg_tabname, long arg_tableid, string arg_approve)  //费用收取人审核
        {
            string SQLStr = ""; string chekustatus = "'2'"; 
            // Only "1" maps to FEESTATUS '2'; any other value, including null, maps to '-1'. The
            // quotes are part of the value, so it is inserted straight into the SQL without
            // further quoting.
            if (arg_approve == "1")
            {
                chekustatus = "'2'";
            }
            else
            {
                chekustatus = "'-1'"; 
            }

            switch (arg_tabname)
            {
                case "bg_baoshenweituo":
                    // Text values pass through SqlText before being quoted; arg_tableid is a long,
                    // so its ToString yields only digits and a possible minus sign.
                    SQLStr = @"UPDATE bg_baoshenweituo SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
                            FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                            + " WHERE Id=" + arg_tableid.ToString();
                    break;
                case "bg_guodutingchetuoyun":
                    SQLStr = @"UPDATE bg_guodutingchetuoyun SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                            + " WHERE Id=" + arg_tableid.ToString();
                    break;
                 case "bg_jianchijinkouchetuoyun":
                     SQLStr = @"UPDATE bg_jianchijinkouchetuoyun SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                           + " WHERE Id=" + arg_tableid.ToString();
                    break;
                    case "bg_jianchichukouchetuoyun":
                     SQLStr = @"UPDATE bg_jianchichukouchetuoyun SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                           + " WHERE Id=" + arg_tableid.ToString();
                     break;
                case "bg_kejiancuichuchangjiance":
                     SQLStr = @"UPDATE bg_kejiancuichuchangjiance SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                           + " WHERE Id=" + arg_tableid.ToString();
                     break;
                case "zyxyjdyzmd":
                     SQLStr = @"UPDATE zyxyjdyzmd SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                           + " WHERE Id=" + arg_tableid.ToString();
                     break;
                case "zhyxdl":
                     SQLStr = @"UPDATE zhyxdl SET  chekushenhe='" + SqlText(arg_approve) + @"',FEESTATUS= " + chekustatus + @",
FEECHECKID=" + Var.Userid + ",FEECHECKNAME='" + SqlText(Var.Username) + "'"
                           + " WHERE Id=" + arg_tableid.ToString();
                     break;
            }

            // Returns whatever op.ExcStr reports for the UPDATE; an unknown table name reaches
            // this call with SQLStr still empty.
            return op.ExcStr(SQLStr);
        }
    }
}
