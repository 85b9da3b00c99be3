/*
 * Looks up basin records by integer ID in the cached lists held by CacheDataStore, and derives
 * type flags, dimensions, deduction areas, names and material lists from them. Most lookups call
 * First inside try/catch, so an unknown ID falls back to a default value instead of throwing. The
 * default is an empty entity, 0, a fixed flag or the name "桝". Several methods build on 桝データの取得.
 * Lid codes are turned into lid names by 桝蓋名の取得, and these names are matched against the lid-type
 * column of the cached lid-material and compound-price tables.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_維持補修.Util
{
    public class 桝Util
    {
        /// <summary>
        /// 桝データの取得
        /// </summary>
        public static 桝EntityDataModel 桝データの取得(int code)
        {
            try
            {
                // First throws when no ID matches, and the catch turns that into a new empty
                // entity, so callers get an object rather than an exception.
                return CacheDataStore.桝List.Where(a => a.ID.Equals(code)).First(); ;
            }
            catch (Exception)
            {
                return new 桝EntityDataModel();
            }
        }
        public static 桝材料EntityDataModel 桝材料データの取得(int id)
        {
            try
            {
                var 桝データ = CacheDataStore.桝List.Where(a => a.ID.Equals(id)).First();
                // A known ID with no material row of the same name and depth yields null from
                // FirstOrDefault. An unknown ID yields an empty entity from the catch instead.
                return CacheDataStore.桝材料List.Where(a => a.名称 == 桝データ.名称 && a.桝深 == 桝データ.桝深).FirstOrDefault();
            }
            catch (Exception)
            {
                return new 桝材料EntityDataModel();
            }
        }
        /// <summary>
        /// 小型桝の判断
        /// </summary>
        public static bool Is小型桝(int code)
        {
            try
            {
                var 桝データ = CacheDataStore.桝List.Where(a => a.ID.Equals(code)).First();
                // A type text containing "小" means small. An unknown ID, or a null type that makes
                // Contains throw, falls to the catch and counts as small.
                return 桝データ.タイプ.Contains("小");
            }
            catch (Exception)
            {
                return true;
            }
        }
        /// <summary>
        /// 丸型桝の判断
        /// </summary>
        public static bool Is丸型桝(int code)
        {
            try
            {
                var 桝データ = CacheDataStore.桝List.Where(a => a.ID.Equals(code)).First();
                // Any type without "L" counts as round, so for a known ID this is the inverse of
                // IsL型桝.
                return 桝データ.タイプ.Contains("L") ? false : true;

            }
            catch (Exception)
            {
                return true;
            }
        }
        /// <summary>
        /// 小L型桝の判断
        /// </summary>
        public static bool Is小L型桝(int code)
        {
            try
            {
                var 桝データ = CacheDataStore.桝List.Where(a => a.ID.Equals(code)).First();
                // A "小L" type also makes Is小型桝 and IsL型桝 return true.
                return 桝データ.タイプ.Contains("小L") ? true : false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 桝本体の控除面積の取得
        /// </summary>
        public static decimal 桝本体面積の取得(int 桝コード)
        {
            // There is no try here, because 桝データの取得 already catches misses and returns an empty
            // entity whose field is returned as is.
            var 桝データ = 桝データの取得(桝コード);

            return 桝データ.掘削_埋戻控除面積;
        }

        /// <summary>
        /// 桝蓋面積の取得
        /// </summary>
        public static decimal 桝蓋面積の取得(int 桝コード, int 桝蓋コード)
        {
            try
            {
                var 桝データ = 桝データの取得(桝コード);
                if (桝データ == null)
                {
                    LogService.OutputDebugLog("[Error]桝データが取得できません。桝コード: " + 桝コード);
                    return 0;
                }
                else
                {
                    //小桝の場合
                    if (桝データ.名称.Contains("小桝"))
                    {
                        return new decimal(0.059);
                    }

                    //Co蓋
                    if (桝蓋コード.Equals(1))
                    {
                        // The area goes through a string conversion using the setting that
                        // truncates from the fourth decimal place, and is then parsed back to
                        // decimal.
                        return 桝データ.Co舗装控除面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
                    }
                    //鉄蓋
                    else if (桝蓋コード.Equals(2)  || 
                        桝蓋コード.Equals(5) ||
                        桝蓋コード.Equals(6))
                    {
                        return 桝データ.鉄舗装控除面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();

                    }
                    return 桝データ.Co舗装控除面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
                }


            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 桝基礎厚
        /// </summary>
        public static decimal 桝基礎厚の取得(int 桝コード)
        {
            try
            {
                // Small basins get 0.100 and others 0.150. Is小型桝 returns true for an unknown code,
                // so such a code yields 0.100.
                bool flag = Is小型桝(桝コード);
                if (flag)
                {
                    return decimal.Parse("0.100");
                }
                else 
                {
                    return decimal.Parse("0.150");
                }
            }
            catch (Exception)
            {
                return decimal.Parse("0");

            }
        }
        /// <summary>
        /// 桝上部構造厚
        /// </summary>
        public static decimal 桝上部構造厚の取得(int 桝コード)
        {
            try
            {
                // This queries the list directly, so an unknown code returns 0 rather than an
                // empty entity's value.
                return CacheDataStore.桝List.Where(a => a.ID == 桝コード).First().上部構造厚;
            }
            catch (Exception)
            {
                return decimal.Parse("0");
            }
        }

        public static decimal 桝本体外径の取得(int 桝コード)
        {
            var 桝データ = 桝データの取得(桝コード);
            return 桝データ.桝本体外径;
        }

        /// <summary>
        /// 桝材料のデータの取得
        /// </summary>
        public static Dictionary<string, string> 桝材料のデータの取得(int 桝Id)
        {
            var entity = 桝材料データの取得(桝Id);
            Dictionary<string, string> 桝材料 = new Dictionary<string, string>();
            // Null here means the basin was found but had no material row of matching name and
            // depth.
            if (entity == null)
            {
                return 桝材料;
            }
            // Each non-blank material name becomes a key with its count text as the value.
            // Dictionary.Add throws ArgumentException if two slots hold the same name, and no try
            // surrounds these calls.
            if (!string.IsNullOrWhiteSpace(entity.材料1))
                桝材料.Add(entity.材料1, entity.材料1個数);
            if (!string.IsNullOrWhiteSpace(entity.材料2))
                桝材料.Add(entity.材料2, entity.材料2個数);
            if (!string.IsNullOrWhiteSpace(entity.材料3))
                桝材料.Add(entity.材料3, entity.材料3個数);
            if (!string.IsNullOrWhiteSpace(entity.材料4))
                桝材料.Add(entity.材料4, entity.材料4個数);
            if (!string.IsNullOrWhiteSpace(entity.材料5))
                桝材料.Add(entity.材料5, entity.材料5個数);
            if (!string.IsNullOrWhiteSpace(entity.材料6))
                桝材料.Add(entity.材料6, entity.材料6個数);

            return 桝材料;
        }

        public static Dictionary<string, string> 桝蓋材料のデータの取得(int 新設桝CODE, int 新設桝蓋CODE)
        {
            var 桝データ = 桝データの取得(新設桝CODE);
            var 蓋種類 = 桝蓋名の取得(新設桝蓋CODE);
            // Rows are matched by basin name and lid name only, without depth. An unknown lid code
            // gives an empty lid name.
            var entity = CacheDataStore.桝蓋材料List.Where(a => a.名称.Equals(桝データ.名称)).Where(a => a.蓋種類.Equals(蓋種類)).FirstOrDefault();
            Dictionary<string, string> 桝材料 = new Dictionary<string, string>();
            if (entity == null)
            {
                return 桝材料;
            }
            // Keys are the lid and frame item names, and their values are empty strings. The same
            // duplicate-key rule applies to both Add calls.
            if (!string.IsNullOrWhiteSpace(entity.蓋))
                桝材料.Add(entity.蓋, "");
            if (!string.IsNullOrWhiteSpace(entity.縁塊_人孔口環_人孔鉄枠))
                桝材料.Add(entity.縁塊_人孔口環_人孔鉄枠, "");


            return 桝材料;
        }

        /// <summary>
        /// 現設桝の名称を取得する
        /// </summary>
        public static string 桝名称の取得(int 桝コード)
        {
            try
            {
                return CacheDataStore.桝List.Where(a => a.ID == 桝コード).First().名称;
            }
            catch (Exception)
            {
                // Any lookup failure returns the generic name "桝".
                return "桝";
            }
        }

        public static decimal 桝掘削延長の取得(int 桝コード)
        {
            try
            {
                return CacheDataStore.桝List.Where(a => a.ID == 桝コード).First().桝単独桝掘削長;
            }
            catch (Exception)
            {
                // A missing code is logged and gives a length of 0.
                LogService.OutputDebugLog("[Error]新設桝コードが桝テーブルにありません。");
                return 0;
            }
        }
        public static bool IsL型桝(int id)
        {
            try
            {
                var 桝データ = CacheDataStore.桝List.Where(a => a.ID.Equals(id)).First();
                return (桝データ.タイプ.Contains("L")) ? true : false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public static string 桝複合単価材料の取得(int 新設桝CODE, int 新設桝蓋CODE)
        {
            var 桝データ = 桝データの取得(新設桝CODE);
            var 蓋種類 = 桝蓋名の取得(新設桝蓋CODE);
            // Depth is compared as text, so the table's 桝深 must equal the exact ToString output of
            // the basin's depth.
            var entity = CacheDataStore.桝複合単価List.Where(a => a.名称 == 桝データ.名称)
                .Where(a => a.蓋種類 == 蓋種類)
                .Where(a => a.桝深 == 桝データ.桝深.ToString()).FirstOrDefault();
            // Null is returned when no row matches all three conditions.
            return entity?.複合単価;
        }

        public static string 桝蓋名の取得(int 桝蓋CODE)
        {
            // GetHashCode on an int-based enum returns its underlying value, so each enum member's
            // number is compared to the code. A code that matches no member returns an empty
            // string.
            if (桝蓋CODE == CommonConst.桝蓋.Co蓋.GetHashCode()) { return "Co蓋"; }
            if (桝蓋CODE == CommonConst.桝蓋.鉄蓋.GetHashCode()) { return "鉄蓋"; }
            if (桝蓋CODE == CommonConst.桝蓋.鉄蓋T20.GetHashCode()) { return "鉄蓋(T-20)"; }
            if (桝蓋CODE == CommonConst.桝蓋.鉄蓋T25.GetHashCode()) { return "鉄蓋(T-25)"; }
            if (桝蓋CODE == CommonConst.桝蓋.タイル蓋.GetHashCode()) { return "ﾀｲﾙ蓋"; }
            if (桝蓋CODE == CommonConst.桝蓋.レンガ蓋.GetHashCode()) { return "ﾚﾝｶﾞ蓋"; }
            return "";
        }
    }
}
