-- Schema of the customs service's database (SQLite), with the data for a first sign-in.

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

-- The organisations and their users, with the forms each user may open (TriggerPath: a form's
-- name; Description: the forms granted).
CREATE TABLE sys_org (id INTEGER PRIMARY KEY, name TEXT, fullname TEXT);
CREATE TABLE sys_user (id INTEGER PRIMARY KEY, userno TEXT UNIQUE, username TEXT, password TEXT, orgid INTEGER);
CREATE TABLE sys_role (userid INTEGER, TriggerPath TEXT, Description TEXT);

-- What the users send through 信息反馈 and 程序上传.
CREATE TABLE sys_feedback (id INTEGER PRIMARY KEY, userid INTEGER, username TEXT, content TEXT, createtime TEXT);
CREATE TABLE sys_file (id INTEGER PRIMARY KEY, filename TEXT, content BLOB, uploadtime TEXT, userid INTEGER);

-- For a first sign-in: user admin, password 123456, of organisation 1.
INSERT INTO sys_org (id, name, fullname) VALUES (1, '上海分公司', '上海示例报关有限公司');
INSERT INTO sys_user (id, userno, username, password, orgid) VALUES (1, 'admin', '管理员', '123456', 1);
