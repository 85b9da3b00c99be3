/*
 * Holds one record of values as a flat set of public auto-properties with no logic, so every value
 * is read and written directly and nothing is checked or computed here. Every property except
 * タブ並び順 and 並び順 is a string, so entries that look like quantities are stored as text, and empty,
 * null or non-numeric values pass through unchanged. Most of the class is a grid: the prefixes 形成,
 * 止水 and 取付 each repeat one item list under the four suffixes 緊急_昼, 緊急_夜, 迅速_昼 and 迅速_夜, and every
 * item has a matching _備考 text property. A new object starts with every string null and both ints
 * 0.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    /*
     * 【処理概要】
     * 内面被覆画面
     * データモデル取得ファイル
     */
    public class 内面被覆EntityDataModel
    {
        /// <summary>
        /// The class never generates or checks this key, so a record built without setting it
        /// carries null.
        /// </summary>
        public string 入力情報ID { get; set; }
        /// <summary>
        /// A single record-level text, separate from the many per-item _備考 properties below;
        /// writing one never touches the others.
        /// </summary>
        public string 備考 { get; set; }
        /// <summary>
        /// タブ並び順 and 並び順 at the end are independent ints; both read 0 until assigned, so two unset
        /// records tie on either one.
        /// </summary>
        public int タブ並び順 { get; set; }
        /// <summary>
        /// A second identifier besides 入力情報ID; both are plain strings, and nothing here keeps them
        /// unique or well formed.
        /// </summary>
        public string 内面被覆ID { get; set; }
        public string 内面被覆名称 { get; set; }
        /// <summary>
        /// The 形成 group has seven items: 内径250, 内径300, 内径350, 内径400, 準備工, 保安要員A and 保安要員B. Each
        /// suffix gets 7 value properties and 7 _備考 properties, so the group holds 7 × 2 × 4 = 56
        /// properties.
        /// </summary>
        public string 形成_内径250_緊急_昼 { get; set; }
        public string 形成_内径300_緊急_昼 { get; set; }
        public string 形成_内径350_緊急_昼 { get; set; }
        public string 形成_内径400_緊急_昼 { get; set; }
        public string 形成_準備工_緊急_昼 { get; set; }
        public string 形成_保安要員A_緊急_昼 { get; set; }
        public string 形成_保安要員B_緊急_昼 { get; set; }
        /// <summary>
        /// Each _備考 property pairs with the value property of the same item and suffix, matched
        /// only by name; setting a value never fills or clears its remark.
        /// </summary>
        public string 形成_内径250_備考_緊急_昼 { get; set; }
        public string 形成_内径300_備考_緊急_昼 { get; set; }
        public string 形成_内径350_備考_緊急_昼 { get; set; }
        public string 形成_内径400_備考_緊急_昼 { get; set; }
        public string 形成_準備工_備考_緊急_昼 { get; set; }
        public string 形成_保安要員A_備考_緊急_昼 { get; set; }
        public string 形成_保安要員B_備考_緊急_昼 { get; set; }
        /// <summary>
        /// The same seven 形成 items again under 緊急_夜; a value set under 緊急_昼 is a separate property
        /// and is not copied here.
        /// </summary>
        public string 形成_内径250_緊急_夜 { get; set; }
        public string 形成_内径300_緊急_夜 { get; set; }
        public string 形成_内径350_緊急_夜 { get; set; }
        public string 形成_内径400_緊急_夜 { get; set; }
        public string 形成_準備工_緊急_夜 { get; set; }
        public string 形成_保安要員A_緊急_夜 { get; set; }
        public string 形成_保安要員B_緊急_夜 { get; set; }
        public string 形成_内径250_備考_緊急_夜 { get; set; }
        public string 形成_内径300_備考_緊急_夜 { get; set; }
        public string 形成_内径350_備考_緊急_夜 { get; set; }
        public string 形成_内径400_備考_緊急_夜 { get; set; }
        public string 形成_準備工_備考_緊急_夜 { get; set; }
        public string 形成_保安要員A_備考_緊急_夜 { get; set; }
        public string 形成_保安要員B_備考_緊急_夜 { get; set; }
        /// <summary>
        /// The 迅速 suffixes repeat the 形成 item list unchanged. Adding an item to a group means
        /// adding one value and one _備考 property under each of the four suffixes, eight properties
        /// in all.
        /// </summary>
        public string 形成_内径250_迅速_昼 { get; set; }
        public string 形成_内径300_迅速_昼 { get; set; }
        public string 形成_内径350_迅速_昼 { get; set; }
        public string 形成_内径400_迅速_昼 { get; set; }
        public string 形成_準備工_迅速_昼 { get; set; }
        public string 形成_保安要員A_迅速_昼 { get; set; }
        public string 形成_保安要員B_迅速_昼 { get; set; }
        public string 形成_内径250_備考_迅速_昼 { get; set; }
        public string 形成_内径300_備考_迅速_昼 { get; set; }
        public string 形成_内径350_備考_迅速_昼 { get; set; }
        public string 形成_内径400_備考_迅速_昼 { get; set; }
        public string 形成_準備工_備考_迅速_昼 { get; set; }
        public string 形成_保安要員A_備考_迅速_昼 { get; set; }
        public string 形成_保安要員B_備考_迅速_昼 { get; set; }
        public string 形成_内径250_迅速_夜 { get; set; }
        public string 形成_内径300_迅速_夜 { get; set; }
        public string 形成_内径350_迅速_夜 { get; set; }
        public string 形成_内径400_迅速_夜 { get; set; }
        public string 形成_準備工_迅速_夜 { get; set; }
        public string 形成_保安要員A_迅速_夜 { get; set; }
        public string 形成_保安要員B_迅速_夜 { get; set; }
        public string 形成_内径250_備考_迅速_夜 { get; set; }
        public string 形成_内径300_備考_迅速_夜 { get; set; }
        public string 形成_内径350_備考_迅速_夜 { get; set; }
        public string 形成_内径400_備考_迅速_夜 { get; set; }
        public string 形成_準備工_備考_迅速_夜 { get; set; }
        public string 形成_保安要員A_備考_迅速_夜 { get; set; }
        public string 形成_保安要員B_備考_迅速_夜 { get; set; }
        /// <summary>
        /// The 止水 group keeps the 形成 items and inserts 注入工150 and 注入工200 after 準備工, making nine
        /// items, so 9 × 2 × 4 = 72 properties through the end of its 迅速_夜 block.
        /// </summary>
        public string 止水_内径250_緊急_昼 { get; set; }
        public string 止水_内径300_緊急_昼 { get; set; }
        public string 止水_内径350_緊急_昼 { get; set; }
        public string 止水_内径400_緊急_昼 { get; set; }
        public string 止水_準備工_緊急_昼 { get; set; }
        public string 止水_注入工150_緊急_昼 { get; set; }
        public string 止水_注入工200_緊急_昼 { get; set; }
        public string 止水_保安要員A_緊急_昼 { get; set; }
        public string 止水_保安要員B_緊急_昼 { get; set; }
        public string 止水_内径250_備考_緊急_昼 { get; set; }
        public string 止水_内径300_備考_緊急_昼 { get; set; }
        public string 止水_内径350_備考_緊急_昼 { get; set; }
        public string 止水_内径400_備考_緊急_昼 { get; set; }
        public string 止水_準備工_備考_緊急_昼 { get; set; }
        public string 止水_注入工150_備考_緊急_昼 { get; set; }
        public string 止水_注入工200_備考_緊急_昼 { get; set; }
        public string 止水_保安要員A_備考_緊急_昼 { get; set; }
        public string 止水_保安要員B_備考_緊急_昼 { get; set; }
        /// <summary>
        /// The nine 止水 items repeated under 緊急_夜 in the same order as the 緊急_昼 block, so each block
        /// lines up with the others item by item.
        /// </summary>
        public string 止水_内径250_緊急_夜 { get; set; }
        public string 止水_内径300_緊急_夜 { get; set; }
        public string 止水_内径350_緊急_夜 { get; set; }
        public string 止水_内径400_緊急_夜 { get; set; }
        public string 止水_準備工_緊急_夜 { get; set; }
        public string 止水_注入工150_緊急_夜 { get; set; }
        public string 止水_注入工200_緊急_夜 { get; set; }
        public string 止水_保安要員A_緊急_夜 { get; set; }
        public string 止水_保安要員B_緊急_夜 { get; set; }
        public string 止水_内径250_備考_緊急_夜 { get; set; }
        public string 止水_内径300_備考_緊急_夜 { get; set; }
        public string 止水_内径350_備考_緊急_夜 { get; set; }
        public string 止水_内径400_備考_緊急_夜 { get; set; }
        public string 止水_準備工_備考_緊急_夜 { get; set; }
        public string 止水_注入工150_備考_緊急_夜 { get; set; }
        public string 止水_注入工200_備考_緊急_夜 { get; set; }
        public string 止水_保安要員A_備考_緊急_夜 { get; set; }
        public string 止水_保安要員B_備考_緊急_夜 { get; set; }
        public string 止水_内径250_迅速_昼 { get; set; }
        public string 止水_内径300_迅速_昼 { get; set; }
        public string 止水_内径350_迅速_昼 { get; set; }
        public string 止水_内径400_迅速_昼 { get; set; }
        public string 止水_準備工_迅速_昼 { get; set; }
        public string 止水_注入工150_迅速_昼 { get; set; }
        public string 止水_注入工200_迅速_昼 { get; set; }
        public string 止水_保安要員A_迅速_昼 { get; set; }
        public string 止水_保安要員B_迅速_昼 { get; set; }
        public string 止水_内径250_備考_迅速_昼 { get; set; }
        public string 止水_内径300_備考_迅速_昼 { get; set; }
        public string 止水_内径350_備考_迅速_昼 { get; set; }
        public string 止水_内径400_備考_迅速_昼 { get; set; }
        public string 止水_準備工_備考_迅速_昼 { get; set; }
        public string 止水_注入工150_備考_迅速_昼 { get; set; }
        public string 止水_注入工200_備考_迅速_昼 { get; set; }
        public string 止水_保安要員A_備考_迅速_昼 { get; set; }
        public string 止水_保安要員B_備考_迅速_昼 { get; set; }
        public string 止水_内径250_迅速_夜 { get; set; }
        public string 止水_内径300_迅速_夜 { get; set; }
        public string 止水_内径350_迅速_夜 { get; set; }
        public string 止水_内径400_迅速_夜 { get; set; }
        public string 止水_準備工_迅速_夜 { get; set; }
        public string 止水_注入工150_迅速_夜 { get; set; }
        public string 止水_注入工200_迅速_夜 { get; set; }
        public string 止水_保安要員A_迅速_夜 { get; set; }
        public string 止水_保安要員B_迅速_夜 { get; set; }
        public string 止水_内径250_備考_迅速_夜 { get; set; }
        public string 止水_内径300_備考_迅速_夜 { get; set; }
        public string 止水_内径350_備考_迅速_夜 { get; set; }
        public string 止水_内径400_備考_迅速_夜 { get; set; }
        public string 止水_準備工_備考_迅速_夜 { get; set; }
        public string 止水_注入工150_備考_迅速_夜 { get; set; }
        public string 止水_注入工200_備考_迅速_夜 { get; set; }
        public string 止水_保安要員A_備考_迅速_夜 { get; set; }
        public string 止水_保安要員B_備考_迅速_夜 { get; set; }
        /// <summary>
        /// The 取付 group uses its own nine-item list, from 内面被覆材150 through ます菅口仕上工 plus 保安要員A and
        /// 保安要員B. Each item again has a _備考 partner under all four suffixes, giving another 72
        /// properties.
        /// </summary>
        public string 取付_内面被覆材150_緊急_昼 { get; set; }
        public string 取付_内面被覆材200_緊急_昼 { get; set; }
        public string 取付_挿入設備工_緊急_昼 { get; set; }
        public string 取付_挿入工_緊急_昼 { get; set; }
        public string 取付_硬化設備工_緊急_昼 { get; set; }
        public string 取付_硬化工_緊急_昼 { get; set; }
        public string 取付_ます菅口仕上工_緊急_昼 { get; set; }
        /// <summary>
        /// 保安要員A and 保安要員B end the item list of all three groups, but each group has its own
        /// properties. The same item name is therefore stored three times per suffix.
        /// </summary>
        public string 取付_保安要員A_緊急_昼 { get; set; }
        public string 取付_保安要員B_緊急_昼 { get; set; }
        public string 取付_内面被覆材150_備考_緊急_昼 { get; set; }
        public string 取付_内面被覆材200_備考_緊急_昼 { get; set; }
        public string 取付_挿入設備工_備考_緊急_昼 { get; set; }
        public string 取付_挿入工_備考_緊急_昼 { get; set; }
        public string 取付_硬化設備工_備考_緊急_昼 { get; set; }
        public string 取付_硬化工_備考_緊急_昼 { get; set; }
        public string 取付_ます菅口仕上工_備考_緊急_昼 { get; set; }
        public string 取付_保安要員A_備考_緊急_昼 { get; set; }
        public string 取付_保安要員B_備考_緊急_昼 { get; set; }
        public string 取付_内面被覆材150_緊急_夜 { get; set; }
        public string 取付_内面被覆材200_緊急_夜 { get; set; }
        public string 取付_挿入設備工_緊急_夜 { get; set; }
        public string 取付_挿入工_緊急_夜 { get; set; }
        public string 取付_硬化設備工_緊急_夜 { get; set; }
        public string 取付_硬化工_緊急_夜 { get; set; }
        public string 取付_ます菅口仕上工_緊急_夜 { get; set; }
        public string 取付_保安要員A_緊急_夜 { get; set; }
        public string 取付_保安要員B_緊急_夜 { get; set; }
        public string 取付_内面被覆材150_備考_緊急_夜 { get; set; }
        public string 取付_内面被覆材200_備考_緊急_夜 { get; set; }
        public string 取付_挿入設備工_備考_緊急_夜 { get; set; }
        public string 取付_挿入工_備考_緊急_夜 { get; set; }
        public string 取付_硬化設備工_備考_緊急_夜 { get; set; }
        public string 取付_硬化工_備考_緊急_夜 { get; set; }
        public string 取付_ます菅口仕上工_備考_緊急_夜 { get; set; }
        public string 取付_保安要員A_備考_緊急_夜 { get; set; }
        public string 取付_保安要員B_備考_緊急_夜 { get; set; }
        public string 取付_内面被覆材150_迅速_昼 { get; set; }
        public string 取付_内面被覆材200_迅速_昼 { get; set; }
        public string 取付_挿入設備工_迅速_昼 { get; set; }
        public string 取付_挿入工_迅速_昼 { get; set; }
        public string 取付_硬化設備工_迅速_昼 { get; set; }
        public string 取付_硬化工_迅速_昼 { get; set; }
        public string 取付_ます菅口仕上工_迅速_昼 { get; set; }
        public string 取付_保安要員A_迅速_昼 { get; set; }
        public string 取付_保安要員B_迅速_昼 { get; set; }
        public string 取付_内面被覆材150_備考_迅速_昼 { get; set; }
        public string 取付_内面被覆材200_備考_迅速_昼 { get; set; }
        public string 取付_挿入設備工_備考_迅速_昼 { get; set; }
        public string 取付_挿入工_備考_迅速_昼 { get; set; }
        public string 取付_硬化設備工_備考_迅速_昼 { get; set; }
        public string 取付_硬化工_備考_迅速_昼 { get; set; }
        public string 取付_ます菅口仕上工_備考_迅速_昼 { get; set; }
        public string 取付_保安要員A_備考_迅速_昼 { get; set; }
        public string 取付_保安要員B_備考_迅速_昼 { get; set; }
        public string 取付_内面被覆材150_迅速_夜 { get; set; }
        public string 取付_内面被覆材200_迅速_夜 { get; set; }
        public string 取付_挿入設備工_迅速_夜 { get; set; }
        public string 取付_挿入工_迅速_夜 { get; set; }
        public string 取付_硬化設備工_迅速_夜 { get; set; }
        public string 取付_硬化工_迅速_夜 { get; set; }
        public string 取付_ます菅口仕上工_迅速_夜 { get; set; }
        public string 取付_保安要員A_迅速_夜 { get; set; }
        public string 取付_保安要員B_迅速_夜 { get; set; }
        public string 取付_内面被覆材150_備考_迅速_夜 { get; set; }
        public string 取付_内面被覆材200_備考_迅速_夜 { get; set; }
        public string 取付_挿入設備工_備考_迅速_夜 { get; set; }
        public string 取付_挿入工_備考_迅速_夜 { get; set; }
        public string 取付_硬化設備工_備考_迅速_夜 { get; set; }
        public string 取付_硬化工_備考_迅速_夜 { get; set; }
        public string 取付_ます菅口仕上工_備考_迅速_夜 { get; set; }
        public string 取付_保安要員A_備考_迅速_夜 { get; set; }
        public string 取付_保安要員B_備考_迅速_夜 { get; set; }
        /// <summary>
        /// Separate from タブ並び順. The 200 grid properties, 5 header properties and this one make 206
        /// properties in all.
        /// </summary>
        public int 並び順 { get; set; }
    }
}
