-- UID08022B: every table the screen reads or writes. Re-running it starts the database anew.
SET client_min_messages = warning;
DROP TABLE IF EXISTS grndtlm, grnhdtm, pordtlm, porhdtm, partblm, uomtblm, whloctm, colortm, sizecdm, venrtbm, trancdm, trantbm,
  zzliveblock, zzdocsperm, zzdataperm, zzsetting, zzdefault, zzcaption, zzcdf, zzdepend, zztab, zzbtns, zzusql, zzusqlcol, zzcolumn;

CREATE TABLE grndtlm (
  rec_no varchar(20) NOT NULL, rec_dt varchar(30) PRIMARY KEY, serial_no int NOT NULL DEFAULT 0,
  trans_po_dt varchar(30), trans_po_no varchar(20), item_no varchar(30), uom_code varchar(10),
  trans_udfx1 varchar(30), trans_udfx2 varchar(30), trans_udfx3 varchar(30), trans_udfx4 varchar(30), trans_udfx5 varchar(30), trans_udfx6 varchar(30),
  trans_qty numeric(14,2) NOT NULL DEFAULT 0, trans_qty2 numeric(14,2) NOT NULL DEFAULT 0,
  ccy_code varchar(10), xchg_rate numeric(14,6) NOT NULL DEFAULT 0, unit_price numeric(14,4) NOT NULL DEFAULT 0,
  refx_no varchar(30), trans_rmk varchar(200),
  zadd_date timestamp, zadd_user varchar(20), zchg_date timestamp, zchg_user varchar(20),
  zsecurity_code1 varchar(20), zsecurity_code2 varchar(20), zsecurity_code3 varchar(20),
  zsecurity_code4 varchar(20), zsecurity_code5 varchar(20), zsecurity_code6 varchar(20), zsecurity_right int NOT NULL DEFAULT 0);
CREATE TABLE grnhdtm (rec_no varchar(20) PRIMARY KEY, refx_no varchar(30), trans_code varchar(10), trans_date date,
  ven_code varchar(10), wh_code varchar(10), odtp_status varchar(10));
CREATE TABLE pordtlm (po_dt varchar(30) PRIMARY KEY, po_no varchar(20) NOT NULL, item_no varchar(30),
  pu_req_qty numeric(14,2) NOT NULL DEFAULT 0, pu_uom_code varchar(10), po_req_qty numeric(14,2) NOT NULL DEFAULT 0,
  po_rec_qty numeric(14,2) NOT NULL DEFAULT 0, po_rtv_qty numeric(14,2) NOT NULL DEFAULT 0,
  po_bal_qty numeric(14,2) NOT NULL DEFAULT 0, po_unit_price numeric(14,4) NOT NULL DEFAULT 0);
CREATE TABLE porhdtm (po_no varchar(20) PRIMARY KEY, ven_code varchar(10));
CREATE TABLE partblm (item_no varchar(30) PRIMARY KEY, item_name01 varchar(60), item_name02 varchar(60), uom_code varchar(10));
CREATE TABLE uomtblm (uom_code varchar(10) PRIMARY KEY, uom_name01 varchar(40));
CREATE TABLE whloctm (wh_code varchar(10), loc_code varchar(30), PRIMARY KEY (wh_code, loc_code));
CREATE TABLE colortm (color_code varchar(30) PRIMARY KEY, color_name01 varchar(40));
CREATE TABLE sizecdm (size_code varchar(30) PRIMARY KEY, size_name01 varchar(40));
CREATE TABLE venrtbm (ven_code varchar(10) PRIMARY KEY, ven_name01 varchar(60));
CREATE TABLE trancdm (trans_code varchar(10) PRIMARY KEY, trans_name01 varchar(40));
CREATE TABLE trantbm (trans_id serial PRIMARY KEY, trans_code varchar(10), trans_tp_code varchar(10), trans_date date, wh_code varchar(10),
  bat_dt varchar(30), bat_no varchar(20), item_no varchar(30), trans_qty numeric(14,2), trans_qty2 numeric(14,2),
  ccy_code varchar(10), xchg_rate numeric(14,6), unit_price numeric(14,4), refx_no varchar(30),
  trans_udfx1 varchar(30), trans_udfx2 varchar(30), trans_udfx3 varchar(30), trans_udfx4 varchar(30), trans_udfx5 varchar(30), trans_udfx6 varchar(30),
  uid_code varchar(20), zadd_date timestamp, zadd_user varchar(20));

