-- UID08022B: the configuration rows the screen needs, and small demo data.

-- Live blocks: they stand in for the ERP's sign-in, which creates them.
INSERT INTO zzliveblock VALUES ('DEMO', 'ADMIN', 'EN'), ('CLERK', 'CLERK', 'EN');
INSERT INTO zzdocsperm VALUES ('UID08022B', 'ADMIN', 'ACCESS'), ('UID08022B', 'ADMIN', 'ADDNEW'), ('UID08022B', 'ADMIN', 'UPDATE'),
  ('UID08022B', 'ADMIN', 'DELETE'), ('UID08022B', 'ADMIN', 'SECURITY_CODE'), ('UID08022B', 'CLERK', 'ACCESS');
INSERT INTO zzdataperm (logon_id, table_name, security_code1, security_right) VALUES ('ADMIN', 'GRNDTLM', 'HQ', 50);
INSERT INTO zzsetting VALUES ('ZZOrderByAsc', 'YES'), ('ZZLOOKUP_ANY_COLUMN', 'YES');
INSERT INTO zzdefault VALUES ('UID08022B', 'TRANS_UDFX1', 'A-01');
INSERT INTO zzcolumn VALUES ('GRNDTLM', 'REC_DT', true);

INSERT INTO zzusql VALUES ('QID08022B', 'grndtlm', 'grndtlm.rec_dt'), ('BXD20066A', 'grnhdtm', 'grnhdtm.rec_no'),
  ('BXD20146A', 'venrtbm', 'venrtbm.ven_code'), ('BXD20073A', 'pordtlm', 'pordtlm.po_dt'), ('BXD20075A', 'partblm', 'partblm.item_no'),
  ('UOM_CODE', 'uomtblm', 'uomtblm.uom_code'), ('BXD20099A', 'whloctm', 'whloctm.loc_code'),
  ('COLOR_CODE', 'colortm', 'colortm.color_code'), ('SIZE_CODE', 'sizecdm', 'sizecdm.size_code');
INSERT INTO zzusqlcol VALUES ('QID08022B', 1, 'GRNDTLM', 'REC_DT'), ('QID08022B', 2, 'GRNDTLM', 'REC_NO'), ('QID08022B', 3, 'GRNDTLM', 'SERIAL_NO'),
  ('QID08022B', 4, 'GRNDTLM', 'TRANS_PO_DT'), ('QID08022B', 5, 'GRNDTLM', 'ITEM_NO'), ('QID08022B', 6, 'GRNDTLM', 'UOM_CODE'),
  ('QID08022B', 7, 'GRNDTLM', 'TRANS_QTY'), ('QID08022B', 8, 'GRNDTLM', 'REFX_NO'),
  ('BXD20066A', 1, 'GRNHDTM', 'REC_NO'), ('BXD20066A', 2, 'GRNHDTM', 'REFX_NO'), ('BXD20066A', 3, 'GRNHDTM', 'VEN_CODE'),
  ('BXD20146A', 1, 'VENRTBM', 'VEN_CODE'), ('BXD20146A', 2, 'VENRTBM', 'VEN_NAME01'),
  ('BXD20073A', 1, 'PORDTLM', 'PO_DT'), ('BXD20073A', 2, 'PORDTLM', 'PO_NO'), ('BXD20073A', 3, 'PORDTLM', 'ITEM_NO'), ('BXD20073A', 4, 'PORDTLM', 'PO_BAL_QTY'),
  ('BXD20075A', 1, 'PARTBLM', 'ITEM_NO'), ('BXD20075A', 2, 'PARTBLM', 'ITEM_NAME01'),
  ('UOM_CODE', 1, 'UOMTBLM', 'UOM_CODE'), ('UOM_CODE', 2, 'UOMTBLM', 'UOM_NAME01'),
  ('BXD20099A', 1, 'WHLOCTM', 'LOC_CODE'), ('BXD20099A', 2, 'WHLOCTM', 'WH_CODE'),
  ('COLOR_CODE', 1, 'COLORTM', 'COLOR_CODE'), ('COLOR_CODE', 2, 'COLORTM', 'COLOR_NAME01'),
  ('SIZE_CODE', 1, 'SIZECDM', 'SIZE_CODE'), ('SIZE_CODE', 2, 'SIZECDM', 'SIZE_NAME01');

