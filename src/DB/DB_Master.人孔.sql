-- 人孔補修工 (開削 Form28 / 機械 Form35), ます上部 (Form26) and 桝取本/陥没調査 (Form06/Form27) dropdown rows
-- (after DB_Master.sql; IDs 1101-1271). CODEs as the services and Util branch on them:
-- C035 同時補修取付管: 1 takes the lateral into the main-pipe section (== 1).
-- C037 補修範囲_人孔補修開削: 0 cover only, 1 + 側塊, 2 + 側塊 + 床版 (Form28 opens those cells; 埋戻工 layers A/B/C).
-- C038/C056 人孔蓋 = M_16.ID 1-15 (単価Util: 1 RCH-80UH-T100, 2-8 RCH-80UH-CP100, 9-14 RCH-70UH-CP100, 15 RCH-50UH-CP100);
--   codes 1-2 come from DB_Master.M_04.sql. Form35 works 施工径 out for new covers 2-14 only.
-- C039 再利用タイプ: 1 = 新品 (the new cover / 側塊 / 床版 is used), else 再利用.
-- C044 本管径 0-6 x C045 副管高 0-6 (内副管取付工, 撤去工), C046 0-11 (特殊内副管取付工): only the code picks the price.
-- C052 鉄枠種類 1-6 (丸70・鉄蓋), C054 鉄枠種類_丸50 1-3 (丸50・鉄蓋): names from 単価Util's CIVIL-03-1xx memos.
-- C053 小桝歩車区分: no code branches on it.
-- C055 補修範囲_人孔補修機械: 0 smaller, 1 larger 施工径 (M_20's 鉄枠or調ｺﾝ). C057 工法: 0 スライド工法, 1-2 置き換え工法.
-- C058 特殊施工径: 0 = the special diameter (施工径 1.40, CIVIL-08/23-013); blank = ordinary.
BEGIN;
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1111, 'C035', 0, 'なし', '同時補修取付管 (1 = あり)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1112, 'C035', 1, 'あり', '同時補修取付管 (1 = あり)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1121, 'C037', 0, '蓋枠まで', '補修範囲_人孔補修開削');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1122, 'C037', 1, '側塊まで', '補修範囲_人孔補修開削');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1123, 'C037', 2, '床版まで', '補修範囲_人孔補修開削');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1131, 'C038', 3, 'RCH-80UH-CP100 (3)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1132, 'C038', 4, 'RCH-80UH-CP100 (4)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1133, 'C038', 5, 'RCH-80UH-CP100 (5)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1134, 'C038', 6, 'RCH-80UH-CP100 (6)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1135, 'C038', 7, 'RCH-80UH-CP100 (7)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1136, 'C038', 8, 'RCH-80UH-CP100 (8)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1137, 'C038', 9, 'RCH-70UH-CP100 (9)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1138, 'C038', 10, 'RCH-70UH-CP100 (10)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1139, 'C038', 11, 'RCH-70UH-CP100 (11)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1140, 'C038', 12, 'RCH-70UH-CP100 (12)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1141, 'C038', 13, 'RCH-70UH-CP100 (13)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1142, 'C038', 14, 'RCH-70UH-CP100 (14)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1143, 'C038', 15, 'RCH-50UH-CP100', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1151, 'C039', 0, '再利用', '人孔補修工_再利用タイプ (1 = 新品)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1152, 'C039', 1, '新品', '人孔補修工_再利用タイプ (1 = 新品)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1161, 'C044', 0, '本管径1', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1162, 'C044', 1, '本管径2', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1163, 'C044', 2, '本管径3', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1164, 'C044', 3, '本管径4', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1165, 'C044', 4, '本管径5', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1166, 'C044', 5, '本管径6', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1167, 'C044', 6, '本管径7', '副管取付工_本管径 (内副管取付工 単価の行)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1171, 'C045', 0, '副管高1', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1172, 'C045', 1, '副管高2', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1173, 'C045', 2, '副管高3', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1174, 'C045', 3, '副管高4', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1175, 'C045', 4, '副管高5', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1176, 'C045', 5, '副管高6', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1177, 'C045', 6, '副管高7', '副管高 (内副管取付工 単価の列, 内副管撤去工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1181, 'C046', 0, '特殊内副管1', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1182, 'C046', 1, '特殊内副管2', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1183, 'C046', 2, '特殊内副管3', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1184, 'C046', 3, '特殊内副管4', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1185, 'C046', 4, '特殊内副管5', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1186, 'C046', 5, '特殊内副管6', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1187, 'C046', 6, '特殊内副管7', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1188, 'C046', 7, '特殊内副管8', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1189, 'C046', 8, '特殊内副管9', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1190, 'C046', 9, '特殊内副管10', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1191, 'C046', 10, '特殊内副管11', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1192, 'C046', 11, '特殊内副管12', '副管径_人孔形状_落差 (特殊内副管取付工)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1201, 'C052', 1, '(鉄輪1個)-HVLf', '鉄枠種類 (丸70・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1202, 'C052', 2, '(鉄輪1個)-TVLf', '鉄枠種類 (丸70・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1203, 'C052', 3, 'HVLf蓋', '鉄枠種類 (丸70・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1204, 'C052', 4, '(鉄輪2個)-HVLf', '鉄枠種類 (丸70・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1205, 'C052', 5, '(鉄輪2個)-TVLf', '鉄枠種類 (丸70・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1206, 'C052', 6, 'HVLf蓋(短尺)', '鉄枠種類 (丸70・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1211, 'C053', 0, '歩道', '小桝歩車区分');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1212, 'C053', 1, '車道', '小桝歩車区分');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1221, 'C054', 1, '(鉄輪2個)-HVLf', '鉄枠種類_丸50 (丸50・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1222, 'C054', 2, '(鉄輪2個)-TVLf', '鉄枠種類_丸50 (丸50・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1223, 'C054', 3, '(鉄輪2個)-TVLf.Eff', '鉄枠種類_丸50 (丸50・鉄蓋)');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1231, 'C055', 0, '鉄枠まで', '補修範囲_人孔補修機械');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1232, 'C055', 1, '調整コンクリートまで', '補修範囲_人孔補修機械');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1241, 'C056', 3, 'RCH-80UH-CP100 (3)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1242, 'C056', 4, 'RCH-80UH-CP100 (4)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1243, 'C056', 5, 'RCH-80UH-CP100 (5)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1244, 'C056', 6, 'RCH-80UH-CP100 (6)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1245, 'C056', 7, 'RCH-80UH-CP100 (7)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1246, 'C056', 8, 'RCH-80UH-CP100 (8)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1247, 'C056', 9, 'RCH-70UH-CP100 (9)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1248, 'C056', 10, 'RCH-70UH-CP100 (10)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1249, 'C056', 11, 'RCH-70UH-CP100 (11)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1250, 'C056', 12, 'RCH-70UH-CP100 (12)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1251, 'C056', 13, 'RCH-70UH-CP100 (13)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1252, 'C056', 14, 'RCH-70UH-CP100 (14)', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1253, 'C056', 15, 'RCH-50UH-CP100', 'M_16_人孔蓋.ID');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1261, 'C057', 0, 'スライド工法', '工法');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1262, 'C057', 1, '置き換え工法1', '工法');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1263, 'C057', 2, '置き換え工法2', '工法');
INSERT INTO [M_04_ComboBoxData] ([ID], [KEY], [CODE], [NAME], [備考]) VALUES (1271, 'C058', 0, 'あり', '特殊施工径 (0 = あり)');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (3, '3', 'RCH-80UH-CP100 (3)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-140', 'CIVIL-03-153', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-001', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (4, '4', 'RCH-80UH-CP100 (4)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-144', 'CIVIL-03-153', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-001', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (5, '5', 'RCH-80UH-CP100 (5)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-146', 'CIVIL-03-153', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-001', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (6, '6', 'RCH-80UH-CP100 (6)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-147', 'CIVIL-03-156', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-001', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (7, '7', 'RCH-80UH-CP100 (7)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-148', 'CIVIL-03-156', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-001', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (8, '8', 'RCH-80UH-CP100 (8)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-162', '', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-001', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (9, '9', 'RCH-70UH-CP100 (9)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-141', 'CIVIL-03-154', '', '鉄蓋', 'CIVIL-08-002', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (10, '10', 'RCH-70UH-CP100 (10)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-142', 'CIVIL-03-154', '', '鉄蓋', 'CIVIL-08-002', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (11, '11', 'RCH-70UH-CP100 (11)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-145', 'CIVIL-03-154', '', '鉄蓋', 'CIVIL-08-002', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (12, '12', 'RCH-70UH-CP100 (12)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-149', 'CIVIL-03-157', '', '鉄蓋', 'CIVIL-08-002', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (13, '13', 'RCH-70UH-CP100 (13)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-150', 'CIVIL-03-157', '', '鉄蓋', 'CIVIL-08-002', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (14, '14', 'RCH-70UH-CP100 (14)', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-162', 'CIVIL-03-157', '', '鉄蓋', 'CIVIL-08-002', '1', '1');
INSERT INTO [M_16_人孔蓋] ([ID], [コード], [人孔蓋], [蓋枠又は口環], [内径], [蓋枠外径m], [蓋枠高m], [舗装控除面積m2], [掘削縦m], [掘削横m], [掘削深m], [Coこわし量m3], [蓋単価], [蓋枠単価], [キャップ単価], [タイプ], [撤去据付工], [機械施工既設フラグ], [機械施工新設フラグ]) VALUES (15, '15', 'RCH-50UH-CP100', '蓋枠', '0.6', '0.8', '0.15', '0.5', '1.2', '1.2', '0.5', '0.05', 'CIVIL-03-143', 'CIVIL-03-155', 'CIVIL-03-151', '鉄蓋', 'CIVIL-08-003', '1', '0');
COMMIT;
