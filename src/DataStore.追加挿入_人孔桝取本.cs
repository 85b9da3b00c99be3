/*
 * Appends or inserts one input row into the lists held per entry in 入力情報ViewModelList, picked by
 * the tag's Key, for the open-cut and machine manhole sections, the two paving lists and the three
 * section lists of 桝取本. Each public method acts only at one tag Level (中項目, or 小項目 for 桝取本) and
 * returns at once for any other level. For the 人孔, 本復旧単独 and 舗装集計 lists, a new row gets a fresh
 * GUID id and codes seeded from the saved construction info, then taken over from the list's first
 * row if there is one. The 桝取本 rows copy their codes from per-section fields on the 桝取本 view model
 * instead. After each change the list's new count is written back as a string onto the entry, so
 * shown counts track the list.
 */
using 精算システム_維持補修;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using System;
using System.Linq;

namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        /// <summary>
        /// Appends a new open-cut row to the end of the entry's list, but only when the clicked tag
        /// is at the 中項目 level; the other levels have no row list to extend here.
        /// </summary>
        public static void 入力情報_追加_人孔補修工開削(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    return;
                case 入力ListViewTag.LevelEnum.中項目:
                    // Defaults come from the saved construction info, with any negative code
                    // replaced by 0: for example 主たる施工区分 of -1 gives 0, while 2 stays 2.
                    int temp施工区分CODE = (工事情報_保存データ呼出().主たる施工区分 > -1) ? 工事情報_保存データ呼出().主たる施工区分 : 0;
                    int temp単価区分CODE = (工事情報_保存データ呼出().主たる単価区分 > -1) ? 工事情報_保存データ呼出().主たる単価区分 : 0;
                    int temp発生土運搬工の選択 = (工事情報_保存データ呼出().発生土運搬工の選択 > -1) ? 工事情報_保存データ呼出().発生土運搬工の選択 : 0;
                    int temp改良土運搬工の選択 = (工事情報_保存データ呼出().改良土運搬工の選択 > -1) ? 工事情報_保存データ呼出().改良土運搬工の選択 : 0;

                    // When rows already exist, the first row's codes override the defaults, so a
                    // new row repeats the settings the user already chose. If reading the first
                    // row throws, the exception is discarded and the defaults computed above are
                    // kept.
                    try
                    {
                        if(入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.Any())
                        {
                            temp施工区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().施工区分CODE;
                            temp単価区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().単価区分CODE;
                            temp発生土運搬工の選択 = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().発生土処分方法CODE;
                            temp改良土運搬工の選択 = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().改良土運搬方法CODE;
                        }
                    }
                    catch (Exception ex)
                    {
                        ;
                    }

                    // The same four codes also seed the 本復旧_ fields, so both the main and 本復旧
                    // settings of a new row start out identical; the GUID gives each row its own
                    // id.
                    入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.Add(new 人孔補修工開削入力DataModel
                    {
                        人孔補修工開削ID = Guid.NewGuid().ToString(),
                        単価区分CODE = temp単価区分CODE,
                        施工区分CODE = temp施工区分CODE,
                        発生土処分方法CODE = temp発生土運搬工の選択,
                        改良土運搬方法CODE = temp改良土運搬工の選択,
                        
                        本復旧_単価区分CODE = temp単価区分CODE,
                        本復旧_施工区分CODE = temp施工区分CODE,
                        本復旧_発生土処分方法CODE = temp発生土運搬工の選択,
                        本復旧_改良土運搬方法CODE = temp改良土運搬工の選択
                    });

                    // 箇所数 is kept as text equal to the row count, so after adding a third row it
                    // becomes "3".
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.Count().ToString();
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Same seeding as the append above, but the new row is placed at tag.LevelRowNum instead
        /// of at the end.
        /// </summary>
        public static void 入力情報_挿入_人孔補修工開削(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    return;
                case 入力ListViewTag.LevelEnum.中項目:
                    int temp施工区分CODE = (工事情報_保存データ呼出().主たる施工区分 > -1) ? 工事情報_保存データ呼出().主たる施工区分 : 0;
                    int temp単価区分CODE = (工事情報_保存データ呼出().主たる単価区分 > -1) ? 工事情報_保存データ呼出().主たる単価区分 : 0;
                    int temp発生土運搬工の選択 = (工事情報_保存データ呼出().発生土運搬工の選択 > -1) ? 工事情報_保存データ呼出().発生土運搬工の選択 : 0;
                    int temp改良土運搬工の選択 = (工事情報_保存データ呼出().改良土運搬工の選択 > -1) ? 工事情報_保存データ呼出().改良土運搬工の選択 : 0;

                    try
                    {
                        if (入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.Any())
                        {
                            temp施工区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().施工区分CODE;
                            temp単価区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().単価区分CODE;
                            temp発生土運搬工の選択 = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().発生土処分方法CODE;
                            temp改良土運搬工の選択 = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.First().改良土運搬方法CODE;
                        }
                    }
                    catch (Exception ex)
                    {
                        ;
                    }

                    // Rows at and after LevelRowNum shift down by one; with LevelRowNum 0 the new
                    // row becomes the first row, and later calls then copy their codes from it.
                    入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.Insert(tag.LevelRowNum, new 人孔補修工開削入力DataModel
                    {
                        人孔補修工開削ID = Guid.NewGuid().ToString(),
                        単価区分CODE = temp単価区分CODE,
                        施工区分CODE = temp施工区分CODE,
                        発生土処分方法CODE = temp発生土運搬工の選択,
                        改良土運搬方法CODE = temp改良土運搬工の選択,
                        
                        本復旧_単価区分CODE = temp単価区分CODE,
                        本復旧_施工区分CODE = temp施工区分CODE,
                        本復旧_発生土処分方法CODE = temp発生土運搬工の選択,
                        本復旧_改良土運搬方法CODE = temp改良土運搬工の選択
                    });

                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].人孔補修工開削入力.人孔補修工開削入力DataModel.Count().ToString();
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Appends a machine-method row; only 施工区分 and 単価区分 are seeded here, because this row type
        /// is given no soil-disposal or transport codes.
        /// </summary>
        public static void 入力情報_追加_人孔補修工機械(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    return;
                case 入力ListViewTag.LevelEnum.中項目:
                    // Negative saved codes fall back to 0, then the first existing row, if any,
                    // takes priority in the try block below; an exception there leaves these
                    // defaults in place.
                    int temp施工区分CODE = (工事情報_保存データ呼出().主たる施工区分 > -1) ? 工事情報_保存データ呼出().主たる施工区分 : 0;
                    int temp単価区分CODE = (工事情報_保存データ呼出().主たる単価区分 > -1) ? 工事情報_保存データ呼出().主たる単価区分 : 0;

                    try
                    {
                        if (入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.Any())
                        {
                            temp施工区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.First().施工区分CODE;
                            temp単価区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.First().単価区分CODE;
                        }
                    }
                    catch (Exception ex)
                    {
                        ;
                    }

                    // The row carries a new GUID id plus the two seeded codes, and 箇所数 below is
                    // then reset to the new count.
                    入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.Add(new 人孔補修工機械入力DataModel
                    {
                        人孔補修工機械ID = Guid.NewGuid().ToString(),
                        単価区分CODE = temp単価区分CODE,
                        施工区分CODE = temp施工区分CODE

                    });

                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.Count().ToString();
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Insert variant of the machine-row method: same defaults and first-row override, with the
        /// row placed at tag.LevelRowNum.
        /// </summary>
        public static void 入力情報_挿入_人孔補修工機械(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    return;
                case 入力ListViewTag.LevelEnum.中項目:
                    int temp施工区分CODE = (工事情報_保存データ呼出().主たる施工区分 > -1) ? 工事情報_保存データ呼出().主たる施工区分 : 0;
                    int temp単価区分CODE = (工事情報_保存データ呼出().主たる単価区分 > -1) ? 工事情報_保存データ呼出().主たる単価区分 : 0;

                    try
                    {
                        if (入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.Any())
                        {
                            temp施工区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.First().施工区分CODE;
                            temp単価区分CODE = 入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.First().単価区分CODE;
                        }
                    }
                    catch (Exception ex)
                    {
                        ;
                    }

                    // Inserting shifts later rows; 箇所数 is recounted afterwards, so it is right
                    // whatever the position.
                    入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.Insert(tag.LevelRowNum, new 人孔補修工機械入力DataModel
                    {
                        人孔補修工機械ID = Guid.NewGuid().ToString(),
                        単価区分CODE = temp単価区分CODE,
                        施工区分CODE = temp施工区分CODE
                    });

                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].人孔補修工機械入力.人孔補修工機械入力DataModel.Count().ToString();
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// For 桝取本 the rows sit one level lower, at 小項目, and tag.桝取本_中項目 picks which of the three
        /// section lists to extend.
        /// </summary>
        public static void 入力情報_追加_桝取本(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.中項目:
                    return;
                case 入力ListViewTag.LevelEnum.小項目:
                    // Each case appends a section built from that sub-type's codes on the 桝取本 view
                    // model, then stores that list's count in the matching _分割数 field, e.g. a
                    // second 取付管 section sets 取付管_分割数 to "2".
                    switch (tag.桝取本_中項目)
                    {
                        case 入力ListViewTag.桝取本_中項目Enum.桝:
                            入力情報ViewModelList[tag.Key].桝取本入力.桝断面List.Add(追加用_桝断面作成(入力情報ViewModelList[tag.Key].桝取本入力));
                            入力情報ViewModelList[tag.Key].桝_分割数 = 入力情報ViewModelList[tag.Key].桝取本入力.桝断面List.Count().ToString();
                            return;
                        case 入力ListViewTag.桝取本_中項目Enum.取付管:
                            入力情報ViewModelList[tag.Key].桝取本入力.取付管断面List.Add(追加用_取付管断面作成(入力情報ViewModelList[tag.Key].桝取本入力));
                            入力情報ViewModelList[tag.Key].取付管_分割数 = 入力情報ViewModelList[tag.Key].桝取本入力.取付管断面List.Count().ToString();
                            return;
                        case 入力ListViewTag.桝取本_中項目Enum.本管:
                            入力情報ViewModelList[tag.Key].桝取本入力.本管断面List.Add(追加用_本管断面作成(入力情報ViewModelList[tag.Key].桝取本入力));
                            入力情報ViewModelList[tag.Key].本管_分割数 = 入力情報ViewModelList[tag.Key].桝取本入力.本管断面List.Count().ToString();
                            return;

                    }
                    // Reached only when 桝取本_中項目 matches none of the three cases; nothing is added
                    // and no count changes.
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Appends a paving row to the 本復旧単独 list, seeding 単価区分, 施工区分 and a recovery type.
        /// </summary>
        public static void 入力情報_追加_本復旧単独(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    return;
                case 入力ListViewTag.LevelEnum.中項目:
                    int temp施工区分CODE = (工事情報_保存データ呼出().主たる施工区分 > -1) ? 工事情報_保存データ呼出().主たる施工区分 : 0;
                    int temp単価区分CODE = (工事情報_保存データ呼出().主たる単価区分 > -1) ? 工事情報_保存データ呼出().主たる単価区分 : 0;

                    // The recovery type starts as the 仮_本 value of 復旧タイプ, read through
                    // GetHashCode, and is kept unless a first row exists to copy it from.
                    var 仮本復旧タイプ = CommonConst.復旧タイプ.仮_本.GetHashCode();
                    try
                    {
                        // All three codes come from the first row when the list has rows, so every
                        // appended row matches the first one; if reading it throws, the defaults
                        // above stay.
                        if (入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Any())
                        {
                            temp単価区分CODE = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.First().単価区分CODE;
                            temp施工区分CODE = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.First().施工区分CODE;
                            仮本復旧タイプ = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.First().復旧タイプCODE;
                        }
                    }
                    catch (Exception ex)
                    {
                        ;
                    }


                    // A new GUID identifies the row; the list count then goes into 箇所数 as text.
                    入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
                    {
                        舗装集計入力ID = Guid.NewGuid().ToString(),
                        単価区分CODE = temp単価区分CODE,
                        施工区分CODE = temp施工区分CODE,
                        復旧タイプCODE = 仮本復旧タイプ

                    });

                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Count().ToString();
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Same logic as the 本復旧単独 append, but it works on the 舗装集計入力 list of the entry.
        /// </summary>
        public static void 入力情報_追加_舗装集計(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    return;
                case 入力ListViewTag.LevelEnum.中項目:
                    int temp施工区分CODE = (工事情報_保存データ呼出().主たる施工区分 > -1) ? 工事情報_保存データ呼出().主たる施工区分 : 0;
                    int temp単価区分CODE = (工事情報_保存データ呼出().主たる単価区分 > -1) ? 工事情報_保存データ呼出().主たる単価区分 : 0;

                    // The default recovery type is again 仮_本, replaced by the first existing row's
                    // 復旧タイプCODE when there is one.
                    var 仮本復旧タイプ = CommonConst.復旧タイプ.仮_本.GetHashCode();
                    try
                    {
                        if (入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Any())
                        {
                            temp単価区分CODE = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.First().単価区分CODE;
                            temp施工区分CODE = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.First().施工区分CODE;
                            仮本復旧タイプ = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.First().復旧タイプCODE;
                        }
                    }
                    catch (Exception ex)
                    {
                        ;
                    }


                    入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
                    {
                        舗装集計入力ID = Guid.NewGuid().ToString(),
                        単価区分CODE = temp単価区分CODE,
                        施工区分CODE = temp施工区分CODE,
                        復旧タイプCODE = 仮本復旧タイプ

                    });

                    // 箇所数 always reflects the 舗装集計 list length after the append.
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Count().ToString();
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Builds a new 桝 section from the 桝_ prefixed codes on the 桝取本 view model, used by both
        /// the append and the insert methods.
        /// </summary>
        private static 桝断面ViewModel 追加用_桝断面作成(桝取本入力ViewModel vm)
        {
            工事情報_保存データ呼出();

            // 路面状況CODE starts at -1 here, while the 取付管 and 本管 builders start it at 0; the other
            // five codes are copied straight from the view model.
            var ViewModel = new 桝断面ViewModel()
            {
                路面状況CODE = -1,
                施工区分CODE = vm.桝_施工区分CODE,
                単価区分CODE = vm.桝_単価区分CODE,

                発生土処分方法CODE = vm.桝_発生土処分方法CODE,
                改良土運搬方法CODE = vm.桝_改良土運搬方法CODE,
                復旧タイプCODE = vm.桝_復旧タイプCODE
            };

            return ViewModel;
        }
        /// <summary>
        /// Builds a 取付管 section from the view model's 取付管_ codes, with 路面状況CODE starting at 0.
        /// </summary>
        private static 取付管断面ViewModel 追加用_取付管断面作成(桝取本入力ViewModel vm)
        {

            工事情報_保存データ呼出();
            var ViewModel = new 取付管断面ViewModel()
            {
                路面状況CODE = 0,
                施工区分CODE = vm.取付管_施工区分CODE,
                単価区分CODE = vm.取付管_単価区分CODE,
                発生土処分方法CODE = vm.取付管_発生土処分方法CODE,
                改良土運搬方法CODE = vm.取付管_改良土運搬方法CODE,
                復旧タイプCODE = vm.取付管_復旧タイプCODE
            };

            return ViewModel;
        }
        /// <summary>
        /// Builds a 本管 section from the view model's 本管_ codes, with 路面状況CODE starting at 0.
        /// </summary>
        private static 本管断面ViewModel 追加用_本管断面作成(桝取本入力ViewModel vm)
        {
            工事情報_保存データ呼出();
            var ViewModel = new 本管断面ViewModel()
            {
                路面状況CODE = 0,
                施工区分CODE = vm.本管_施工区分CODE,
                単価区分CODE = vm.本管_単価区分CODE,
                発生土処分方法CODE = vm.本管_発生土処分方法CODE,
                改良土運搬方法CODE = vm.本管_改良土運搬方法CODE,
                復旧タイプCODE = vm.本管_復旧タイプCODE
            };

            return ViewModel;
        }

        /// <summary>
        /// Insert variant for 桝取本: acts only at 小項目 and places the new section at tag.LevelRowNum
        /// in the list chosen by 桝取本_中項目.
        /// </summary>
        public static void 入力情報_挿入_桝取本(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.中項目:
                    return;
                case 入力ListViewTag.LevelEnum.小項目:
                    switch (tag.桝取本_中項目)
                    {
                        case 入力ListViewTag.桝取本_中項目Enum.桝:
                            // The section is built with the same builder the append uses, so
                            // inserted and appended sections start with identical codes; the _分割数
                            // count is refreshed right after.
                            入力情報ViewModelList[tag.Key].桝取本入力.桝断面List.Insert(tag.LevelRowNum, 追加用_桝断面作成(入力情報ViewModelList[tag.Key].桝取本入力));
                            入力情報ViewModelList[tag.Key].桝_分割数 = 入力情報ViewModelList[tag.Key].桝取本入力.桝断面List.Count().ToString();
                            return;
                        case 入力ListViewTag.桝取本_中項目Enum.取付管:
                            入力情報ViewModelList[tag.Key].桝取本入力.取付管断面List.Insert(tag.LevelRowNum, 追加用_取付管断面作成(入力情報ViewModelList[tag.Key].桝取本入力));
                            入力情報ViewModelList[tag.Key].取付管_分割数 = 入力情報ViewModelList[tag.Key].桝取本入力.取付管断面List.Count().ToString();
                            return;
                        case 入力ListViewTag.桝取本_中項目Enum.本管:
                            入力情報ViewModelList[tag.Key].桝取本入力.本管断面List.Insert(tag.LevelRowNum, 追加用_本管断面作成(入力情報ViewModelList[tag.Key].桝取本入力));
                            入力情報ViewModelList[tag.Key].本管_分割数 = 入力情報ViewModelList[tag.Key].桝取本入力.本管断面List.Count().ToString();
                            return;

                    }
                    // No row is inserted when 桝取本_中項目 is none of 桝, 取付管 or 本管.
                    break;

                default:
                    return;
            }
        }
    }
}
