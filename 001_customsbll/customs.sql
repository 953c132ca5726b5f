-- Schema of the customs service's database (SQLite).

-- The documents whose fees FeeAuditing audits. They share their columns, since RetrieveRow()
-- unions them with a.*.
CREATE TABLE bg_baoshenweituo (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);
CREATE TABLE bg_guodutingchetuoyun (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);
CREATE TABLE bg_jianchijinkouchetuoyun (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);
CREATE TABLE bg_jianchichukouchetuoyun (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);
CREATE TABLE bg_kejiancuichuchangjiance (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);
CREATE TABLE zyxyjdyzmd (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);
CREATE TABLE zhyxdl (id INTEGER PRIMARY KEY, shenqingdanweibianma TEXT, baoguandanweibianma TEXT, chekushenhe TEXT DEFAULT '0', deleted INTEGER DEFAULT 0, orgid INTEGER, feestatus TEXT, feecheckid INTEGER, feecheckname TEXT);

-- The units that apply for and declare the documents, by code.
CREATE TABLE di_zhifaxiangminglu (code TEXT, name TEXT);

-- Organisation 1's first document, awaiting fee audit.
INSERT INTO di_zhifaxiangminglu (code, name) VALUES ('3102', '上海申报单位'), ('3105', '上海报关行');
INSERT INTO bg_baoshenweituo (shenqingdanweibianma, baoguandanweibianma, orgid) VALUES ('3102', '3105', 1);
