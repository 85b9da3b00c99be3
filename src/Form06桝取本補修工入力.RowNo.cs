/*
 * Three enums give fixed row numbers for the 取付管, 本管 and 桝 cross-section layouts. Each starts with
 * ヘッダー at 0 and has a second header, ヘッダー2, before the 復旧タイプ rows.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Dapper;
using Newtonsoft.Json;
using unvell.ReoGrid;
using unvell.ReoGrid.Views;
using unvell.ReoGrid.Graphics;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        /// <summary>
        /// Rows run from 0 to 14 with no gaps. 単管推進工 shares the value 4 with 掘削深_上流, so converting
        /// 4 back to a name may give either member.
        /// </summary>
        enum 取付管_断面_RowNo
        {
            ヘッダー = 0,
            路面状況 = 1,
            掘削延長 = 2,
            掘削幅 = 3,
            掘削深_上流 = 4,
            掘削深_下流 = 5,
            段差 = 6,
            /// <summary>
            /// 街渠のとき色を付ける3行（掘削深_上流から段差まで）の先頭
            /// </summary>
            単管推進工 = 掘削深_上流,
            斜め切断タイプ = 7,
            斜め切断厚 = 8,
            /// <summary>
            /// Rows after this second header keep counting from 10 and do not restart at 0.
            /// </summary>
            ヘッダー2 = 9,
            復旧タイプ = 10,
            単価区分 = 11,
            施工区分 = 12,
            発生土処分方法 = 13,
            改良土運搬方法 = 14,
        }
        
        /// <summary>
        /// 同時補修取付管 and 布設替管接続数 add two rows, so every later row sits two higher than in
        /// 取付管_断面_RowNo. ヘッダー2 is 11 here, not 9.
        /// </summary>
        enum 本管_断面_RowNo
        {
            ヘッダー = 0,
            路面状況 = 1,
            掘削延長 = 2,
            掘削幅 = 3,
            掘削深_上流 = 4,
            掘削深_下流 = 5,
            段差 = 6,
            /// <summary>
            /// 街渠のとき色を付ける3行（掘削深_上流から段差まで）の先頭
            /// </summary>
            単管複合推進工 = 掘削深_上流,
            同時補修取付管 = 7,
            布設替管接続数 = 8,
            斜め切断タイプ = 9,
            斜め切断厚 = 10,
            ヘッダー2 = 11,
            復旧タイプ = 12,
            単価区分 = 13,
            施工区分 = 14,
            発生土処分方法 = 15,
            改良土運搬方法 = 16,
        }
        
        /// <summary>
        /// This enum has a single 掘削深 row, no 段差 and no alias, so 布設替管接続数 is at 5 and the last row
        /// is 13.
        /// </summary>
        enum 桝_断面_RowNo
        {
            ヘッダー = 0,
            路面状況 = 1,
            掘削延長 = 2,
            掘削幅 = 3,
            掘削深 = 4,
            布設替管接続数 = 5,
            斜め切断タイプ = 6,
            斜め切断厚 = 7,
            ヘッダー2 = 8,
            復旧タイプ = 9,
            単価区分 = 10,
            施工区分 = 11,
            発生土処分方法 = 12,
            改良土運搬方法 = 13,
        }
    }
}
