-- Master rows the 舗装集計 input screen (Form07) reads: its dropdown lists and the 桝蓋控除 lookup.
-- 斜め切断タイプ (C014): CODE 1 / 2 are the 10cm / 15cm diagonal cuts (単価Util.単価情報の取得_舗装切断工_斜め);
-- the 舗装集計 calculation reads the NAME ("なし" = no diagonal cut, "10" in it = 10cm, else 15cm).
-- 他企業チェック (C029): any text marks the row as another company's area. 計算タイプ (C030): the 街きょ rows' two kinds.
BEGIN TRANSACTION;
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (901, 'C014', 0, 'なし', '斜め切断タイプ');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (902, 'C014', 1, '斜め切断10cm', '斜め切断タイプ');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (903, 'C014', 2, '斜め切断15cm', '斜め切断タイプ');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (904, 'C029', 0, '他企業', '舗装集計 他企業チェック');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (905, 'C030', 0, '仮復旧部', '舗装集計 街きょ 計算タイプ');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (906, 'C030', 1, '影響範囲部', '舗装集計 街きょ 計算タイプ');
-- 桝蓋タイプ: one per M_24 桝 名称 (the 桝タイプ that 舗装集計先の選択Service writes), with its cover area in m2.
INSERT INTO [M_33_桝蓋タイプ] ([ID], [桝タイプ名称], [桝蓋控除面積], [並び順]) VALUES (1, '汚水ます 内径300', '0.071', 1);
INSERT INTO [M_33_桝蓋タイプ] ([ID], [桝タイプ名称], [桝蓋控除面積], [並び順]) VALUES (2, '雨水ます L30', '0.090', 2);
INSERT INTO [M_33_桝蓋タイプ] ([ID], [桝タイプ名称], [桝蓋控除面積], [並び順]) VALUES (3, '雨水ます L35', '0.123', 3);
COMMIT;
