/*
 * Builds preset input records for maintenance-repair calculation patterns numbered 0 to 5. Init
 * turns a pattern number into a display name and title for the screen. 追加 then makes a new input
 * record with calculation type 桝_取付管_本管補修工 and the given title, and hands it to one builder per
 * pattern. Each builder reads the saved 工事情報 from DataStore and fills the common labels and a new
 * 桝取本入力 holding 桝, 取付管 and 本管 cross-sections, then appends the record with DataStore.入力情報_追加. A
 * pattern number outside 0 to 5 throws Exception with the same message in all three switch points.
 */
using System;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.維補計算パターンの追加;

namespace 精算システム_維持補修.Service.維補計算パターンの追加
{
    /// <summary>
    /// 維補計算パターンの追加のビジネスロジック
    /// </summary>
    public class 維補計算パターンの追加Service : BaseService
    {
        /// <summary>
        /// 画面データの初期化
        /// </summary>
        public 維補計算パターンの追加ViewModel Init(int パターン)
        {
            // Only パターン名 and タイトル are filled; パターン itself is not set here, so the caller must set
            // it before passing the model to 追加. An unknown pattern throws from パターン名 before
            // パターンタイトル runs.
            return new 維補計算パターンの追加ViewModel()
            {
                パターン名 = パターン名(パターン),
                タイトル = パターンタイトル(パターン)
            };
        }

        /// <summary>
        /// Nothing is returned: the record is stored inside the chosen builder. An unknown pattern
        /// throws before any DataStore call, so nothing is saved in that case. A new pattern needs
        /// a branch here plus a case in パターン名 and in パターンタイトル.
        /// </summary>
        public void 追加(維補計算パターンの追加ViewModel viewModel)
        {
            // Every pattern shares this calculation type. The title copied from the view model
            // stays in the saved record only for patterns 4 and 5, because the builders for 0 to 3
            // overwrite タイトル with their own literal.
            var dammy入力vm = new 入力ListViewModel() { 計算タイプ = CommonConst.計算タイプ.桝_取付管_本管補修工, タイトル = viewModel.タイトル};
            // Each builder assigns its own new 桝取本入力ViewModel over this one before adding
            // sections.
            dammy入力vm.桝取本入力 = new 桝取本入力ViewModel();
            // Equals on the boxed int compares by value, the same as ==. The numbers must match
            // the case labels in パターン名 and パターンタイトル, or Init and 追加 will disagree on which pattern
            // is meant.
            if (viewModel.パターン.Equals(0)) 入力ViewModel作成_境石_桝_街きょ_車道(dammy入力vm);
            else if (viewModel.パターン.Equals(1)) 入力ViewModel作成_境石_桝_車道(dammy入力vm);
            else if (viewModel.パターン.Equals(2)) 入力ViewModel作成_車道(dammy入力vm);
            else if (viewModel.パターン.Equals(3)) 入力ViewModel作成_車道_本管(dammy入力vm);
            else if (viewModel.パターン.Equals(4)) 入力ViewModel作成_小L桝_車道(dammy入力vm);
            else if (viewModel.パターン.Equals(5)) 入力ViewModel作成_L桝_車道(dammy入力vm);
            else throw new Exception("不正な公ます計算パターンです。");
        }