INSERT INTO zztab VALUES ('UID08022B', 'UID08022A', 'lbl_TAB_UID08022A', 1), ('UID08022B', 'UID08022B', 'lbl_TAB_UID08022B', 2);
INSERT INTO zzbtns VALUES
  ('BASIC_POST', 'FIRST', '', 'lbl_BTN_FIRST', 'RETRIEVE;FIRST', 'VIEW', 'VIEW', 'N', 1),
  ('BASIC_POST', 'PREV', '', 'lbl_BTN_PREV', 'RETRIEVE;PREV', 'VIEW', 'VIEW', 'N', 2),
  ('BASIC_POST', 'NEXT', '', 'lbl_BTN_NEXT', 'RETRIEVE;NEXT', 'VIEW', 'VIEW', 'N', 3),
  ('BASIC_POST', 'LAST', '', 'lbl_BTN_LAST', 'RETRIEVE;LAST', 'VIEW', 'VIEW', 'N', 4),
  ('BASIC_POST', 'NEW', '', 'lbl_BTN_NEW', 'DEFAULT', 'ADDNEW', 'VIEW', 'N', 5),
  ('BASIC_POST', 'EDIT', '', 'lbl_BTN_EDIT', 'RETRIEVE', 'UPDATE', 'VIEW', 'Y', 6),
  ('BASIC_POST', 'SAVE_ADDNEW', '', 'lbl_BTN_SAVE', 'ADDNEW', 'VIEW', 'ADDNEW', 'N', 7),
  ('BASIC_POST', 'SAVE_UPDATE', '', 'lbl_BTN_SAVE', 'UPDATE', 'VIEW', 'UPDATE', 'N', 8),
  ('BASIC_POST', 'DELETE', '', 'lbl_BTN_DELETE', 'DELETE', 'VIEW', 'VIEW', 'Y', 9),
  ('BASIC_POST', 'POST', '', 'lbl_BTN_POST', 'USERDEF;POST;GRN', 'VIEW', 'VIEW', 'Y', 10),
  ('BASIC_POST', 'CANCEL', '', 'lbl_BTN_CANCEL', 'RETRIEVE;CANCEL', 'VIEW', 'ADDNEW,UPDATE', 'N', 11);
INSERT INTO zzcdf VALUES ('UID08022B', 'INSPECTED', 'L', 'Inspected', '', 1, 0, 'ADDNEW,UPDATE', 'Y', 130000);

INSERT INTO zzcaption VALUES
  ('', 'lbl_Date_Column_Title', 'Date as yyyy-mm-dd'), ('', 'lbl_PREV_PAGE', 'Previous page'), ('', 'lbl_NEXT_PAGE', 'Next page'),
  ('', 'lbl_TAB_UID08022A', 'GRN header'), ('', 'lbl_TAB_UID08022B', 'GRN lines'),
  ('UID08022B', 'lbl_TITLE', 'Goods Receipt Note lines'), ('UID08022B', 'lbl_LOOKUP', 'Lookup'),
  ('UID08022B', 'lbl_ZZLOOKUP_ANY_COLUMN', 'Any column'),
  ('UID08022B', 'lbl_BTN_FIRST', 'First'), ('UID08022B', 'lbl_BTN_PREV', 'Prev'), ('UID08022B', 'lbl_BTN_NEXT', 'Next'),
  ('UID08022B', 'lbl_BTN_LAST', 'Last'), ('UID08022B', 'lbl_BTN_NEW', 'New'), ('UID08022B', 'lbl_BTN_EDIT', 'Edit'),
  ('UID08022B', 'lbl_BTN_SAVE', 'Save'), ('UID08022B', 'lbl_BTN_DELETE', 'Delete'), ('UID08022B', 'lbl_BTN_POST', 'Post'),
  ('UID08022B', 'lbl_BTN_CANCEL', 'Cancel'),
  ('UID08022B', 'lbl_REC_NO', 'GRN No.'), ('UID08022B', 'lbl_REC_DT', 'GRN Line'), ('UID08022B', 'lbl_SERIAL_NO', 'Line No.'),
  ('UID08022B', 'lbl_VEN_CODE', 'Vendor'), ('UID08022B', 'lbl_VEN_NAME01', 'Vendor Name'), ('UID08022B', 'lbl_TRANS_CODE', 'Trans. Code'),
  ('UID08022B', 'lbl_WH_CODE', 'Warehouse'), ('UID08022B', 'lbl_TRANS_DATE', 'Receipt Date'), ('UID08022B', 'lbl_TRANS_PO_DT', 'PO Line'),
  ('UID08022B', 'lbl_TRANS_PO_NO', 'PO No.'), ('UID08022B', 'lbl_ITEM_NO', 'Item'), ('UID08022B', 'lbl_ITEM_NAME01', 'Item Name'),
  ('UID08022B', 'lbl_UOM_CODE', 'Unit'), ('UID08022B', 'lbl_ITEM_NAME02', 'Description'), ('UID08022B', 'lbl_PU_REQ_QTY', 'Purchase Qty'),
  ('UID08022B', 'lbl_PU_UOM_CODE', 'Purchase Unit'), ('UID08022B', 'lbl_PO_REQ_QTY', 'PO Qty'), ('UID08022B', 'lbl_PO_BAL_QTY', 'PO Balance'),
  ('UID08022B', 'lbl_TRANS_UDFX1', 'Location'), ('UID08022B', 'lbl_TRANS_UDFX3', 'Colour'), ('UID08022B', 'lbl_TRANS_UDFX4', 'Size'),
  ('UID08022B', 'lbl_TRANS_QTY', 'Received Qty'), ('UID08022B', 'lbl_REFX_NO', 'Delivery Note'), ('UID08022B', 'lbl_TRANS_RMK', 'Remarks'),
  ('UID08022B', 'lbl_USECURITY_CODE1', 'Security 1'), ('UID08022B', 'lbl_USECURITY_CODE2', 'Security 2'),
  ('UID08022B', 'lbl_USECURITY_CODE3', 'Security 3'), ('UID08022B', 'lbl_USECURITY_CODE4', 'Security 4'),
  ('UID08022B', 'lbl_USECURITY_CODE5', 'Security 5'), ('UID08022B', 'lbl_USECURITY_CODE6', 'Security 6'),
  ('UID08022B', 'lbl_USECURITY_RIGHT', 'Security Right'), ('UID08022B', 'lbl_USTAGE_CODE', 'Stage'),
  ('UID08022B', 'lbl_UZADD_DATE', 'Added'), ('UID08022B', 'lbl_UZADD_USER', 'Added By'),
  ('UID08022B', 'lbl_UZCHG_DATE', 'Changed'), ('UID08022B', 'lbl_UZCHG_USER', 'Changed By'),
  ('UID08022B', 'lbl_UXDIR_CODE', 'Attachments'), ('UID08022B', 'lbl_XUID_CODE', 'Screen');

