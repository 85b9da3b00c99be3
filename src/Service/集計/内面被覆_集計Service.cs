/*
 * Builds the 内面被覆 summary. CreateViewModel creates an empty 内面被覆集計ViewModel, 集計 passes the 内面被覆入力
 * part of the input to 集計リスト作成, and the list that comes back is stored on the view model. 集計リスト作成
 * walks every input row and converts its quantity strings with ConvertToDecimal. For each quantity
 * group above zero it appends one 内面被覆集計DataModel, whose unit, name, shape and price code come
 * from 単価Util.単価情報の取得 for a fixed CIVIL code. Output order is input-row order first, then the
 * fixed order of the blocks within each row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.集計
{
    using 精算システム_維持補修.Model.ViewModel.内面被覆集計;
    using 精算システム_維持補修.Model.ViewModel.内面被覆入力;

    /// <summary>
    /// Declares no fields, and each call to CreateViewModel builds its result from scratch, so no
    /// data passes from one call to the next. All summary rules sit in 集計リスト作成; the other two
    /// methods only route data to it. 単価区分判定 and 施工区分判定 are called unqualified and are not declared
    /// in this class, so they are reached through BaseService. Their return values go straight into
    /// the 単価区分 and 施工区分 fields of each row.
    /// </summary>
    public class 内面被覆_集計Service : BaseService
    {
        /// <summary>
        /// Public entry point. It returns a new view model on every call, so two calls with the
        /// same input give two independent lists and nothing is cached between them. data, its
        /// 内面被覆入力 and that object's 内面被覆入力DataModel are all dereferenced on the way down with no
        /// null check. A null at any of those three levels therefore throws rather than producing
        /// an empty summary.
        /// </summary>
        public 内面被覆集計ViewModel CreateViewModel(入力ListViewModel data)
        {
            // The view model is created empty and filled in place by 集計. The reference returned
            // just after is this same object, now holding the built list, which is why 集計 needs no
            // return value.
            var vm = new 内面被覆集計ViewModel();
            集計(data,vm);
            return vm;
        }
        #region 集計
        /// <summary>
        /// Reads only data.内面被覆入力; every other part of 入力ListViewModel is ignored by this service.
        /// It returns nothing: its whole effect is the assignment onto vm, which is why
        /// CreateViewModel passes in the very instance it later returns.
        /// </summary>
        private void 集計(入力ListViewModel data, 内面被覆集計ViewModel vm)
        {
            // Assigns rather than appends, so any list already on vm is replaced. The assigned
            // list is never null, even for an input with no rows, because 集計リスト作成 creates it
            // before its loop and returns it unchanged when the loop has nothing to visit.
            vm.集計DataModelList = 集計リスト作成(data.内面被覆入力);
            return;

        }

        /// <summary>
        /// Expands each input row into up to 78 summary rows, one per block: 4 staff A, 4 staff B
        /// and 2 material blocks, then 10 形成, 14 止水 and 10 取付 blocks for 緊急 and again for 迅速. Each
        /// block converts its quantity, fetches a price record for a hard-coded CIVIL code, and
        /// adds a row only if its quantity test passes. An input row whose quantities are all zero
        /// or negative adds nothing, and an empty input list returns an empty list.
        /// </summary>
        private List<内面被覆集計DataModel> 集計リスト作成(内面被覆入力ViewModel 内面被覆入力ViewModel)
        {
            // Sole accumulator for all input rows and the method's return value. Rows are only
            // appended, never sorted, merged or de-duplicated. Two input rows with identical
            // quantities therefore give two identical runs of summary rows, not one run with
            // doubled numbers.
            List<内面被覆集計DataModel> 内面被覆集計DataModel = new List<内面被覆集計DataModel>();

            // Each iteration reads only from value, the current input row, and every local below
            // is declared inside the loop body. No quantity, label list or price record carries
            // over from one input row to the next.
            foreach (var (value, index) in 内面被覆入力ViewModel.内面被覆入力DataModel.Select((value, index) => (value, index)))
            {
                // These three labels fill each row's 工法 list. In the staff blocks a row lists
                // every family whose own count was positive, always in this order. In every other
                // block 工法 holds exactly one of them, chosen by the family the block belongs to.
                string 本管形成工法 = "本管形成工法";
                string 本管止水工法 = "本管止水工法";
                string 取付管反転形成工法 = "取付管反転形成工法";

                // c gathers 工法 labels and d gathers 区分 labels for the row about to be added. Every
                // block replaces both with new List instances before filling them. This matters
                // because each added row keeps a reference to these lists, and appending to an
                // instance already handed to a row would also change that earlier row. The
                // instances created here are replaced before any row receives them.
                List<string> c = new List<string>();
                List<string> d = new List<string>();

                // Staff A counts for the 緊急/昼 slot. The numeric suffix gives the method family: 1
                // is 形成, 2 is 止水, 3 is 取付. The same numbering is used for the 夜 and 迅速 groups
                // below, and each staff block tests the three values of one slot together.
                var 緊急保安要員昼1 = value.形成_保安要員A_緊急_昼.ConvertToDecimal();
                var 緊急保安要員昼2 = value.止水_保安要員A_緊急_昼.ConvertToDecimal();
                var 緊急保安要員昼3 = value.取付_保安要員A_緊急_昼.ConvertToDecimal();

                var 緊急保安要員夜1 = value.形成_保安要員A_緊急_夜.ConvertToDecimal();
                var 緊急保安要員夜2 = value.止水_保安要員A_緊急_夜.ConvertToDecimal();
                var 緊急保安要員夜3 = value.取付_保安要員A_緊急_夜.ConvertToDecimal();

                var 迅速保安要員昼1 = value.形成_保安要員A_迅速_昼.ConvertToDecimal();
                var 迅速保安要員昼2 = value.止水_保安要員A_迅速_昼.ConvertToDecimal();
                var 迅速保安要員昼3 = value.取付_保安要員A_迅速_昼.ConvertToDecimal();

                var 迅速保安要員夜1 = value.形成_保安要員A_迅速_夜.ConvertToDecimal();
                var 迅速保安要員夜2 = value.止水_保安要員A_迅速_夜.ConvertToDecimal();
                var 迅速保安要員夜3 = value.取付_保安要員A_迅速_夜.ConvertToDecimal();

                // The price record is fetched before the quantity test, so this lookup runs for
                // every input row even when the block adds nothing. Across all blocks that is 78
                // lookups per input row, whatever the quantities are. The record's fields are read
                // only inside the branch, so an input row that skips this block never uses
                // CIVIL単価情報1.
                var CIVILコード1 = "CIVIL-02-001";
                単価EntityDataModel CIVIL単価情報1 = 単価Util.単価情報の取得(CIVILコード1);

                // A row appears when at least one of the three counts is positive, but the sum
                // still includes any negative count. Counts 2, 0, 1 pass and sum to 3. Counts 0,
                // 0, 0 add nothing. Counts 4, -1, 0 pass and sum to 3.
                if ((緊急保安要員昼1 > 0) || (緊急保安要員昼2 > 0) || (緊急保安要員昼3 > 0))
                {
                    // New lists for this row, as required by the sharing rule on c and d, so the
                    // row added below owns its 工法 and 区分 lists alone.
                    c = new List<string>();
                    d = new List<string>();
                    // Staff rows carry no slot breakdown, so 区分 gets one empty string instead of
                    // staying empty. Every row outside the two material blocks has this same
                    // one-empty-entry 区分.
                    d.Add("");
                    var 数量1 = new List<string>();
                    // 数量 holds a single entry: the sum of the three counts passed through
                    // ConvertToString. With 2, 0, 1 it is the text for 3, and 合計 receives the same
                    // expression in the initializer below.
                    数量1.Add((緊急保安要員昼1 + 緊急保安要員昼2 + 緊急保安要員昼3).ConvertToString());

                    // Labels are added only for positive counts, always in family order. With 2,
                    // 0, 1 the 工法 list is 本管形成工法, 取付管反転形成工法. With 0, 5, 0 it is just 本管止水工法. A
                    // negative count adds no label even though it lowers the sum.
                    if (緊急保安要員昼1 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (緊急保安要員昼2 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (緊急保安要員昼3 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    // The three per-method fields copy the raw input strings, not the converted
                    // decimals, so they show what was entered, including text that converted to
                    // zero. 単位, 工種, 形状 and 単価コード come from the price record, and CIVILコード keeps
                    // the code used for the lookup. In the staff blocks the first selector
                    // argument is 0 for 緊急 and 1 for 迅速, and the second is 0 for 昼 and 1 for 夜.
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員A_緊急_昼,
                        本管止水工法_数量 = value.止水_保安要員A_緊急_昼,
                        取付管反転工法_数量 = value.取付_保安要員A_緊急_昼,
                        合計 = (緊急保安要員昼1 + 緊急保安要員昼2 + 緊急保安要員昼3).ConvertToString(),
                        単位 = CIVIL単価情報1.単位,
                        工種 = CIVIL単価情報1.名称,
                        形状 = CIVIL単価情報1.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報1.単価コード,
                        CIVILコード = CIVILコード1,
                    });
                }
                // 緊急/夜 staff A counts, priced under CIVIL-02-002. The row is built exactly like
                // the 昼 one. Only the input strings change, and the second selector argument,
                // which becomes 1.
                var CIVILコード2 = "CIVIL-02-002";
                単価EntityDataModel CIVIL単価情報2 = 単価Util.単価情報の取得(CIVILコード2);

                // Tested independently of the 昼 block. An input row with both day and night staff
                // A counts therefore yields two separate rows under two different codes, never one
                // combined row.
                if ((緊急保安要員夜1 > 0) || (緊急保安要員夜2 > 0) || (緊急保安要員夜3 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((緊急保安要員夜1 + 緊急保安要員夜2 + 緊急保安要員夜3).ConvertToString());

                    if (緊急保安要員夜1 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (緊急保安要員夜2 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (緊急保安要員夜3 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員A_緊急_夜,
                        本管止水工法_数量 = value.止水_保安要員A_緊急_夜,
                        取付管反転工法_数量 = value.取付_保安要員A_緊急_夜,
                        合計 = (緊急保安要員夜1 + 緊急保安要員夜2 + 緊急保安要員夜3).ConvertToString(),
                        単位 = CIVIL単価情報2.単位,
                        工種 = CIVIL単価情報2.名称,
                        形状 = CIVIL単価情報2.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報2.単価コード,
                        CIVILコード = CIVILコード2,
                    });
                }

                // 迅速/昼 staff A under CIVIL-02-003, with first selector argument 1 and second 0.
                // Example: counts 0, 0, 2 give 工法 [取付管反転形成工法] and a sum of 2 in both 数量 and 合計.
                var CIVILコード3 = "CIVIL-02-003";
                単価EntityDataModel CIVIL単価情報3 = 単価Util.単価情報の取得(CIVILコード3);

                if ((迅速保安要員昼1 > 0) || (迅速保安要員昼2 > 0) || (迅速保安要員昼3 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((迅速保安要員昼1 + 迅速保安要員昼2 + 迅速保安要員昼3).ConvertToString());

                    if (迅速保安要員昼1 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (迅速保安要員昼2 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (迅速保安要員昼3 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員A_迅速_昼,
                        本管止水工法_数量 = value.止水_保安要員A_迅速_昼,
                        取付管反転工法_数量 = value.取付_保安要員A_迅速_昼,
                        合計 = (迅速保安要員昼1 + 迅速保安要員昼2 + 迅速保安要員昼3).ConvertToString(),
                        単位 = CIVIL単価情報3.単位,
                        工種 = CIVIL単価情報3.名称,
                        形状 = CIVIL単価情報3.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報3.単価コード,
                        CIVILコード = CIVILコード3,
                    });
                }
                // 迅速/夜 staff A under CIVIL-02-004, with both selector arguments 1. Together with
                // the three blocks above, every 緊急/迅速 and 昼/夜 pairing appears once, so staff A
                // adds at most four rows per input row.
                var CIVILコード4 = "CIVIL-02-004";
                単価EntityDataModel CIVIL単価情報4 = 単価Util.単価情報の取得(CIVILコード4);

                if ((迅速保安要員夜1 > 0) || (迅速保安要員夜2 > 0) || (迅速保安要員夜3 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((迅速保安要員夜1 + 迅速保安要員夜2 + 迅速保安要員夜3).ConvertToString());

                    if (迅速保安要員夜1 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (迅速保安要員夜2 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (迅速保安要員夜3 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員A_迅速_夜,
                        本管止水工法_数量 = value.止水_保安要員A_迅速_夜,
                        取付管反転工法_数量 = value.取付_保安要員A_迅速_夜,
                        合計 = (迅速保安要員夜1 + 迅速保安要員夜2 + 迅速保安要員夜3).ConvertToString(),
                        単位 = CIVIL単価情報4.単位,
                        工種 = CIVIL単価情報4.名称,
                        形状 = CIVIL単価情報4.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報4.単価コード,
                        CIVILコード = CIVILコード4,
                    });
                }
                // Converts the staff B counts for all four slots together. Within each group, 1 to
                // 3 are the 昼 values and 4 to 6 the 夜 values, each ordered 形成, 止水, 取付. The blocks
                // below pick their three values by these numbers; 緊急保安要員Ｂ名4 to 6, for instance,
                // are the 緊急/夜 counts.
                var 緊急保安要員Ｂ名1 = value.形成_保安要員B_緊急_昼.ConvertToDecimal();
                var 緊急保安要員Ｂ名2 = value.止水_保安要員B_緊急_昼.ConvertToDecimal();
                var 緊急保安要員Ｂ名3 = value.取付_保安要員B_緊急_昼.ConvertToDecimal();
                var 緊急保安要員Ｂ名4 = value.形成_保安要員B_緊急_夜.ConvertToDecimal();
                var 緊急保安要員Ｂ名5 = value.止水_保安要員B_緊急_夜.ConvertToDecimal();
                var 緊急保安要員Ｂ名6 = value.取付_保安要員B_緊急_夜.ConvertToDecimal();
                var 迅速保安要員Ｂ名1 = value.形成_保安要員B_迅速_昼.ConvertToDecimal();
                var 迅速保安要員Ｂ名2 = value.止水_保安要員B_迅速_昼.ConvertToDecimal();
                var 迅速保安要員Ｂ名3 = value.取付_保安要員B_迅速_昼.ConvertToDecimal();
                var 迅速保安要員Ｂ名4 = value.形成_保安要員B_迅速_夜.ConvertToDecimal();
                var 迅速保安要員Ｂ名5 = value.止水_保安要員B_迅速_夜.ConvertToDecimal();
                var 迅速保安要員Ｂ名6 = value.取付_保安要員B_迅速_夜.ConvertToDecimal();

                // Staff B codes CIVIL-02-007 to 010 follow the same slot order as staff A's 001 to
                // 004. Row shape, labels and selector arguments match the staff A block for the
                // same slot.
                var CIVILコード5 = "CIVIL-02-007";
                単価EntityDataModel CIVIL単価情報5 = 単価Util.単価情報の取得(CIVILコード5);

                // Any-positive test on the 緊急/昼 B counts. Example: 0, 3, 0 gives 工法 [本管止水工法], with
                // the sum 3 in both 数量 and 合計 and an empty 区分 entry.
                if ((緊急保安要員Ｂ名1 > 0) || (緊急保安要員Ｂ名2 > 0) || (緊急保安要員Ｂ名3 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((緊急保安要員Ｂ名1 + 緊急保安要員Ｂ名2 + 緊急保安要員Ｂ名3).ConvertToString());

                    if (緊急保安要員Ｂ名1 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (緊急保安要員Ｂ名2 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (緊急保安要員Ｂ名3 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員B_緊急_昼,
                        本管止水工法_数量 = value.止水_保安要員B_緊急_昼,
                        取付管反転工法_数量 = value.取付_保安要員B_緊急_昼,
                        合計 = (緊急保安要員Ｂ名1 + 緊急保安要員Ｂ名2 + 緊急保安要員Ｂ名3).ConvertToString(),
                        単位 = CIVIL単価情報5.単位,
                        工種 = CIVIL単価情報5.名称,
                        形状 = CIVIL単価情報5.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報5.単価コード,
                        CIVILコード = CIVILコード5,
                    });
                }
                // 緊急/夜 staff B under CIVIL-02-008. The test uses names 4 to 6, and the initializer
                // reads the matching *_保安要員B_緊急_夜 strings, so those two must stay in step if
                // either is changed.
                var CIVILコード6 = "CIVIL-02-008";
                単価EntityDataModel CIVIL単価情報6 = 単価Util.単価情報の取得(CIVILコード6);

                if ((緊急保安要員Ｂ名4 > 0) || (緊急保安要員Ｂ名5 > 0) || (緊急保安要員Ｂ名6 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((緊急保安要員Ｂ名4 + 緊急保安要員Ｂ名5 + 緊急保安要員Ｂ名6).ConvertToString());

                    if (緊急保安要員Ｂ名4 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (緊急保安要員Ｂ名5 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (緊急保安要員Ｂ名6 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員B_緊急_夜,
                        本管止水工法_数量 = value.止水_保安要員B_緊急_夜,
                        取付管反転工法_数量 = value.取付_保安要員B_緊急_夜,
                        合計 = (緊急保安要員Ｂ名4 + 緊急保安要員Ｂ名5 + 緊急保安要員Ｂ名6).ConvertToString(),
                        単位 = CIVIL単価情報6.単位,
                        工種 = CIVIL単価情報6.名称,
                        形状 = CIVIL単価情報6.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報6.単価コード,
                        CIVILコード = CIVILコード6,
                    });
                }

                // 迅速/昼 staff B under CIVIL-02-009, with selector arguments 1 and 0, reading
                // 迅速保安要員Ｂ名1 to 3 and the matching *_保安要員B_迅速_昼 strings.
                var CIVILコード7 = "CIVIL-02-009";
                単価EntityDataModel CIVIL単価情報7 = 単価Util.単価情報の取得(CIVILコード7);

                if ((迅速保安要員Ｂ名1 > 0) || (迅速保安要員Ｂ名2 > 0) || (迅速保安要員Ｂ名3 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((迅速保安要員Ｂ名1 + 迅速保安要員Ｂ名2 + 迅速保安要員Ｂ名3).ConvertToString());

                    if (迅速保安要員Ｂ名1 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (迅速保安要員Ｂ名2 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (迅速保安要員Ｂ名3 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員B_迅速_昼,
                        本管止水工法_数量 = value.止水_保安要員B_迅速_昼,
                        取付管反転工法_数量 = value.取付_保安要員B_迅速_昼,
                        合計 = (迅速保安要員Ｂ名1 + 迅速保安要員Ｂ名2 + 迅速保安要員Ｂ名3).ConvertToString(),
                        単位 = CIVIL単価情報7.単位,
                        工種 = CIVIL単価情報7.名称,
                        形状 = CIVIL単価情報7.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報7.単価コード,
                        CIVILコード = CIVILコード7,
                    });
                }

                // 迅速/夜 staff B under CIVIL-02-010, with both selector arguments 1. This closes the
                // eight staff blocks; the material blocks that follow use a different row shape.
                var CIVILコード8 = "CIVIL-02-010";
                単価EntityDataModel CIVIL単価情報8 = 単価Util.単価情報の取得(CIVILコード8);

                if ((迅速保安要員Ｂ名4 > 0) || (迅速保安要員Ｂ名5 > 0) || (迅速保安要員Ｂ名6 > 0))
                {
                    c = new List<string>();
                    d = new List<string>();
                    d.Add("");
                    var 数量1 = new List<string>();
                    数量1.Add((迅速保安要員Ｂ名4 + 迅速保安要員Ｂ名5 + 迅速保安要員Ｂ名6).ConvertToString());

                    if (迅速保安要員Ｂ名4 > 0)
                    {
                        c.Add(本管形成工法);
                    }

                    if (迅速保安要員Ｂ名5 > 0)
                    {
                        c.Add(本管止水工法);
                    }

                    if (迅速保安要員Ｂ名6 > 0)
                    {
                        c.Add(取付管反転形成工法);
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = value.形成_保安要員B_迅速_夜,
                        本管止水工法_数量 = value.止水_保安要員B_迅速_夜,
                        取付管反転工法_数量 = value.取付_保安要員B_迅速_夜,
                        合計 = (迅速保安要員Ｂ名4 + 迅速保安要員Ｂ名5 + 迅速保安要員Ｂ名6).ConvertToString(),
                        単位 = CIVIL単価情報8.単位,
                        工種 = CIVIL単価情報8.名称,
                        形状 = CIVIL単価情報8.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報8.単価コード,
                        CIVILコード = CIVILコード8,
                    });
                }

                // 内面被覆材 quantities for 取付, by size and slot. 取付管反転1 to 4 are size 150 and 5 to 8
                // are size 200, each in the order 緊急昼, 緊急夜, 迅速昼, 迅速夜. The 区分 labels added below
                // follow that same slot order.
                var 取付管反転1 = value.取付_内面被覆材150_緊急_昼.ConvertToDecimal();
                var 取付管反転2 = value.取付_内面被覆材150_緊急_夜.ConvertToDecimal();
                var 取付管反転3 = value.取付_内面被覆材150_迅速_昼.ConvertToDecimal();
                var 取付管反転4 = value.取付_内面被覆材150_迅速_夜.ConvertToDecimal();
                var 取付管反転5 = value.取付_内面被覆材200_緊急_昼.ConvertToDecimal();
                var 取付管反転6 = value.取付_内面被覆材200_緊急_夜.ConvertToDecimal();
                var 取付管反転7 = value.取付_内面被覆材200_迅速_昼.ConvertToDecimal();
                var 取付管反転8 = value.取付_内面被覆材200_迅速_夜.ConvertToDecimal();

                // Size 150 is priced under CIVIL-03-087 and size 200 under CIVIL-03-088. Unlike
                // the staff blocks, one row covers all four slots of a size, so the material
                // blocks add at most two rows per input row.
                var CIVILコード9 = "CIVIL-03-087";
                単価EntityDataModel CIVIL単価情報9 = 単価Util.単価情報の取得(CIVILコード9);

                // The test is on the sum of the four slots, not on each value. Example: 1.5, 0, 0,
                // 2 sum to 3.5 and give one row. 2, -2, 0, 0 sum to 0 and give none. 5, -2, 0, 0
                // sum to 3 and give a row whose 区分 names only the slot holding 5.
                if ((取付管反転1 + 取付管反転2 + 取付管反転3 + 取付管反転4) > 0)
                {
                    // Here 工法 is always the single 取付 label. The slot breakdown goes into 区分
                    // instead of 工法, the reverse of the staff rows.
                    c = new List<string>();
                    c.Add(取付管反転形成工法);
                    // d starts empty and gets one label per positive slot. A passing sum
                    // guarantees at least one positive slot, so 区分 ends with one to four entries,
                    // unlike the single empty entry used elsewhere.
                    d = new List<string>();
                    var 数量1 = new List<string>();
                    数量1.Add((取付管反転1 + 取付管反転2 + 取付管反転3 + 取付管反転4).ConvertToString());

                    // With 1.5, 0, 0, 2 the labels are 緊昼 then 迅夜. A slot that is zero or negative
                    // adds no label, and the order never changes.
                    if (取付管反転1 > 0)
                    {
                        d.Add("緊昼");
                    }

                    if (取付管反転2 > 0)
                    {
                        d.Add("緊夜");
                    }

                    if (取付管反転3 > 0)
                    {
                        d.Add("迅昼");
                    }

                    if (取付管反転4 > 0)
                    {
                        d.Add("迅夜");
                    }

                    // The four slot fields copy the raw size-150 input strings. 取付管反転工法_数量 and 合計
                    // both get ConvertTo3DP_Str_計算用 of the sum, while the 数量 entry above used
                    // ConvertToString, so one total passes through two different converters in the
                    // same row. 単価区分 and 施工区分 are empty strings and no selector is called, because
                    // the row spans several slots.
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        緊昼_数量 = value.取付_内面被覆材150_緊急_昼,
                        緊夜_数量 = value.取付_内面被覆材150_緊急_夜,
                        迅昼_数量 = value.取付_内面被覆材150_迅速_昼,
                        迅夜_数量 = value.取付_内面被覆材150_迅速_夜,
                        取付管反転工法_数量 =(取付管反転1 + 取付管反転2 + 取付管反転3 + 取付管反転4).ConvertTo3DP_Str_計算用(),
                        合計 = (取付管反転1 + 取付管反転2 + 取付管反転3 + 取付管反転4).ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報9.単位,
                        工種 = CIVIL単価情報9.名称,
                        形状 = CIVIL単価情報9.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = "",
                        施工区分 = "",
                        単価コード = CIVIL単価情報9.単価コード,
                        CIVILコード = CIVILコード9,
                    });
                }

                // Size 200 material under CIVIL-03-088. The shape is the same as the size 150
                // block, but it reads slots 5 to 8 and the *_内面被覆材200_* strings.
                var CIVILコード10 = "CIVIL-03-088";
                単価EntityDataModel CIVIL単価情報10 = 単価Util.単価情報の取得(CIVILコード10);

                // Sum test on slots 5 to 8. Example: 0, 1, 0, 0 gives one row with 区分 [緊夜], 数量
                // holding the text for 1, and the same total in 取付管反転工法_数量 and 合計.
                if ((取付管反転5 + 取付管反転6 + 取付管反転7 + 取付管反転8) > 0)
                {
                    c = new List<string>();
                    c.Add(取付管反転形成工法);
                    d = new List<string>();

                    var 数量1 = new List<string>();
                    数量1.Add((取付管反転5 + 取付管反転6 + 取付管反転7 + 取付管反転8).ConvertToString());
                    if (取付管反転5 > 0)
                    {
                        d.Add("緊昼");
                    }

                    if (取付管反転6 > 0)
                    {
                        d.Add("緊夜");
                    }

                    if (取付管反転7 > 0)
                    {
                        d.Add("迅昼");
                    }

                    if (取付管反転8 > 0)
                    {
                        d.Add("迅夜");
                    }

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        緊昼_数量 = value.取付_内面被覆材200_緊急_昼,
                        緊夜_数量 = value.取付_内面被覆材200_緊急_夜,
                        迅昼_数量 = value.取付_内面被覆材200_迅速_昼,
                        迅夜_数量 = value.取付_内面被覆材200_迅速_夜,
                        取付管反転工法_数量 = (取付管反転5 + 取付管反転6 + 取付管反転7 + 取付管反転8).ConvertTo3DP_Str_計算用(),
                        合計 = (取付管反転5 + 取付管反転6 + 取付管反転7 + 取付管反転8).ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報10.単位,
                        工種 = CIVIL単価情報10.名称,
                        形状 = CIVIL単価情報10.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = "",
                        施工区分 = "",
                        単価コード = CIVIL単価情報10.単価コード,
                        CIVILコード = CIVILコード10,
                    });
                }

                // From here on, each quantity gets its own row. 形成 values 1 to 10 are the 緊急 ones:
                // 内径250, 300, 350, 400 and then 準備工, each read 昼 then 夜. Rows are added in that
                // order.
                var 形成1 = value.形成_内径250_緊急_昼.ConvertToDecimal();
                // Day and night for one diameter share a code. CIVIL-12-001 serves 内径250 for both
                // 形成1 and 形成2, and the two rows are told apart only by the 施工区分判定 argument.
                var CIVILコード11 = "CIVIL-12-001";
                単価EntityDataModel CIVIL単価情報11 = 単価Util.単価情報の取得(CIVILコード11);

                // A single value decides the row, and zero or negative skips it. 工法 is the single
                // 本管形成工法 label and 区分 one empty string.
                if (形成1 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量1 = new List<string>();

                    数量1.Add(形成1.ConvertToString());
                    // Among the per-method fields only 本管形成工法_数量 is set; the other two are left
                    // out of this initializer. Unlike the staff rows, it gets the converted
                    // decimal through ConvertTo3DP_Str_計算用, the same value as 合計, not the raw
                    // input string.
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 =形成1.ConvertTo3DP_Str_計算用(),
                        合計 = 形成1.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報11.単位,
                        工種 = CIVIL単価情報11.名称,
                        形状 = CIVIL単価情報11.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報11.単価コード,
                        CIVILコード = CIVILコード11,

                    });
                }

                // Night counterpart of 内径250 under the same CIVIL-12-001, looked up again into its
                // own variable. Only the 施工区分判定 argument differs from the day block.
                var 形成2 = value.形成_内径250_緊急_夜.ConvertToDecimal();
                var CIVILコード12 = "CIVIL-12-001";
                単価EntityDataModel CIVIL単価情報12 = 単価Util.単価情報の取得(CIVILコード12);

                // Example: 形成1 = 10 and 形成2 = 12.5 give two separate rows under CIVIL-12-001, the
                // first with 施工区分判定(0) and the second with 施工区分判定(1). Their quantities are never
                // added together.
                if (形成2 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");

                    var 数量2 = new List<string>();
                    数量2.Add(形成2.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成2.ConvertTo3DP_Str_計算用(),
                        合計 = 形成2.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報12.単位,
                        工種 = CIVIL単価情報12.名称,
                        形状 = CIVIL単価情報12.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量2,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報12.単価コード,
                        CIVILコード = CIVILコード12,

                    });
                }

                // 内径300 緊急/昼 under CIVIL-12-002. The diameter order 250, 300, 350, 400 fixes where
                // these rows sit among the 形成 rows of the result.
                var 形成3 = value.形成_内径300_緊急_昼.ConvertToDecimal();
                var CIVILコード13 = "CIVIL-12-002";
                単価EntityDataModel CIVIL単価情報13 = 単価Util.単価情報の取得(CIVILコード13);

                if (形成3 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量3 = new List<string>();
                    数量3.Add(形成3.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成3.ConvertTo3DP_Str_計算用(),
                        合計 = 形成3.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報13.単位,
                        工種 = CIVIL単価情報13.名称,
                        形状 = CIVIL単価情報13.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量3,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報13.単価コード,
                        CIVILコード = CIVILコード13,
                    });
                }

                // 内径300 night, sharing CIVIL-12-002 with the day block and differing only in the
                // 施工区分判定 argument.
                var 形成4 = value.形成_内径300_緊急_夜.ConvertToDecimal();
                var CIVILコード14 = "CIVIL-12-002";
                単価EntityDataModel CIVIL単価情報14 = 単価Util.単価情報の取得(CIVILコード14);

                if (形成4 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量4 = new List<string>();
                    数量4.Add(形成4.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成4.ConvertTo3DP_Str_計算用(),
                        合計 = 形成4.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報14.単位,
                        工種 = CIVIL単価情報14.名称,
                        形状 = CIVIL単価情報14.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量4,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報14.単価コード,
                        CIVILコード = CIVILコード14,
                    });
                }

                // 内径350, with day and night both under CIVIL-12-003 and each giving its own row
                // when positive.
                var 形成5 = value.形成_内径350_緊急_昼.ConvertToDecimal();
                var CIVILコード15 = "CIVIL-12-003";
                単価EntityDataModel CIVIL単価情報15 = 単価Util.単価情報の取得(CIVILコード15);

                if (形成5 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量5 = new List<string>();
                    数量5.Add(形成5.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成5.ConvertTo3DP_Str_計算用(),
                        合計 = 形成5.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報15.単位,
                        工種 = CIVIL単価情報15.名称,
                        形状 = CIVIL単価情報15.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量5,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報15.単価コード,
                        CIVILコード = CIVILコード15,
                    });
                }

                var 形成6 = value.形成_内径350_緊急_夜.ConvertToDecimal();
                var CIVILコード16 = "CIVIL-12-003";
                単価EntityDataModel CIVIL単価情報16 = 単価Util.単価情報の取得(CIVILコード16);

                if (形成6 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量6 = new List<string>();
                    数量6.Add(形成6.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成6.ConvertTo3DP_Str_計算用(),
                        合計 = 形成6.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報16.単位,
                        工種 = CIVIL単価情報16.名称,
                        形状 = CIVIL単価情報16.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量6,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報16.単価コード,
                        CIVILコード = CIVILコード16,
                    });
                }

                // 内径400, with day and night both under CIVIL-12-004, the last diameter before 準備工.
                var 形成7 = value.形成_内径400_緊急_昼.ConvertToDecimal();
                var CIVILコード17 = "CIVIL-12-004";
                単価EntityDataModel CIVIL単価情報17 = 単価Util.単価情報の取得(CIVILコード17);

                if (形成7 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量7 = new List<string>();

                    数量7.Add(形成7.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成7.ConvertTo3DP_Str_計算用(),
                        合計 = 形成7.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報17.単位,
                        工種 = CIVIL単価情報17.名称,
                        形状 = CIVIL単価情報17.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量7,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報17.単価コード,
                        CIVILコード = CIVILコード17,
                    });
                }

                var 形成8 = value.形成_内径400_緊急_夜.ConvertToDecimal();
                var CIVILコード18 = "CIVIL-12-004";
                単価EntityDataModel CIVIL単価情報18 = 単価Util.単価情報の取得(CIVILコード18);

                if (形成8 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量8 = new List<string>();
                    数量8.Add(形成8.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成8.ConvertTo3DP_Str_計算用(),
                        合計 = 形成8.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報18.単位,
                        工種 = CIVIL単価情報18.名称,
                        形状 = CIVIL単価情報18.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量8,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報18.単価コード,
                        CIVILコード = CIVILコード18,
                    });


                }

                // 準備工 is handled like a fifth diameter. Its 緊急 day and night values share
                // CIVIL-12-005, and their rows come after the 内径400 ones.
                var 形成9 = value.形成_準備工_緊急_昼.ConvertToDecimal();
                var CIVILコード19 = "CIVIL-12-005";
                単価EntityDataModel CIVIL単価情報19 = 単価Util.単価情報の取得(CIVILコード19);

                if (形成9 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量9 = new List<string>();
                    数量9.Add(形成9.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成9.ConvertTo3DP_Str_計算用(),
                        合計 = 形成9.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報19.単位,
                        工種 = CIVIL単価情報19.名称,
                        形状 = CIVIL単価情報19.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量9,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報19.単価コード,
                        CIVILコード = CIVILコード19,
                    });
                }

                var 形成10 = value.形成_準備工_緊急_夜.ConvertToDecimal();
                var CIVILコード20 = "CIVIL-12-005";
                単価EntityDataModel CIVIL単価情報20 = 単価Util.単価情報の取得(CIVILコード20);

                if (形成10 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    d.Add("");
                    var 数量10 = new List<string>();
                    数量10.Add(形成10.ConvertToString());
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成10.ConvertTo3DP_Str_計算用(),
                        合計 = 形成10.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報20.単位,
                        工種 = CIVIL単価情報20.名称,
                        形状 = CIVIL単価情報20.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量10,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報20.単価コード,
                        CIVILコード = CIVILコード20,
                    });
                }

                // The 止水 緊急 blocks mirror the 形成 ones. 内径250 to 400 and 準備工 map to CIVIL-12-006
                // through 010, day and night share each code, and only 本管止水工法_数量 is set among the
                // per-method fields.
                var 止水1 = value.止水_内径250_緊急_昼.ConvertToDecimal();
                var CIVILコード21 = "CIVIL-12-006";
                単価EntityDataModel CIVIL単価情報21 = 単価Util.単価情報の取得(CIVILコード21);

                // In these blocks 数量 is filled before 区分. The order has no effect, because both
                // lists are complete before the row is created.
                if (止水1 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量1 = new List<string>();
                    数量1.Add(止水1.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水1.ConvertTo3DP_Str_計算用(),
                        合計 = 止水1.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報21.単位,
                        工種 = CIVIL単価情報21.名称,
                        形状 = CIVIL単価情報21.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報21.単価コード,
                        CIVILコード = CIVILコード21,
                    });
                }

                var 止水2 = value.止水_内径250_緊急_夜.ConvertToDecimal();
                var CIVILコード22 = "CIVIL-12-006";
                単価EntityDataModel CIVIL単価情報22 = 単価Util.単価情報の取得(CIVILコード22);

                if (止水2 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量2 = new List<string>();
                    数量2.Add(止水2.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水2.ConvertTo3DP_Str_計算用(),
                        合計 = 止水2.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報22.単位,
                        工種 = CIVIL単価情報22.名称,
                        形状 = CIVIL単価情報22.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量2,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報22.単価コード,
                        CIVILコード = CIVILコード22,
                    });
                }

                // 内径300 止水 pair under CIVIL-12-007. Day and night each give their own row.
                var 止水3 = value.止水_内径300_緊急_昼.ConvertToDecimal();
                var CIVILコード23 = "CIVIL-12-007";
                単価EntityDataModel CIVIL単価情報23 = 単価Util.単価情報の取得(CIVILコード23);

                if (止水3 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);

                    var 数量3 = new List<string>();
                    数量3.Add(止水3.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水3.ConvertTo3DP_Str_計算用(),
                        合計 = 止水3.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報23.単位,
                        工種 = CIVIL単価情報23.名称,
                        形状 = CIVIL単価情報23.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量3,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報23.単価コード,
                        CIVILコード = CIVILコード23,
                    });
                }

                var 止水4 = value.止水_内径300_緊急_夜.ConvertToDecimal();
                var CIVILコード24 = "CIVIL-12-007";
                単価EntityDataModel CIVIL単価情報24 = 単価Util.単価情報の取得(CIVILコード24);

                if (止水4 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);

                    var 数量4 = new List<string>();
                    数量4.Add(止水4.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水4.ConvertTo3DP_Str_計算用(),
                        合計 = 止水4.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報24.単位,
                        工種 = CIVIL単価情報24.名称,
                        形状 = CIVIL単価情報24.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量4,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報24.単価コード,
                        CIVILコード = CIVILコード24,
                    });
                }

                // 内径350 止水 pair under CIVIL-12-008.
                var 止水5 = value.止水_内径350_緊急_昼.ConvertToDecimal();
                var CIVILコード25 = "CIVIL-12-008";
                単価EntityDataModel CIVIL単価情報25 = 単価Util.単価情報の取得(CIVILコード25);

                if (止水5 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量5 = new List<string>();
                    数量5.Add(止水5.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水5.ConvertTo3DP_Str_計算用(),
                        合計 = 止水5.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報25.単位,
                        工種 = CIVIL単価情報25.名称,
                        形状 = CIVIL単価情報25.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量5,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報25.単価コード,
                        CIVILコード = CIVILコード25,
                    });
                }

                var 止水6 = value.止水_内径350_緊急_夜.ConvertToDecimal();
                var CIVILコード26 = "CIVIL-12-008";
                単価EntityDataModel CIVIL単価情報26 = 単価Util.単価情報の取得(CIVILコード26);

                if (止水6 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量6 = new List<string>();
                    数量6.Add(止水6.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水6.ConvertTo3DP_Str_計算用(),
                        合計 = 止水6.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報26.単位,
                        工種 = CIVIL単価情報26.名称,
                        形状 = CIVIL単価情報26.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量6,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報26.単価コード,
                        CIVILコード = CIVILコード26,
                    });
                }

                // 内径400 止水 pair under CIVIL-12-009.
                var 止水7 = value.止水_内径400_緊急_昼.ConvertToDecimal();
                var CIVILコード27 = "CIVIL-12-009";
                単価EntityDataModel CIVIL単価情報27 = 単価Util.単価情報の取得(CIVILコード27);

                if (止水7 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量7 = new List<string>();
                    数量7.Add(止水7.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水7.ConvertTo3DP_Str_計算用(),
                        合計 = 止水7.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報27.単位,
                        工種 = CIVIL単価情報27.名称,
                        形状 = CIVIL単価情報27.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量7,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報27.単価コード,
                        CIVILコード = CIVILコード27,
                    });
                }

                var 止水8 = value.止水_内径400_緊急_夜.ConvertToDecimal();
                var CIVILコード28 = "CIVIL-12-009";
                単価EntityDataModel CIVIL単価情報28 = 単価Util.単価情報の取得(CIVILコード28);

                if (止水8 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量8 = new List<string>();
                    数量8.Add(止水8.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水8.ConvertTo3DP_Str_計算用(),
                        合計 = 止水8.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報28.単位,
                        工種 = CIVIL単価情報28.名称,
                        形状 = CIVIL単価情報28.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量8,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報28.単価コード,
                        CIVILコード = CIVILコード28,
                    });
                }

                // 止水 準備工 pair under CIVIL-12-010. After it come the two 注入工 sizes, which add two
                // more codes to the 止水 family.
                var 止水9 = value.止水_準備工_緊急_昼.ConvertToDecimal();
                var CIVILコード29 = "CIVIL-12-010";
                単価EntityDataModel CIVIL単価情報29 = 単価Util.単価情報の取得(CIVILコード29);

                if (止水9 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量9 = new List<string>();
                    数量9.Add(止水9.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水9.ConvertTo3DP_Str_計算用(),
                        合計 = 止水9.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報29.単位,
                        工種 = CIVIL単価情報29.名称,
                        形状 = CIVIL単価情報29.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量9,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報29.単価コード,
                        CIVILコード = CIVILコード29,
                    });
                }

                var 止水10 = value.止水_準備工_緊急_夜.ConvertToDecimal();
                var CIVILコード30 = "CIVIL-12-010";
                単価EntityDataModel CIVIL単価情報30 = 単価Util.単価情報の取得(CIVILコード30);

                if (止水10 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量10 = new List<string>();
                    数量10.Add(止水10.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水10.ConvertTo3DP_Str_計算用(),
                        合計 = 止水10.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報30.単位,
                        工種 = CIVIL単価情報30.名称,
                        形状 = CIVIL単価情報30.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量10,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報30.単価コード,
                        CIVILコード = CIVILコード30,
                    });
                }

                // 注入工 is split by size, 150 and 200. Both the day and night size-150 values are
                // converted here, ahead of the two blocks that use them, and those blocks share
                // one price variable instead of each having its own.
                var 止水11 = value.止水_注入工150_緊急_昼.ConvertToDecimal();
                var 止水12 = value.止水_注入工150_緊急_夜.ConvertToDecimal();
                var CIVILコード31 = "CIVIL-12-011";
                単価EntityDataModel CIVIL単価情報31 = 単価Util.単価情報の取得(CIVILコード31);

                // Day 注入工150 under CIVIL-12-011 with 施工区分判定(0). As in the other single-value
                // blocks, it is skipped when the value is zero or negative.
                if (止水11 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量11 = new List<string>();
                    数量11.Add(止水11.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水11.ConvertTo3DP_Str_計算用(),
                        合計 = 止水11.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報31.単位,
                        工種 = CIVIL単価情報31.名称,
                        形状 = CIVIL単価情報31.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量11,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報31.単価コード,
                        CIVILコード = CIVILコード31,
                    });
                }

                // The night 注入工150 row reuses CIVIL単価情報31. The code is assigned again and the
                // record fetched again, and the branch below reads this second lookup.
                CIVILコード31 = "CIVIL-12-011";
                CIVIL単価情報31 = 単価Util.単価情報の取得(CIVILコード31);

                // Example: 止水11 = 3 and 止水12 = 0 add only the day row. If both are positive, two
                // rows are added under CIVIL-12-011.
                if (止水12 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量12 = new List<string>();
                    数量12.Add(止水12.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水12.ConvertTo3DP_Str_計算用(),
                        合計 = 止水12.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報31.単位,
                        工種 = CIVIL単価情報31.名称,
                        形状 = CIVIL単価情報31.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量12,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報31.単価コード,
                        CIVILコード = CIVILコード31,
                    });
                }

                // Size 200 注入工 follows the same two-step pattern: both values are converted first
                // and priced under CIVIL-12-012.
                var 止水13 = value.止水_注入工200_緊急_昼.ConvertToDecimal();
                var 止水14 = value.止水_注入工200_緊急_夜.ConvertToDecimal();
                var CIVILコード32= "CIVIL-12-012";
                単価EntityDataModel CIVIL単価情報32 = 単価Util.単価情報の取得(CIVILコード32);

                if (止水13 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量13 = new List<string>();
                    数量13.Add(止水13.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水13.ConvertTo3DP_Str_計算用(),
                        合計 = 止水13.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報32.単位,
                        工種 = CIVIL単価情報32.名称,
                        形状 = CIVIL単価情報32.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量13,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報32.単価コード,
                        CIVILコード = CIVILコード32,
                    });
                }

                // The lookup is repeated for the night 注入工200 row, as it is for size 150.
                CIVILコード32 = "CIVIL-12-012";
                CIVIL単価情報32 = 単価Util.単価情報の取得(CIVILコード32);

                if (止水14 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量14 = new List<string>();
                    数量14.Add(止水14.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水14.ConvertTo3DP_Str_計算用(),
                        合計 = 止水14.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報32.単位,
                        工種 = CIVIL単価情報32.名称,
                        形状 = CIVIL単価情報32.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量14,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報32.単価コード,
                        CIVILコード = CIVILコード32,
                    });
                }

                // 取付 緊急 work items, each read 昼 then 夜: 挿入工, 硬化工, ます菅口仕上工, 硬化設備工 and 挿入設備工, under
                // CIVIL-13-001 through 005. Only 取付管反転工法_数量 is set among the per-method fields.
                var 取付1 = value.取付_挿入工_緊急_昼.ConvertToDecimal();
                var CIVILコード33 = "CIVIL-13-001";
                単価EntityDataModel CIVIL単価情報33 = 単価Util.単価情報の取得(CIVILコード33);

                // 工法 is the single 取付管反転形成工法 label and 区分 one empty string. Only the material
                // blocks put slot labels in 区分.
                if (取付1 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量1 = new List<string>();
                    数量1.Add(取付1.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付1.ConvertTo3DP_Str_計算用(),
                        合計 = 取付1.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報33.単位,
                        工種 = CIVIL単価情報33.名称,
                        形状 = CIVIL単価情報33.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量1,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報33.単価コード,
                        CIVILコード = CIVILコード33,
                    });
                }

                // 挿入工 night shares CIVIL-13-001 with the day block.
                var 取付2 = value.取付_挿入工_緊急_夜.ConvertToDecimal();
                var CIVILコード34 = "CIVIL-13-001";
                単価EntityDataModel CIVIL単価情報34 = 単価Util.単価情報の取得(CIVILコード34);

                if (取付2 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    d.Add("");
                    var 数量2 = new List<string>();
                    数量2.Add(取付2.ConvertToString());

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付2.ConvertTo3DP_Str_計算用(),
                        合計 =取付2.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報34.単位,
                        工種 = CIVIL単価情報34.名称,
                        形状 = CIVIL単価情報34.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量2,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報34.単価コード,
                        CIVILコード = CIVILコード34,
                    });
                }

                // 硬化工 pair under CIVIL-13-002.
                var 取付3 = value.取付_硬化工_緊急_昼.ConvertToDecimal();
                var CIVILコード35 = "CIVIL-13-002";
                単価EntityDataModel CIVIL単価情報35 = 単価Util.単価情報の取得(CIVILコード35);

                if (取付3 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    d.Add("");
                    var 数量3 = new List<string>();
                    数量3.Add(取付3.ConvertToString());

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付3.ConvertTo3DP_Str_計算用(),
                        合計 =取付3.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報35.単位,
                        工種 = CIVIL単価情報35.名称,
                        形状 = CIVIL単価情報35.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量3,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報35.単価コード,
                        CIVILコード = CIVILコード35,
                    });
                }

                var 取付4 = value.取付_硬化工_緊急_夜.ConvertToDecimal();
                var CIVILコード36 = "CIVIL-13-002";
                単価EntityDataModel CIVIL単価情報36 = 単価Util.単価情報の取得(CIVILコード36);

                if (取付4 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    d.Add("");
                    var 数量4 = new List<string>();
                    数量4.Add(取付4.ConvertToString());

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付4.ConvertTo3DP_Str_計算用(),
                        合計 =取付4.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報36.単位,
                        工種 = CIVIL単価情報36.名称,
                        形状 = CIVIL単価情報36.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量4,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報36.単価コード,
                        CIVILコード = CIVILコード36,
                    });
                }

                // ます菅口仕上工 pair under CIVIL-13-003.
                var 取付5 = value.取付_ます菅口仕上工_緊急_昼.ConvertToDecimal();
                var CIVILコード37 = "CIVIL-13-003";
                単価EntityDataModel CIVIL単価情報37 = 単価Util.単価情報の取得(CIVILコード37);

                if (取付5 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    d.Add("");
                    var 数量5 = new List<string>();
                    数量5.Add(取付5.ConvertToString());

                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付5.ConvertTo3DP_Str_計算用(),
                        合計 =取付5.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報37.単位,
                        工種 = CIVIL単価情報37.名称,
                        形状 = CIVIL単価情報37.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量5,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報37.単価コード,
                        CIVILコード = CIVILコード37,
                    });
                }

                var 取付6 = value.取付_ます菅口仕上工_緊急_夜.ConvertToDecimal();
                var CIVILコード38 = "CIVIL-13-003";
                単価EntityDataModel CIVIL単価情報38 = 単価Util.単価情報の取得(CIVILコード38);

                if (取付6 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量6 = new List<string>();
                    数量6.Add(取付6.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付6.ConvertTo3DP_Str_計算用(),
                        合計 =取付6.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報38.単位,
                        工種 = CIVIL単価情報38.名称,
                        形状 = CIVIL単価情報38.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量6,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報38.単価コード,
                        CIVILコード = CIVILコード38,
                    });
                }

                // 硬化設備工 pair under CIVIL-13-004.
                var 取付7 =value.取付_硬化設備工_緊急_昼.ConvertToDecimal();
                var CIVILコード39 = "CIVIL-13-004";
                単価EntityDataModel CIVIL単価情報39 = 単価Util.単価情報の取得(CIVILコード39);

                if (取付7 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量7 = new List<string>();
                    数量7.Add(取付7.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付7.ConvertTo3DP_Str_計算用(),
                        合計 = 取付7.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報39.単位,
                        工種 = CIVIL単価情報39.名称,
                        形状 = CIVIL単価情報39.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量7,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報39.単価コード,
                        CIVILコード = CIVILコード39,
                    });
                }

                var 取付8 = value.取付_硬化設備工_緊急_夜.ConvertToDecimal();
                var CIVILコード40 = "CIVIL-13-004";
                単価EntityDataModel CIVIL単価情報40 = 単価Util.単価情報の取得(CIVILコード40);

                if (取付8 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量8 = new List<string>();
                    数量8.Add(取付8.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付8.ConvertTo3DP_Str_計算用(),
                        合計 = 取付8.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報40.単位,
                        工種 = CIVIL単価情報40.名称,
                        形状 = CIVIL単価情報40.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量8,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報40.単価コード,
                        CIVILコード = CIVILコード40,
                    });
                }

                // 挿入設備工 pair under CIVIL-13-005, the last 緊急 block. The rest of the loop repeats
                // the 形成, 止水 and 取付 sequence for the 迅速 fields.
                var 取付9 = value.取付_挿入設備工_緊急_昼.ConvertToDecimal();
                var CIVILコード41 = "CIVIL-13-005";
                単価EntityDataModel CIVIL単価情報41 = 単価Util.単価情報の取得(CIVILコード41);

                if (取付9 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量9 = new List<string>();
                    数量9.Add(取付9.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付9.ConvertTo3DP_Str_計算用(),
                        合計 = 取付9.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報41.単位,
                        工種 = CIVIL単価情報41.名称,
                        形状 = CIVIL単価情報41.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量9,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報41.単価コード,
                        CIVILコード = CIVILコード41,
                    });
                }

                var 取付10 = value.取付_挿入設備工_緊急_夜.ConvertToDecimal();
                var CIVILコード42 = "CIVIL-13-005";
                単価EntityDataModel CIVIL単価情報42 = 単価Util.単価情報の取得(CIVILコード42);

                if (取付10 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量10 = new List<string>();
                    数量10.Add(取付10.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 = 取付10.ConvertTo3DP_Str_計算用(),
                        合計 = 取付10.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報42.単位,
                        工種 = CIVIL単価情報42.名称,
                        形状 = CIVIL単価情報42.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量10,
                        単価区分 = 単価区分判定(0),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報42.単価コード,
                        CIVILコード = CIVILコード42,
                    });
                }

                // The 迅速 形成 blocks cover the same diameters and 準備工 as the 緊急 ones, under
                // CIVIL-27-001 through 005, and pass 1 instead of 0 to 単価区分判定.
                var 形成11 = value.形成_内径250_迅速_昼.ConvertToDecimal();
                var CIVILコード43 = "CIVIL-27-001";
                単価EntityDataModel CIVIL単価情報43 = 単価Util.単価情報の取得(CIVILコード43);

                // Example: 形成11 = 4 gives one row under CIVIL-27-001 with 単価区分判定(1) and 施工区分判定(0).
                if (形成11 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量11 = new List<string>();
                    数量11.Add(形成11.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 =形成11.ConvertTo3DP_Str_計算用(),
                        合計 = 形成11.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報43.単位,
                        工種 = CIVIL単価情報43.名称,
                        形状 = CIVIL単価情報43.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量11,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報43.単価コード,
                        CIVILコード = CIVILコード43,
                    });
                }

                // 迅速 内径250 night, sharing CIVIL-27-001, with both selector arguments 1.
                var 形成12 = value.形成_内径250_迅速_夜.ConvertToDecimal();
                var CIVILコード44 = "CIVIL-27-001";
                単価EntityDataModel CIVIL単価情報44 = 単価Util.単価情報の取得(CIVILコード44);

                if (形成12 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量12 = new List<string>();
                    数量12.Add(形成12.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成12.ConvertTo3DP_Str_計算用(),
                        合計 = 形成12.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報44.単位,
                        工種 = CIVIL単価情報44.名称,
                        形状 = CIVIL単価情報44.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量12,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報44.単価コード,
                        CIVILコード = CIVILコード44,
                    });
                }

                // 内径300 迅速 pair under CIVIL-27-002.
                var 形成13 = value.形成_内径300_迅速_昼.ConvertToDecimal();
                var CIVILコード45 = "CIVIL-27-002";
                単価EntityDataModel CIVIL単価情報45 = 単価Util.単価情報の取得(CIVILコード45);

                if (形成13 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量13 = new List<string>();
                    数量13.Add(形成13.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成13.ConvertTo3DP_Str_計算用(),
                        合計 = 形成13.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報45.単位,
                        工種 = CIVIL単価情報45.名称,
                        形状 = CIVIL単価情報45.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量13,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報45.単価コード,
                        CIVILコード = CIVILコード45,
                    });
                }

                var 形成14 = value.形成_内径300_迅速_夜.ConvertToDecimal();
                var CIVILコード46 = "CIVIL-27-002";
                単価EntityDataModel CIVIL単価情報46 = 単価Util.単価情報の取得(CIVILコード46);

                if (形成14 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量14 = new List<string>();
                    数量14.Add(形成14.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成14.ConvertTo3DP_Str_計算用(),
                        合計 =形成14.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報46.単位,
                        工種 = CIVIL単価情報46.名称,
                        形状 = CIVIL単価情報46.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量14,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報46.単価コード,
                        CIVILコード = CIVILコード46,
                    });
                }

                // 内径350 迅速 pair under CIVIL-27-003.
                var 形成15 = value.形成_内径350_迅速_昼.ConvertToDecimal();
                var CIVILコード47 = "CIVIL-27-003";
                単価EntityDataModel CIVIL単価情報47 = 単価Util.単価情報の取得(CIVILコード47);

                if (形成15 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量15 = new List<string>();
                    数量15.Add(形成15.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成15.ConvertTo3DP_Str_計算用(),
                        合計 = 形成15.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報47.単位,
                        工種 = CIVIL単価情報47.名称,
                        形状 = CIVIL単価情報47.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量15,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報47.単価コード,
                        CIVILコード = CIVILコード47,
                    });
                }

                var 形成16 = value.形成_内径350_迅速_夜.ConvertToDecimal();
                var CIVILコード48 = "CIVIL-27-003";
                単価EntityDataModel CIVIL単価情報48 = 単価Util.単価情報の取得(CIVILコード48);

                if (形成16 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量16 = new List<string>();
                    数量16.Add(形成16.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成16.ConvertTo3DP_Str_計算用(),
                        合計 = 形成16.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報48.単位,
                        工種 = CIVIL単価情報48.名称,
                        形状 = CIVIL単価情報48.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量16,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報48.単価コード,
                        CIVILコード = CIVILコード48,
                    });
                }

                // 内径400 迅速 pair under CIVIL-27-004.
                var 形成17 = value.形成_内径400_迅速_昼.ConvertToDecimal();
                var CIVILコード49 = "CIVIL-27-004";
                単価EntityDataModel CIVIL単価情報49 = 単価Util.単価情報の取得(CIVILコード49);

                if (形成17 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量17 = new List<string>();
                    数量17.Add(形成17.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成17.ConvertTo3DP_Str_計算用(),
                        合計 = 形成17.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報49.単位,
                        工種 = CIVIL単価情報49.名称,
                        形状 = CIVIL単価情報49.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量17,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報49.単価コード,
                        CIVILコード = CIVILコード49,
                    });
                }

                var 形成18 = value.形成_内径400_迅速_夜.ConvertToDecimal();
                var CIVILコード50 = "CIVIL-27-004";
                単価EntityDataModel CIVIL単価情報50 = 単価Util.単価情報の取得(CIVILコード50);

                if (形成18 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量18 = new List<string>();
                    数量18.Add(形成18.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成18.ConvertTo3DP_Str_計算用(),
                        合計 = 形成18.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報50.単位,
                        工種 = CIVIL単価情報50.名称,
                        形状 = CIVIL単価情報50.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量18,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報50.単価コード,
                        CIVILコード = CIVILコード50,
                    });
                }

                // 迅速 準備工 pair under CIVIL-27-005.
                var 形成19 = value.形成_準備工_迅速_昼.ConvertToDecimal();
                var CIVILコード51 = "CIVIL-27-005";
                単価EntityDataModel CIVIL単価情報51 = 単価Util.単価情報の取得(CIVILコード51);

                if (形成19 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量19 = new List<string>();
                    数量19.Add(形成19.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成19.ConvertTo3DP_Str_計算用(),
                        合計 = 形成19.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報51.単位,
                        工種 = CIVIL単価情報51.名称,
                        形状 = CIVIL単価情報51.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量19,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報51.単価コード,
                        CIVILコード = CIVILコード51,
                    });
                }

                var 形成20 = value.形成_準備工_迅速_夜.ConvertToDecimal();
                var CIVILコード52 = "CIVIL-27-005";
                単価EntityDataModel CIVIL単価情報52 = 単価Util.単価情報の取得(CIVILコード52);

                if (形成20 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管形成工法);
                    var 数量20 = new List<string>();
                    数量20.Add(形成20.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管形成工法_数量 = 形成20.ConvertTo3DP_Str_計算用(),
                        合計 = 形成20.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報52.単位,
                        工種 = CIVIL単価情報52.名称,
                        形状 = CIVIL単価情報52.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量20,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報52.単価コード,
                        CIVILコード = CIVILコード52,
                    });
                }

                // 迅速 止水: the diameters and 準備工 are under CIVIL-27-006 through 010, then 注入工150 and
                // 200 under 011 and 012. This matches the 緊急 止水 layout, but with 単価区分判定(1).
                var 止水15 = value.止水_内径250_迅速_昼.ConvertToDecimal();
                var CIVILコード53 = "CIVIL-27-006";
                単価EntityDataModel CIVIL単価情報53 = 単価Util.単価情報の取得(CIVILコード53);

                if (止水15 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量15 = new List<string>();
                    数量15.Add(止水15.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水15.ConvertTo3DP_Str_計算用(),
                        合計 =止水15.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報53.単位,
                        工種 = CIVIL単価情報53.名称,
                        形状 = CIVIL単価情報53.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量15,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報53.単価コード,
                        CIVILコード = CIVILコード53,
                    });
                }

                var 止水16 =value.止水_内径250_迅速_夜.ConvertToDecimal();
                var CIVILコード54 = "CIVIL-27-006";
                単価EntityDataModel CIVIL単価情報54 = 単価Util.単価情報の取得(CIVILコード54);

                if (止水16 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量16 = new List<string>();
                    数量16.Add(止水16.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水16.ConvertTo3DP_Str_計算用(),
                        合計 =止水16.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報54.単位,
                        工種 = CIVIL単価情報54.名称,
                        形状 = CIVIL単価情報54.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量16,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報54.単価コード,
                        CIVILコード = CIVILコード54,
                    });
                }

                // 内径300 迅速 止水 pair under CIVIL-27-007.
                var 止水17 = value.止水_内径300_迅速_昼.ConvertToDecimal();
                var CIVILコード55 = "CIVIL-27-007";
                単価EntityDataModel CIVIL単価情報55 = 単価Util.単価情報の取得(CIVILコード55);

                if (止水17 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);

                    var 数量17 = new List<string>();
                    数量17.Add(止水17.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水17.ConvertTo3DP_Str_計算用(),
                        合計 =止水17.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報55.単位,
                        工種 = CIVIL単価情報55.名称,
                        形状 = CIVIL単価情報55.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量17,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報55.単価コード,
                        CIVILコード = CIVILコード55,
                    });
                }

                var 止水18 = value.止水_内径300_迅速_夜.ConvertToDecimal();
                var CIVILコード56 = "CIVIL-27-007";
                単価EntityDataModel CIVIL単価情報56 = 単価Util.単価情報の取得(CIVILコード56);

                if (止水18 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量18 = new List<string>();
                    数量18.Add(止水18.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水18.ConvertTo3DP_Str_計算用(),
                        合計 =止水18.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報56.単位,
                        工種 = CIVIL単価情報56.名称,
                        形状 = CIVIL単価情報56.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量18,
                        単価区分 = 単価区分判定(1),
                        施工区分 =施工区分判定(1),
                        単価コード = CIVIL単価情報56.単価コード,
                        CIVILコード = CIVILコード56,
                    });
                }

                // 内径350 迅速 止水 pair under CIVIL-27-008.
                var 止水19 = value.止水_内径350_迅速_昼.ConvertToDecimal();
                var CIVILコード57 = "CIVIL-27-008";
                単価EntityDataModel CIVIL単価情報57 = 単価Util.単価情報の取得(CIVILコード57);

                if (止水19 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量19 = new List<string>();
                    数量19.Add(止水19.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水19.ConvertTo3DP_Str_計算用(),
                        合計 =止水19.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報57.単位,
                        工種 = CIVIL単価情報57.名称,
                        形状 = CIVIL単価情報57.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量19,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報57.単価コード,
                        CIVILコード = CIVILコード57,
                    });
                }

                var 止水20 = value.止水_内径350_迅速_夜.ConvertToDecimal();
                var CIVILコード58 = "CIVIL-27-008";
                単価EntityDataModel CIVIL単価情報58 = 単価Util.単価情報の取得(CIVILコード58);

                if (止水20 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量20 = new List<string>();
                    数量20.Add(止水20.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水20.ConvertTo3DP_Str_計算用(),
                        合計 =止水20.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報58.単位,
                        工種 = CIVIL単価情報58.名称,
                        形状 = CIVIL単価情報58.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量20,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報58.単価コード,
                        CIVILコード = CIVILコード58,
                    });
                }

                // 内径400 迅速 止水 pair under CIVIL-27-009.
                var 止水21 = value.止水_内径400_迅速_昼.ConvertToDecimal();
                var CIVILコード59 = "CIVIL-27-009";
                単価EntityDataModel CIVIL単価情報59 = 単価Util.単価情報の取得(CIVILコード59);

                if (止水21 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量21 = new List<string>();
                    数量21.Add(止水21.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 = 止水21.ConvertTo3DP_Str_計算用(),
                        合計 =止水21.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報59.単位,
                        工種 = CIVIL単価情報59.名称,
                        形状 = CIVIL単価情報59.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量21,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報59.単価コード,
                        CIVILコード = CIVILコード59,
                    });
                }

                var 止水22 = value.止水_内径400_迅速_夜.ConvertToDecimal();
                var CIVILコード60 = "CIVIL-27-009";
                単価EntityDataModel CIVIL単価情報60 = 単価Util.単価情報の取得(CIVILコード60);

                if (止水22 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量22 = new List<string>();
                    数量22.Add(止水22.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水22.ConvertTo3DP_Str_計算用(),
                        合計 =止水22.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報60.単位,
                        工種 = CIVIL単価情報60.名称,
                        形状 = CIVIL単価情報60.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量22,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報60.単価コード,
                        CIVILコード = CIVILコード60,
                    });
                }

                // 迅速 止水 準備工 pair under CIVIL-27-010.
                var 止水23 = value.止水_準備工_迅速_昼.ConvertToDecimal();
                var CIVILコード61 = "CIVIL-27-010";
                単価EntityDataModel CIVIL単価情報61 = 単価Util.単価情報の取得(CIVILコード61);

                if (止水23 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量23 = new List<string>();
                    数量23.Add(止水23.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水23.ConvertTo3DP_Str_計算用(),
                        合計 =止水23.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報61.単位,
                        工種 = CIVIL単価情報61.名称,
                        形状 = CIVIL単価情報61.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量23,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報61.単価コード,
                        CIVILコード = CIVILコード61,
                    });
                }

                var 止水24 = value.止水_準備工_迅速_夜.ConvertToDecimal();
                var CIVILコード62 = "CIVIL-27-010";
                単価EntityDataModel CIVIL単価情報62 = 単価Util.単価情報の取得(CIVILコード62);

                if (止水24 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量24 = new List<string>();
                    数量24.Add(止水24.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水24.ConvertTo3DP_Str_計算用(),
                        合計 =止水24.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報62.単位,
                        工種 = CIVIL単価情報62.名称,
                        形状 = CIVIL単価情報62.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量24,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報62.単価コード,
                        CIVILコード = CIVILコード62,
                    });
                }

                // Both 迅速 注入工150 values are converted before their two blocks, as in the 緊急
                // section.
                var 止水25 = value.止水_注入工150_迅速_昼.ConvertToDecimal();
                var 止水26 = value.止水_注入工150_迅速_夜.ConvertToDecimal();
                var CIVILコード63 = "CIVIL-27-011";
                単価EntityDataModel CIVIL単価情報63 = 単価Util.単価情報の取得(CIVILコード63);

                if (止水25 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量25 = new List<string>();
                    数量25.Add(止水25.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水25.ConvertTo3DP_Str_計算用(),
                        合計 =止水25.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報63.単位,
                        工種 = CIVIL単価情報63.名称,
                        形状 = CIVIL単価情報63.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量25,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報63.単価コード,
                        CIVILコード = CIVILコード63,
                    });
                }

                // The night row re-fetches CIVIL-27-011 into the same variable before reading it.
                CIVILコード63 = "CIVIL-27-011";
                CIVIL単価情報63 = 単価Util.単価情報の取得(CIVILコード63);

                if (止水26 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量26 = new List<string>();
                    数量26.Add(止水26.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水26.ConvertTo3DP_Str_計算用(),
                        合計 = 止水26.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報63.単位,
                        工種 = CIVIL単価情報63.名称,
                        形状 = CIVIL単価情報63.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量26,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報63.単価コード,
                        CIVILコード = CIVILコード63,
                    });
                }

                // 迅速 注入工200 pair under CIVIL-27-012. Both values are converted first.
                var 止水27 = value.止水_注入工200_迅速_昼.ConvertToDecimal();
                var 止水28 = value.止水_注入工200_迅速_夜.ConvertToDecimal();
                var CIVILコード64 = "CIVIL-27-012";
                単価EntityDataModel CIVIL単価情報64 = 単価Util.単価情報の取得(CIVILコード64);

                if (止水27 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量27 = new List<string>();
                    数量27.Add(止水27.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 = 止水27.ConvertTo3DP_Str_計算用(),
                        合計 =止水27.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報64.単位,
                        工種 = CIVIL単価情報64.名称,
                        形状 = CIVIL単価情報64.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量27,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報64.単価コード,
                        CIVILコード = CIVILコード64,
                    });
                }

                // Re-fetch for the night 迅速 注入工200 row.
                CIVILコード64 = "CIVIL-27-012";
                CIVIL単価情報64 = 単価Util.単価情報の取得(CIVILコード64);

                if (止水28 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(本管止水工法);
                    var 数量28 = new List<string>();
                    数量28.Add(止水28.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        本管止水工法_数量 =止水28.ConvertTo3DP_Str_計算用(),
                        合計 =止水28.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報64.単位,
                        工種 = CIVIL単価情報64.名称,
                        形状 = CIVIL単価情報64.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量28,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報64.単価コード,
                        CIVILコード = CIVILコード64,
                    });
                }

                // 迅速 取付 work items, in the same order as the 緊急 ones, under CIVIL-28-001 through
                // 005 with 単価区分判定(1).
                var 取付11 = value.取付_挿入工_迅速_昼.ConvertToDecimal();
                var CIVILコード65 = "CIVIL-28-001";
                単価EntityDataModel CIVIL単価情報65 = 単価Util.単価情報の取得(CIVILコード65);

                if (取付11 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量11 = new List<string>();
                    数量11.Add(取付11.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付11.ConvertTo3DP_Str_計算用(),
                        合計 =取付11.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報65.単位,
                        工種 = CIVIL単価情報65.名称,
                        形状 = CIVIL単価情報65.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量11,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報65.単価コード,
                        CIVILコード = CIVILコード65,
                    });
                }

                // 迅速 挿入工 night, sharing CIVIL-28-001.
                var 取付12 = value.取付_挿入工_迅速_夜.ConvertToDecimal();
                var CIVILコード66 = "CIVIL-28-001";
                単価EntityDataModel CIVIL単価情報66 = 単価Util.単価情報の取得(CIVILコード66);

                if (取付12 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量12 = new List<string>();
                    数量12.Add(取付12.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付12.ConvertTo3DP_Str_計算用(),
                        合計 =取付12.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報66.単位,
                        工種 = CIVIL単価情報66.名称,
                        形状 = CIVIL単価情報66.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量12,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報66.単価コード,
                        CIVILコード = CIVILコード66,
                    });
                }

                // 迅速 硬化工 pair under CIVIL-28-002.
                var 取付13 = value.取付_硬化工_迅速_昼.ConvertToDecimal();
                var CIVILコード67 = "CIVIL-28-002";
                単価EntityDataModel CIVIL単価情報67 = 単価Util.単価情報の取得(CIVILコード67);

                if (取付13 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量13 = new List<string>();
                    数量13.Add(取付13.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付13.ConvertTo3DP_Str_計算用(),
                        合計 =取付13.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報67.単位,
                        工種 = CIVIL単価情報67.名称,
                        形状 = CIVIL単価情報67.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量13,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報67.単価コード,
                        CIVILコード = CIVILコード67,
                    });
                }

                var 取付14 =value.取付_硬化工_迅速_夜.ConvertToDecimal();
                var CIVILコード68 = "CIVIL-28-002";
                単価EntityDataModel CIVIL単価情報68 = 単価Util.単価情報の取得(CIVILコード68);

                if (取付14 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量14 = new List<string>();
                    数量14.Add(取付14.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付14.ConvertTo3DP_Str_計算用(),
                        合計 =取付14.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報68.単位,
                        工種 = CIVIL単価情報68.名称,
                        形状 = CIVIL単価情報68.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量14,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報68.単価コード,
                        CIVILコード = CIVILコード68,
                    });
                }

                // 迅速 ます菅口仕上工 pair under CIVIL-28-003.
                var 取付15 = value.取付_ます菅口仕上工_迅速_昼.ConvertToDecimal();
                var CIVILコード69 = "CIVIL-28-003";
                単価EntityDataModel CIVIL単価情報69 = 単価Util.単価情報の取得(CIVILコード69);

                if (取付15 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量15 = new List<string>();
                    数量15.Add(取付15.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付15.ConvertTo3DP_Str_計算用(),
                        合計 =取付15.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報69.単位,
                        工種 = CIVIL単価情報69.名称,
                        形状 = CIVIL単価情報69.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量15,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報69.単価コード,
                        CIVILコード = CIVILコード69,
                    });
                }

                var 取付16 =value.取付_ます菅口仕上工_迅速_夜.ConvertToDecimal();
                var CIVILコード70 = "CIVIL-28-003";
                単価EntityDataModel CIVIL単価情報70 = 単価Util.単価情報の取得(CIVILコード70);

                if (取付16 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量16 = new List<string>();
                    数量16.Add(取付16.ConvertToString());

                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付16.ConvertTo3DP_Str_計算用(),
                        合計 =取付16.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報70.単位,
                        工種 = CIVIL単価情報70.名称,
                        形状 = CIVIL単価情報70.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量16,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報70.単価コード,
                        CIVILコード = CIVILコード70,
                    });
                }

                // 迅速 硬化設備工 pair under CIVIL-28-004.
                var 取付17 =value.取付_硬化設備工_迅速_昼.ConvertToDecimal();
                var CIVILコード71 = "CIVIL-28-004";
                単価EntityDataModel CIVIL単価情報71 = 単価Util.単価情報の取得(CIVILコード71);

                if (取付17 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量17 = new List<string>();
                    数量17.Add(取付17.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付17.ConvertTo3DP_Str_計算用(),
                        合計 =取付17.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報71.単位,
                        工種 = CIVIL単価情報71.名称,
                        形状 = CIVIL単価情報71.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量17,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報71.単価コード,
                        CIVILコード = CIVILコード71,
                    });
                }

                var 取付18 =value.取付_硬化設備工_迅速_夜.ConvertToDecimal();
                var CIVILコード72 = "CIVIL-28-004";
                単価EntityDataModel CIVIL単価情報72 = 単価Util.単価情報の取得(CIVILコード72);

                if (取付18 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量18 = new List<string>();
                    数量18.Add(取付18.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付18.ConvertTo3DP_Str_計算用(),
                        合計 =取付18.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報72.単位,
                        工種 = CIVIL単価情報72.名称,
                        形状 = CIVIL単価情報72.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量18,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報72.単価コード,
                        CIVILコード = CIVILコード72,
                    });
                }

                // 迅速 挿入設備工 day under CIVIL-28-005.
                var 取付19 = value.取付_挿入設備工_迅速_昼.ConvertToDecimal();
                var CIVILコード73 = "CIVIL-28-005";
                単価EntityDataModel CIVIL単価情報73 = 単価Util.単価情報の取得(CIVILコード73);

                if (取付19 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量19 = new List<string>();
                    数量19.Add(取付19.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付19.ConvertTo3DP_Str_計算用(),
                        合計 =取付19.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報73.単位,
                        工種 = CIVIL単価情報73.名称,
                        形状 = CIVIL単価情報73.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量19,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(0),
                        単価コード = CIVIL単価情報73.単価コード,
                        CIVILコード = CIVILコード73,
                    });
                }

                // Final block of the loop body: 迅速 挿入設備工 night under CIVIL-28-005. After it runs,
                // the next input row starts again from the staff A blocks.
                var 取付20 = value.取付_挿入設備工_迅速_夜.ConvertToDecimal();
                var CIVILコード74 = "CIVIL-28-005";
                単価EntityDataModel CIVIL単価情報74 = 単価Util.単価情報の取得(CIVILコード74);

                if (取付20 > 0)
                {
                    c = new List<string>();
                    d = new List<string>();
                    c.Add(取付管反転形成工法);
                    var 数量20 = new List<string>();
                    数量20.Add(取付20.ConvertToString());
                    d.Add("");
                    内面被覆集計DataModel.Add(new 内面被覆集計DataModel
                    {
                        取付管反転工法_数量 =取付20.ConvertTo3DP_Str_計算用(),
                        合計 =取付20.ConvertTo3DP_Str_計算用(),
                        単位 = CIVIL単価情報74.単位,
                        工種 = CIVIL単価情報74.名称,
                        形状 = CIVIL単価情報74.形状,
                        工法 = c,
                        区分 = d,
                        数量 = 数量20,
                        単価区分 = 単価区分判定(1),
                        施工区分 = 施工区分判定(1),
                        単価コード = CIVIL単価情報74.単価コード,
                        CIVILコード = CIVILコード74,
                    });
                }
            }

            // Returns the accumulated list; its length is the number of passing blocks over all
            // input rows. Example: take two input rows, the first with only 形成_内径250_緊急_昼 = 10 and
            // the second with only both 迅速 注入工200 values positive. They give three rows: one
            // CIVIL-12-001 row, then two CIVIL-27-012 rows.
            return 内面被覆集計DataModel;
        }
        #endregion


    }
}