CREATE TABLE zzliveblock (live_block varchar(40) PRIMARY KEY, logon_id varchar(20), logon_lang varchar(10));
CREATE TABLE zzdocsperm (uid_code varchar(20), logon_id varchar(20), right_code varchar(20), PRIMARY KEY (uid_code, logon_id, right_code));
CREATE TABLE zzdataperm (logon_id varchar(20), table_name varchar(30),
  security_code1 varchar(20) NOT NULL DEFAULT '', security_code2 varchar(20) NOT NULL DEFAULT '', security_code3 varchar(20) NOT NULL DEFAULT '',
  security_code4 varchar(20) NOT NULL DEFAULT '', security_code5 varchar(20) NOT NULL DEFAULT '', security_code6 varchar(20) NOT NULL DEFAULT '',
  security_right int NOT NULL DEFAULT 0, PRIMARY KEY (logon_id, table_name));
CREATE TABLE zzsetting (setting_code varchar(40) PRIMARY KEY, setting_value varchar(200));
CREATE TABLE zzdefault (uid_code varchar(20), column_name varchar(40), default_value varchar(200), PRIMARY KEY (uid_code, column_name));
CREATE TABLE zzcaption (uid_code varchar(20) NOT NULL DEFAULT '', label_id varchar(60), caption varchar(200), PRIMARY KEY (uid_code, label_id));
CREATE TABLE zzcdf (uid_code varchar(20), cdf_code varchar(30), cdf_tp_code varchar(2), cdf_name01 varchar(60), label_id varchar(60) NOT NULL DEFAULT '',
  cdf_length int NOT NULL DEFAULT 10, decimal_point int NOT NULL DEFAULT 0, status_code varchar(40) NOT NULL DEFAULT '',
  column_nullable varchar(3) NOT NULL DEFAULT 'Y', ordinal int NOT NULL DEFAULT 0, PRIMARY KEY (uid_code, cdf_code));
CREATE TABLE zzdepend (uid_code varchar(20), column_name varchar(40), depend_column varchar(40));
CREATE TABLE zztab (uid_code varchar(20), tab_uid_code varchar(20), label_id varchar(60), ordinal int NOT NULL DEFAULT 0, PRIMARY KEY (uid_code, tab_uid_code));
CREATE TABLE zzbtns (btns_code varchar(40), btn_code varchar(40), btn_class_code varchar(20) NOT NULL DEFAULT '', label_id varchar(60),
  event_args varchar(60), event_status varchar(20) NOT NULL DEFAULT '', view_status_code varchar(60) NOT NULL DEFAULT '',
  need_verified varchar(3) NOT NULL DEFAULT 'N', ordinal int NOT NULL DEFAULT 0, PRIMARY KEY (btns_code, btn_code));
CREATE TABLE zzusql (usql_code varchar(20) PRIMARY KEY, from_clause varchar(400), order_clause varchar(200) NOT NULL DEFAULT '');
CREATE TABLE zzusqlcol (usql_code varchar(20), ordinal int, table_name varchar(30), column_name varchar(40), PRIMARY KEY (usql_code, ordinal));
CREATE TABLE zzcolumn (table_name varchar(30), column_name varchar(40), pk_column_bit boolean NOT NULL DEFAULT false, PRIMARY KEY (table_name, column_name));