-- Demo business data
INSERT INTO trancdm VALUES ('REC01', 'Goods receipt');
INSERT INTO venrtbm VALUES ('V001', 'Acme Fasteners Ltd'), ('V002', 'Borealis Trading Co');
INSERT INTO uomtblm VALUES ('PCS', 'Pieces'), ('BOX', 'Box');
INSERT INTO partblm VALUES ('ITEM-A', 'Hex bolt M8x40', 'Zinc plated', 'PCS'), ('ITEM-B', 'Hex nut M8', 'Zinc plated', 'PCS'),
  ('ITEM-C', 'Flat washer M8', 'Box of 100', 'BOX');
INSERT INTO colortm VALUES ('SILVER', 'Silver'), ('BLACK', 'Black');
INSERT INTO sizecdm VALUES ('M8', 'M8'), ('M10', 'M10');
INSERT INTO whloctm VALUES ('WH01', 'A-01'), ('WH01', 'A-02');
INSERT INTO porhdtm VALUES ('PO26-0001', 'V001');
INSERT INTO pordtlm VALUES ('PO26-0001-001', 'PO26-0001', 'ITEM-A', 100, 'PCS', 100, 0, 0, 100, 1.25),
  ('PO26-0001-002', 'PO26-0001', 'ITEM-B', 60, 'PCS', 60, 0, 0, 60, 0.40);
INSERT INTO grnhdtm VALUES ('GRN26-0001', 'DN-7781', 'REC01', '2026-08-03', 'V001', 'WH01', '');
INSERT INTO grndtlm (rec_no, rec_dt, serial_no, trans_po_dt, trans_po_no, item_no, uom_code, trans_udfx1, trans_udfx3, trans_udfx4,
  trans_qty, refx_no, trans_rmk, zadd_date, zadd_user, zsecurity_code1, zsecurity_right) VALUES
  ('GRN26-0001', 'GRN26-0001-001', 1, 'PO26-0001-001', 'PO26-0001', 'ITEM-A', 'PCS', 'A-01', 'SILVER', 'M8', 40, 'DN-7781', 'First delivery', '2026-08-03 09:00', 'ADMIN', 'HQ', 50),
  ('GRN26-0001', 'GRN26-0001-002', 2, 'PO26-0001-002', 'PO26-0001', 'ITEM-B', 'PCS', 'A-02', 'BLACK', 'M8', 20, 'DN-7781', '', '2026-08-03 09:05', 'ADMIN', 'HQ', 50);