        /// <summary>
        /// パターン名を取得する
        /// </summary>
        private string パターン名(int パターン)
        {
            // These names are shown on the screen only; the builders do not read them.
            switch (パターン)
            {
                case 0:
                    return "境石→桝→歩道→街きょ→車道";
                case 1:
                    return "境石→桝→車道";
                case 2:
                    return "車道";
                case 3:
                    return "車道→本管";
                case 4:
                    return "小L桝→車道";
                case 5:
                    return "L桝→車道";
                // Same message as in 追加 and パターンタイトル, so any of the three can report an unknown
                // pattern.
                default:
                    throw new Exception("不正な公ます計算パターンです。");
            }
        }
        /// <summary>
        /// パターンのタイトルを取得する
        /// </summary>
        private string パターンタイトル(int パターン)
        {
            // The case 4 and 5 strings end up as the saved record's title, since those builders
            // never set タイトル. The case 0 to 3 strings are shown by Init but replaced when the
            // record is built.
            switch (パターン)
            {
                case 0:
                    return "維補・タイプ1";
                case 1:
                    return "維補・タイプ２";
                case 2:
                    return "維補・タイプ３";
                case 3:
                    return "維補・タイプ４";
                case 4:
                    return "単ます・タイプ３（小L―車道）";
                case 5:
                    return "単ます・タイプ4（L桝―車道）";
                default:
                    throw new Exception("不正な公ます計算パターンです。");
            }
        }
        /// <summary>
        /// 入力ViewModelを作成する
        /// </summary>
        private void 入力ViewModel作成_境石_桝_街きょ_車道(入力ListViewModel 保存vm)
        {
            //保存するVMを作成する
            //共通保存項目の登録
            保存vm.タイトル = "維補・タイプ1";
            // The 備考 labels list the sections in the order they are added below: 境石 then 桝, and
            // 歩道, 街きょ, 車道.
            保存vm.桝_備考 = "境石＋桝";
            保存vm.取付管_備考 = "歩道＋街きょ＋車道";
            // Each 分割数 is stored as a string and equals the number of sections added below: "2"
            // for the two 桝断面 entries and "3" for the three 取付管断面 entries.
            保存vm.桝_分割数 = 2.ToString();
            保存vm.取付管_分割数 = 3.ToString();
            //工事情報の保存データの呼出
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            //桝取の入力情報の作成
            保存vm.桝取本入力 = new 桝取本入力ViewModel()
            {
                施工単価使用CODE = 0,
                新設取付管CODE = -1,
                既設取付管CODE = -1,
                桝_単価区分CODE = 工事情報.主たる単価区分,
                桝_施工区分CODE = 工事情報.主たる施工区分,
                桝_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                桝_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_復旧タイプCODE = 0,
                桝_山留タイプCODE = 0,
                桝_掘削幅 = "0.700",
                桝_既設桝CODE = 24,
                桝_既設桝蓋CODE = 1,
                桝_新設桝CODE = 24,
                桝_新設桝蓋CODE = 1,
                取付管_単価区分CODE = 工事情報.主たる単価区分,
                取付管_施工区分CODE = 工事情報.主たる施工区分,
                取付管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                取付管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                取付管_復旧タイプCODE = 0,
                取付管_山留タイプCODE = 0,
                取付管_掘削幅 = "0.700",

                本管_単価区分CODE = 工事情報.主たる単価区分,
                本管_施工区分CODE = 工事情報.主たる施工区分,
                本管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                本管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                本管_復旧タイプCODE = 0,
                本管_山留タイプCODE = 0
            };
            //桝断面情報の登録
            保存vm.桝取本入力.桝断面List.Add(new 桝断面ViewModel()
            {
                路面状況CODE = 1,
                掘削延長 = "0.150",
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 2,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                境界ブロック_ブロックCODE = 1,
                境界ブロック_ブロック厚 = "0.120",
                境界ブロック_基礎Co厚 = "0.120",
                境界ブロック_砕石厚 = "0.050",
                境界ブロック_ブロック施工タイプCODE = 0
            });
            // Second 桝 section: 0.800 long and 1.200 deep. The first section, the 境石 one, gives
            // only a 0.150 length plus boundary-block sizes and no depth.
            保存vm.桝取本入力.桝断面List.Add(new 桝断面ViewModel()
            {
                路面状況CODE = 0,
                掘削延長 = "0.800",
                掘削深 = "1.200",
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_L型側溝_L形こわしCODE = 1
            });
            //取付管断面情報の登録
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 0,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            // This is the only 取付管 section with 街渠 block fields. It is second of three, matching
            // 街きょ's place in 取付管_備考.
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 2,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                街渠_ブロックCODE = 1,
                街渠_ブロック施工タイプCODE = 0,
                街渠_特殊堀タイプCODE = 0
            });
            // Third 取付管 section. Its 路面状況CODE 1 is the same code used by the single 車道 section in
            // every other pattern.
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //保存データの追加
            DataStore.入力情報_追加(保存vm);
        }
        /// <summary>
        /// 入力ViewModelを作成する
        /// </summary>
        private void 入力ViewModel作成_境石_桝_車道(入力ListViewModel 保存vm)
        {
            //保存するVMを作成する
            //共通保存項目の登録
            保存vm.タイトル = "維補・タイプ2";
            // Same layout as pattern 0, but the 取付管 side has only the 車道 section.
            保存vm.桝_備考 = "境石＋桝";
            保存vm.取付管_備考 = "車道";
            保存vm.桝_分割数 = 2.ToString();
            // "1" matches the single 取付管断面 added below, against "3" in pattern 0.
            保存vm.取付管_分割数 = 1.ToString();
            //工事情報の保存データの呼出
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            //桝取の入力情報の作成
            保存vm.桝取本入力 = new 桝取本入力ViewModel()
            {
                施工単価使用CODE = 0,
                新設取付管CODE = -1,
                既設取付管CODE = -1,
                桝_単価区分CODE = 工事情報.主たる単価区分,
                桝_施工区分CODE = 工事情報.主たる施工区分,
                桝_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                桝_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_復旧タイプCODE = 0,
                桝_山留タイプCODE = 0,
                桝_既設桝CODE = 24,
                桝_既設桝蓋CODE = 1,
                桝_新設桝CODE = 24,
                桝_新設桝蓋CODE = 1,
                桝_掘削幅 = "0.700",
                取付管_単価区分CODE = 工事情報.主たる単価区分,
                取付管_施工区分CODE = 工事情報.主たる施工区分,
                取付管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                取付管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                取付管_復旧タイプCODE = 0,
                取付管_山留タイプCODE = 0,
                取付管_掘削幅 = "0.700",

                本管_単価区分CODE = 工事情報.主たる単価区分,
                本管_施工区分CODE = 工事情報.主たる施工区分,
                本管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                本管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                本管_復旧タイプCODE = 0,
                本管_山留タイプCODE = 0
            };
            //桝断面情報の登録
            保存vm.桝取本入力.桝断面List.Add(new 桝断面ViewModel()
            {
                路面状況CODE = 1,
                掘削延長 = "0.150",
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 2,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                境界ブロック_ブロックCODE = 1,
                境界ブロック_ブロック厚 = "0.120",
                境界ブロック_基礎Co厚 = "0.120",
                境界ブロック_砕石厚 = "0.050",
                境界ブロック_ブロック施工タイプCODE = 0
            });
            // The 境石 section above is the same as in pattern 0; this 桝 section is shallower, 0.700
            // long and 0.900 deep against 0.800 and 1.200 there.
            保存vm.桝取本入力.桝断面List.Add(new 桝断面ViewModel()
            {
                路面状況CODE = 0,
                掘削延長 = "0.700",
                掘削深 = "0.900",
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_L型側溝_L形こわしCODE = 1,
            });
            //取付管断面情報の登録
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //保存データの追加
            DataStore.入力情報_追加(保存vm);
        }
        /// <summary>
        /// 入力ViewModelを作成する
        /// </summary>
        private void 入力ViewModel作成_車道(入力ListViewModel 保存vm)
        {
            //保存するVMを作成する
            //共通保存項目の登録
            保存vm.タイトル = "維補・タイプ3 車道";
            // 桝_備考 and 桝_分割数 are not set and no 桝断面 is added, so those properties keep the values
            // the new record started with. The header below still fills the 桝 codes with 24 and 1.
            保存vm.取付管_備考 = "車道";
            // One 取付管断面 is added below to match this "1".
            保存vm.取付管_分割数 = 1.ToString();
            //工事情報の保存データの呼出
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            //桝取の入力情報の作成
            保存vm.桝取本入力 = new 桝取本入力ViewModel()
            {
                施工単価使用CODE = 0,
                新設取付管CODE = -1,
                既設取付管CODE = -1,
                桝_単価区分CODE = 工事情報.主たる単価区分,
                桝_施工区分CODE = 工事情報.主たる施工区分,
                桝_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                桝_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_復旧タイプCODE = 0,
                桝_山留タイプCODE = 0,
                桝_既設桝CODE = 24,
                桝_既設桝蓋CODE = 1,
                桝_新設桝CODE = 24,
                桝_新設桝蓋CODE = 1,
                桝_掘削幅 = "0.700",
                取付管_単価区分CODE = 工事情報.主たる単価区分,
                取付管_施工区分CODE = 工事情報.主たる施工区分,
                取付管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                取付管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                取付管_復旧タイプCODE = 0,
                取付管_山留タイプCODE = 0,
                取付管_掘削幅 = "0.700",

                本管_単価区分CODE = 工事情報.主たる単価区分,
                本管_施工区分CODE = 工事情報.主たる施工区分,
                本管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                本管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                本管_復旧タイプCODE = 0,
                本管_山留タイプCODE = 0,
                本管_掘削幅 = "0.700",
            };

            //取付管断面情報の登録
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //保存データの追加
            DataStore.入力情報_追加(保存vm);
        }
        /// <summary>
        /// 入力ViewModelを作成する
        /// </summary>
        private void 入力ViewModel作成_車道_本管(入力ListViewModel 保存vm)
        {
            //保存するVMを作成する
            //共通保存項目の登録
            保存vm.タイトル = "維補・タイプ4";
            // With 桝_分割数 "0", no 桝断面 is added, and all four 桝 codes below are -1, unlike pattern
            // 2's 24 and 1.
            保存vm.桝_備考 = "";
            保存vm.取付管_備考 = "車道";
            // Only this pattern sets the 本管 label and count. Its "1" is matched by the single 本管断面
            // added after the 取付管 section.
            保存vm.本管_備考 = "本管";

            保存vm.桝_分割数 = 0.ToString();
            保存vm.取付管_分割数 = 1.ToString();
            保存vm.本管_分割数 = 1.ToString();
            //工事情報の保存データの呼出
            var 工事情報 = DataStore.工事情報_保存データ呼出();

            //桝取の入力情報の作成
            保存vm.桝取本入力 = new 桝取本入力ViewModel()
            {
                施工単価使用CODE = 0,
                新設取付管CODE = -1,
                既設取付管CODE = -1,
                桝_単価区分CODE = 工事情報.主たる単価区分,
                桝_施工区分CODE = 工事情報.主たる施工区分,
                桝_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                桝_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_復旧タイプCODE = 0,
                桝_山留タイプCODE = 0,
                桝_既設桝CODE = -1,
                桝_既設桝蓋CODE = -1,
                桝_新設桝CODE = -1,
                桝_新設桝蓋CODE = -1,
                桝_掘削幅 = "0.700",
                取付管_単価区分CODE = 工事情報.主たる単価区分,
                取付管_施工区分CODE = 工事情報.主たる施工区分,
                取付管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                取付管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                取付管_復旧タイプCODE = 0,
                取付管_山留タイプCODE = 0,
                取付管_掘削幅 = "0.700",
                本管_単価区分CODE = 工事情報.主たる単価区分,
                本管_施工区分CODE = 工事情報.主たる施工区分,
                本管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                本管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                本管_復旧タイプCODE = 0,
                本管_山留タイプCODE = 0,
                本管_掘削幅 = "0.700",
            };

            //取付管断面情報の登録
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //本管断面情報の登録
            保存vm.桝取本入力.本管断面List.Add(new 本管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //保存データの追加
            DataStore.入力情報_追加(保存vm);
        }
        /// <summary>
        /// 入力ViewModelを作成する
        /// </summary>
        private void 入力ViewModel作成_小L桝_車道(入力ListViewModel 保存vm)
        {
            //保存するVMを作成する
            //共通保存項目の登録
            保存vm.桝_備考 = "桝";
            // タイトル is not set here, so the Init title passed through 追加 is kept. Unlike patterns 0
            // to 3, this header sets neither 既設取付管CODE nor any 本管 field, uses a 0.600 桝 width and
            // code 29, and gives 新設桝蓋CODE -1.
            保存vm.取付管_備考 = "車道";
            // "1" matches the single 桝断面 with L型側溝 block sizes, 0.500 long and 0.900 deep, added
            // below.
            保存vm.桝_分割数 = 1.ToString();
            保存vm.取付管_分割数 = 1.ToString();
            //工事情報の保存データの呼出
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            //桝取の入力情報の作成
            保存vm.桝取本入力 = new 桝取本入力ViewModel()
            {
                施工単価使用CODE = 0,
                新設取付管CODE = -1,
                桝_単価区分CODE = 工事情報.主たる単価区分,
                桝_施工区分CODE = 工事情報.主たる施工区分,
                桝_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                桝_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_復旧タイプCODE = 0,
                桝_山留タイプCODE = 0,
                桝_掘削幅 = "0.600",
                取付管_単価区分CODE = 工事情報.主たる単価区分,
                取付管_施工区分CODE = 工事情報.主たる施工区分,
                取付管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                取付管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                取付管_復旧タイプCODE = 0,
                取付管_山留タイプCODE = 0,
                取付管_掘削幅 = "0.700",

                桝_既設桝CODE = 29,
                桝_既設桝蓋CODE = 1,
                桝_新設桝CODE = 29,
                桝_新設桝蓋CODE = -1,
            };
            //桝断面情報の登録
            保存vm.桝取本入力.桝断面List.Add(new 桝断面ViewModel()
            {
                路面状況CODE = 0,
                掘削延長 ="0.500",
                掘削深 = "0.900",
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,

                桝_L型側溝_ブロックCODE = 2,
                桝_L型側溝_幅 = "0.500",
                桝_L型側溝_ブロック厚 = "0.090",
                桝_L型側溝_基礎Co厚 = "0.100",
                桝_L型側溝_砕石厚 = "0.100",
                桝_L型側溝_L形こわしCODE = 1,
            });

            //取付管断面情報の登録
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //保存データの追加
            DataStore.入力情報_追加(保存vm);
        }
        /// <summary>
        /// 入力ViewModelを作成する
        /// </summary>
        private void 入力ViewModel作成_L桝_車道(入力ListViewModel 保存vm)
        {
            //保存するVMを作成する
            //共通保存項目の登録
            保存vm.桝_備考 = "桝";
            // Same as pattern 4 except for the 桝 values: width 1.000, all four 桝 codes 1, and a
            // section 0.800 long and 1.000 deep instead of 0.500 and 0.900.
            保存vm.取付管_備考 = "車道";
            保存vm.桝_分割数 = 1.ToString();
            // One 取付管断面 with 路面状況CODE 1 is added below to match this "1".
            保存vm.取付管_分割数 = 1.ToString();
            //工事情報の保存データの呼出
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            //桝取の入力情報の作成
            保存vm.桝取本入力 = new 桝取本入力ViewModel()
            {
                施工単価使用CODE = 0,
                新設取付管CODE = -1,
                桝_単価区分CODE = 工事情報.主たる単価区分,
                桝_施工区分CODE = 工事情報.主たる施工区分,
                桝_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                桝_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                桝_復旧タイプCODE = 0,
                桝_山留タイプCODE = 0,
                桝_掘削幅 = "1.000",
                取付管_単価区分CODE = 工事情報.主たる単価区分,
                取付管_施工区分CODE = 工事情報.主たる施工区分,
                取付管_発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                取付管_改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
                取付管_復旧タイプCODE = 0,
                取付管_山留タイプCODE = 0,
                取付管_掘削幅 = "0.700",
                桝_既設桝CODE = 1,
                桝_既設桝蓋CODE = 1,
                桝_新設桝CODE = 1,
                桝_新設桝蓋CODE = 1,
            };
            //桝断面情報の登録
            保存vm.桝取本入力.桝断面List.Add(new 桝断面ViewModel()
            {
                路面状況CODE = 0,
                掘削延長 = "0.800",
                掘削深 = "1.000",
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,

                桝_L型側溝_ブロックCODE = 2,
                桝_L型側溝_幅 = "0.500",
                桝_L型側溝_ブロック厚 = "0.090",
                桝_L型側溝_基礎Co厚 = "0.100",
                桝_L型側溝_砕石厚 = "0.100",
                桝_L型側溝_L形こわしCODE = 1,
            });

            //取付管断面情報の登録
            保存vm.桝取本入力.取付管断面List.Add(new 取付管断面ViewModel()
            {
                路面状況CODE = 1,
                斜め切断タイプCODE = 0,
                復旧タイプCODE = 0,
                単価区分CODE = 工事情報.主たる単価区分,
                施工区分CODE = 工事情報.主たる施工区分,
                発生土処分方法CODE = 工事情報.発生土運搬工の選択,
                改良土運搬方法CODE = 工事情報.改良土運搬工の選択,
            });
            //保存データの追加
            DataStore.入力情報_追加(保存vm);
        }
    }
}
