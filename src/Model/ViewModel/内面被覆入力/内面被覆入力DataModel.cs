/*
 * Holds one 内面被覆 record as a flat set of string properties and converts it to and from
 * 内面被覆EntityDataModel. Apart from 内面被覆ID, Index and 内面被覆名称, every property belongs to one of three
 * sections, 形成, 止水 and 取付. Each section is split into four condition blocks: 緊急_昼, 緊急_夜, 迅速_昼 and
 * 迅速_夜. Every value in a block has a 備考 twin with the same stem. Data comes in through the
 * constructor that takes an entity and goes out through ConvertToEdm, and both copy property by
 * property between same-named members. No value is parsed, trimmed or checked here, so whatever
 * string or null arrives is carried through unchanged.
 */
using System;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Model.ViewModel.内面被覆入力
{
    /// <summary>
    /// Marks the model for runtime serialization; every member is a string or an int, so an
    /// instance carries no references to other objects of its own classes. Runtime serialization
    /// stores fields, and an auto-property's backing field takes its name from the property, so
    /// renaming a property changes the field name recorded in any stream written before the rename.
    /// Inside each block the value properties come first and their 備考 twins follow in the same
    /// order. ConvertToEdm and the entity constructor keep that same order, which makes the three
    /// lists easy to check against each other line by line.
    /// </summary>
    [Serializable]
    public class 内面被覆入力DataModel
    {
        /// <summary>
        /// 内面被覆ID
        /// </summary>
        public string 内面被覆ID { get; set; }

        /// <summary>
        /// タブ並び順
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 表内名称
        /// </summary>
        public string 内面被覆名称 { get; set; }


        ////////////////////「1.形成工」関連////////////////////
        //--------------------緊急_昼--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 形成_内径250_緊急_昼 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 形成_内径300_緊急_昼 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 形成_内径350_緊急_昼 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 形成_内径400_緊急_昼 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 形成_準備工_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 形成_保安要員A_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 形成_保安要員B_緊急_昼 { get; set; }


        /// <summary>
        /// 内径250_備考_緊急_昼
        /// </summary>
        public string 形成_内径250_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内径300_備考_緊急_昼
        /// </summary>
        public string 形成_内径300_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内径350_備考_緊急_昼
        /// </summary>
        public string 形成_内径350_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内径400_備考_緊急_昼
        /// </summary>
        public string 形成_内径400_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 準備工_備考_緊急_昼
        /// </summary>
        public string 形成_準備工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員A_備考_緊急_昼
        /// </summary>
        public string 形成_保安要員A_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員B_備考_緊急_昼
        /// </summary>
        public string 形成_保安要員B_備考_緊急_昼 { get; set; }


        //--------------------緊急_夜--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 形成_内径250_緊急_夜 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 形成_内径300_緊急_夜 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 形成_内径350_緊急_夜 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 形成_内径400_緊急_夜 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 形成_準備工_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 形成_保安要員A_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 形成_保安要員B_緊急_夜 { get; set; }


        /// <summary>
        /// 内径250_備考_緊急_夜
        /// </summary>
        public string 形成_内径250_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内径300_備考_緊急_夜
        /// </summary>
        public string 形成_内径300_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内径350_備考_緊急_夜
        /// </summary>
        public string 形成_内径350_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内径400_備考_緊急_夜
        /// </summary>
        public string 形成_内径400_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 準備工_備考_緊急_夜
        /// </summary>
        public string 形成_準備工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員A_備考_緊急_夜
        /// </summary>
        public string 形成_保安要員A_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員B_備考_緊急_夜
        /// </summary>
        public string 形成_保安要員B_備考_緊急_夜 { get; set; }


        //--------------------迅速_昼--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 形成_内径250_迅速_昼 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 形成_内径300_迅速_昼 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 形成_内径350_迅速_昼 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 形成_内径400_迅速_昼 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 形成_準備工_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 形成_保安要員A_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 形成_保安要員B_迅速_昼 { get; set; }


        /// <summary>
        /// 内径250_備考_迅速_昼
        /// </summary>
        public string 形成_内径250_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内径300_備考_迅速_昼
        /// </summary>
        public string 形成_内径300_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内径350_備考_迅速_昼
        /// </summary>
        public string 形成_内径350_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内径400_備考_迅速_昼
        /// </summary>
        public string 形成_内径400_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 準備工_備考_迅速_昼
        /// </summary>
        public string 形成_準備工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員A_備考_迅速_昼
        /// </summary>
        public string 形成_保安要員A_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員B_備考_迅速_昼
        /// </summary>
        public string 形成_保安要員B_備考_迅速_昼 { get; set; }


        //--------------------迅速_夜--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 形成_内径250_迅速_夜 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 形成_内径300_迅速_夜 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 形成_内径350_迅速_夜 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 形成_内径400_迅速_夜 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 形成_準備工_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 形成_保安要員A_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 形成_保安要員B_迅速_夜 { get; set; }


        /// <summary>
        /// 内径250_備考_迅速_夜
        /// </summary>
        public string 形成_内径250_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内径300_備考_迅速_夜
        /// </summary>
        public string 形成_内径300_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内径350_備考_迅速_夜
        /// </summary>
        public string 形成_内径350_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内径400_備考_迅速_夜
        /// </summary>
        public string 形成_内径400_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 準備工_備考_迅速_夜
        /// </summary>
        public string 形成_準備工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員A_備考_迅速_夜
        /// </summary>
        public string 形成_保安要員A_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員B_備考_迅速_夜
        /// </summary>
        public string 形成_保安要員B_備考_迅速_夜 { get; set; }





        ////////////////////「2.止水工」関連////////////////////
        //--------------------緊急_昼--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 止水_内径250_緊急_昼 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 止水_内径300_緊急_昼 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 止水_内径350_緊急_昼 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 止水_内径400_緊急_昼 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 止水_準備工_緊急_昼 { get; set; }

        /// <summary>
        /// 注入工150
        /// </summary>
        public string 止水_注入工150_緊急_昼 { get; set; }

        /// <summary>
        /// 注入工200
        /// </summary>
        public string 止水_注入工200_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 止水_保安要員A_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 止水_保安要員B_緊急_昼 { get; set; }


        /// <summary>
        /// 内径250_備考_緊急_昼
        /// </summary>
        public string 止水_内径250_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内径300_備考_緊急_昼
        /// </summary>
        public string 止水_内径300_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内径350_備考_緊急_昼
        /// </summary>
        public string 止水_内径350_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内径400_備考_緊急_昼
        /// </summary>
        public string 止水_内径400_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 準備工_備考_緊急_昼
        /// </summary>
        public string 止水_準備工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 注入工150_備考_緊急_昼
        /// </summary>
        public string 止水_注入工150_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 注入工200_備考_緊急_昼
        /// </summary>
        public string 止水_注入工200_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員A_備考_緊急_昼
        /// </summary>
        public string 止水_保安要員A_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員B_備考_緊急_昼
        /// </summary>
        public string 止水_保安要員B_備考_緊急_昼 { get; set; }


        //--------------------緊急_夜--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 止水_内径250_緊急_夜 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 止水_内径300_緊急_夜 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 止水_内径350_緊急_夜 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 止水_内径400_緊急_夜 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 止水_準備工_緊急_夜 { get; set; }

        /// <summary>
        /// 注入工150
        /// </summary>
        public string 止水_注入工150_緊急_夜 { get; set; }

        /// <summary>
        /// 注入工200
        /// </summary>
        public string 止水_注入工200_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 止水_保安要員A_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 止水_保安要員B_緊急_夜 { get; set; }


        /// <summary>
        /// 内径250_備考_緊急_夜
        /// </summary>
        public string 止水_内径250_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内径300_備考_緊急_夜
        /// </summary>
        public string 止水_内径300_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内径350_備考_緊急_夜
        /// </summary>
        public string 止水_内径350_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内径400_備考_緊急_夜
        /// </summary>
        public string 止水_内径400_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 準備工_備考_緊急_夜
        /// </summary>
        public string 止水_準備工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 注入工150_備考_緊急_夜
        /// </summary>
        public string 止水_注入工150_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 注入工200_備考_緊急_夜
        /// </summary>
        public string 止水_注入工200_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員A_備考_緊急_夜
        /// </summary>
        public string 止水_保安要員A_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員B_備考_緊急_夜
        /// </summary>
        public string 止水_保安要員B_備考_緊急_夜 { get; set; }


        //--------------------迅速_昼--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 止水_内径250_迅速_昼 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 止水_内径300_迅速_昼 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 止水_内径350_迅速_昼 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 止水_内径400_迅速_昼 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 止水_準備工_迅速_昼 { get; set; }

        /// <summary>
        /// 注入工150
        /// </summary>
        public string 止水_注入工150_迅速_昼 { get; set; }

        /// <summary>
        /// 注入工200
        /// </summary>
        public string 止水_注入工200_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 止水_保安要員A_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 止水_保安要員B_迅速_昼 { get; set; }


        /// <summary>
        /// 内径250_備考_迅速_昼
        /// </summary>
        public string 止水_内径250_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内径300_備考_迅速_昼
        /// </summary>
        public string 止水_内径300_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内径350_備考_迅速_昼
        /// </summary>
        public string 止水_内径350_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内径400_備考_迅速_昼
        /// </summary>
        public string 止水_内径400_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 準備工_備考_迅速_昼
        /// </summary>
        public string 止水_準備工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 注入工150_備考_迅速_昼
        /// </summary>
        public string 止水_注入工150_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 注入工200_備考_迅速_昼
        /// </summary>
        public string 止水_注入工200_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員A_備考_迅速_昼
        /// </summary>
        public string 止水_保安要員A_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員B_備考_迅速_昼
        /// </summary>
        public string 止水_保安要員B_備考_迅速_昼 { get; set; }


        //--------------------迅速_夜--------------------
        /// <summary>
        /// 内径250_人通孔あり
        /// </summary>
        public string 止水_内径250_迅速_夜 { get; set; }

        /// <summary>
        /// 内径300_人通孔あり
        /// </summary>
        public string 止水_内径300_迅速_夜 { get; set; }

        /// <summary>
        /// 内径350_人通孔あり
        /// </summary>
        public string 止水_内径350_迅速_夜 { get; set; }

        /// <summary>
        /// 内径400_人通孔あり
        /// </summary>
        public string 止水_内径400_迅速_夜 { get; set; }

        /// <summary>
        /// 準備工
        /// </summary>
        public string 止水_準備工_迅速_夜 { get; set; }

        /// <summary>
        /// 注入工150
        /// </summary>
        public string 止水_注入工150_迅速_夜 { get; set; }

        /// <summary>
        /// 注入工200
        /// </summary>
        public string 止水_注入工200_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 止水_保安要員A_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 止水_保安要員B_迅速_夜 { get; set; }


        /// <summary>
        /// 内径250_備考_迅速_夜
        /// </summary>
        public string 止水_内径250_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内径300_備考_迅速_夜
        /// </summary>
        public string 止水_内径300_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内径350_備考_迅速_夜
        /// </summary>
        public string 止水_内径350_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内径400_備考_迅速_夜
        /// </summary>
        public string 止水_内径400_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 準備工_備考_迅速_夜
        /// </summary>
        public string 止水_準備工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 注入工150_備考_迅速_夜
        /// </summary>
        public string 止水_注入工150_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 注入工200_備考_迅速_夜
        /// </summary>
        public string 止水_注入工200_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員A_備考_迅速_夜
        /// </summary>
        public string 止水_保安要員A_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員B_備考_迅速_夜
        /// </summary>
        public string 止水_保安要員B_備考_迅速_夜 { get; set; }





        ////////////////////「3.取付管内面被覆工」関連////////////////////
        //--------------------緊急_昼--------------------
        /// <summary>
        /// 内面被覆材150
        /// </summary>
        public string 取付_内面被覆材150_緊急_昼 { get; set; }

        /// <summary>
        /// 内面被覆材200
        /// </summary>
        public string 取付_内面被覆材200_緊急_昼 { get; set; }

        /// <summary>
        /// 挿入設備工
        /// </summary>
        public string 取付_挿入設備工_緊急_昼 { get; set; }

        /// <summary>
        /// 挿入工
        /// </summary>
        public string 取付_挿入工_緊急_昼 { get; set; }

        /// <summary>
        /// 硬化設備工
        /// </summary>
        public string 取付_硬化設備工_緊急_昼 { get; set; }

        /// <summary>
        /// 硬化工
        /// </summary>
        public string 取付_硬化工_緊急_昼 { get; set; }

        /// <summary>
        /// ます菅口仕上工
        /// </summary>
        public string 取付_ます菅口仕上工_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 取付_保安要員A_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 取付_保安要員B_緊急_昼 { get; set; }


        /// <summary>
        /// 内面被覆材150_備考_緊急_昼
        /// </summary>
        public string 取付_内面被覆材150_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 内面被覆材200_備考_緊急_昼
        /// </summary>
        public string 取付_内面被覆材200_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 挿入設備工_備考_緊急_昼
        /// </summary>
        public string 取付_挿入設備工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 挿入工_備考_緊急_昼
        /// </summary>
        public string 取付_挿入工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 硬化設備工_備考_緊急_昼
        /// </summary>
        public string 取付_硬化設備工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 硬化工_備考_緊急_昼
        /// </summary>
        public string 取付_硬化工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// ます菅口仕上工_備考_緊急_昼
        /// </summary>
        public string 取付_ます菅口仕上工_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員A_備考_緊急_昼
        /// </summary>
        public string 取付_保安要員A_備考_緊急_昼 { get; set; }

        /// <summary>
        /// 保安要員B_備考_緊急_昼
        /// </summary>
        public string 取付_保安要員B_備考_緊急_昼 { get; set; }


        //--------------------緊急_夜--------------------
        /// <summary>
        /// 内面被覆材150
        /// </summary>
        public string 取付_内面被覆材150_緊急_夜 { get; set; }

        /// <summary>
        /// 内面被覆材200
        /// </summary>
        public string 取付_内面被覆材200_緊急_夜 { get; set; }

        /// <summary>
        /// 挿入設備工
        /// </summary>
        public string 取付_挿入設備工_緊急_夜 { get; set; }

        /// <summary>
        /// 挿入工
        /// </summary>
        public string 取付_挿入工_緊急_夜 { get; set; }

        /// <summary>
        /// 硬化設備工
        /// </summary>
        public string 取付_硬化設備工_緊急_夜 { get; set; }

        /// <summary>
        /// 硬化工
        /// </summary>
        public string 取付_硬化工_緊急_夜 { get; set; }

        /// <summary>
        /// ます菅口仕上工
        /// </summary>
        public string 取付_ます菅口仕上工_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 取付_保安要員A_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 取付_保安要員B_緊急_夜 { get; set; }


        /// <summary>
        /// 内面被覆材150_備考_緊急_夜
        /// </summary>
        public string 取付_内面被覆材150_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 内面被覆材200_備考_緊急_夜
        /// </summary>
        public string 取付_内面被覆材200_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 挿入設備工_備考_緊急_夜
        /// </summary>
        public string 取付_挿入設備工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 挿入工_備考_緊急_夜
        /// </summary>
        public string 取付_挿入工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 硬化設備工_備考_緊急_夜
        /// </summary>
        public string 取付_硬化設備工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 硬化工_備考_緊急_夜
        /// </summary>
        public string 取付_硬化工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// ます菅口仕上工_備考_緊急_夜
        /// </summary>
        public string 取付_ます菅口仕上工_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員A_備考_緊急_夜
        /// </summary>
        public string 取付_保安要員A_備考_緊急_夜 { get; set; }

        /// <summary>
        /// 保安要員B_備考_緊急_夜
        /// </summary>
        public string 取付_保安要員B_備考_緊急_夜 { get; set; }


        //--------------------迅速_昼--------------------
        /// <summary>
        /// 内面被覆材150
        /// </summary>
        public string 取付_内面被覆材150_迅速_昼 { get; set; }

        /// <summary>
        /// 内面被覆材200
        /// </summary>
        public string 取付_内面被覆材200_迅速_昼 { get; set; }

        /// <summary>
        /// 挿入設備工
        /// </summary>
        public string 取付_挿入設備工_迅速_昼 { get; set; }

        /// <summary>
        /// 挿入工
        /// </summary>
        public string 取付_挿入工_迅速_昼 { get; set; }

        /// <summary>
        /// 硬化設備工
        /// </summary>
        public string 取付_硬化設備工_迅速_昼 { get; set; }

        /// <summary>
        /// 硬化工
        /// </summary>
        public string 取付_硬化工_迅速_昼 { get; set; }

        /// <summary>
        /// ます菅口仕上工
        /// </summary>
        public string 取付_ます菅口仕上工_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 取付_保安要員A_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 取付_保安要員B_迅速_昼 { get; set; }


        /// <summary>
        /// 内面被覆材150_備考_迅速_昼
        /// </summary>
        public string 取付_内面被覆材150_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 内面被覆材200_備考_迅速_昼
        /// </summary>
        public string 取付_内面被覆材200_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 挿入設備工_備考_迅速_昼
        /// </summary>
        public string 取付_挿入設備工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 挿入工_備考_迅速_昼
        /// </summary>
        public string 取付_挿入工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 硬化設備工_備考_迅速_昼
        /// </summary>
        public string 取付_硬化設備工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 硬化工_備考_迅速_昼
        /// </summary>
        public string 取付_硬化工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// ます菅口仕上工_備考_迅速_昼
        /// </summary>
        public string 取付_ます菅口仕上工_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員A_備考_迅速_昼
        /// </summary>
        public string 取付_保安要員A_備考_迅速_昼 { get; set; }

        /// <summary>
        /// 保安要員B_備考_迅速_昼
        /// </summary>
        public string 取付_保安要員B_備考_迅速_昼 { get; set; }


        //--------------------迅速_夜--------------------
        /// <summary>
        /// 内面被覆材150
        /// </summary>
        public string 取付_内面被覆材150_迅速_夜 { get; set; }

        /// <summary>
        /// 内面被覆材200
        /// </summary>
        public string 取付_内面被覆材200_迅速_夜 { get; set; }

        /// <summary>
        /// 挿入設備工
        /// </summary>
        public string 取付_挿入設備工_迅速_夜 { get; set; }

        /// <summary>
        /// 挿入工
        /// </summary>
        public string 取付_挿入工_迅速_夜 { get; set; }

        /// <summary>
        /// 硬化設備工
        /// </summary>
        public string 取付_硬化設備工_迅速_夜 { get; set; }

        /// <summary>
        /// 硬化工
        /// </summary>
        public string 取付_硬化工_迅速_夜 { get; set; }

        /// <summary>
        /// ます菅口仕上工
        /// </summary>
        public string 取付_ます菅口仕上工_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員A
        /// </summary>
        public string 取付_保安要員A_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員B
        /// </summary>
        public string 取付_保安要員B_迅速_夜 { get; set; }


        /// <summary>
        /// 内面被覆材150_備考_迅速_夜
        /// </summary>
        public string 取付_内面被覆材150_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 内面被覆材200_備考_迅速_夜
        /// </summary>
        public string 取付_内面被覆材200_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 挿入設備工_備考_迅速_夜
        /// </summary>
        public string 取付_挿入設備工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 挿入工_備考_迅速_夜
        /// </summary>
        public string 取付_挿入工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 硬化設備工_備考_迅速_夜
        /// </summary>
        public string 取付_硬化設備工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 硬化工_備考_迅速_夜
        /// </summary>
        public string 取付_硬化工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// ます菅口仕上工_備考_迅速_夜
        /// </summary>
        public string 取付_ます菅口仕上工_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員A_備考_迅速_夜
        /// </summary>
        public string 取付_保安要員A_備考_迅速_夜 { get; set; }

        /// <summary>
        /// 保安要員B_備考_迅速_夜
        /// </summary>
        public string 取付_保安要員B_備考_迅速_夜 { get; set; }





        /// <summary>
        /// データベースDTOへの型変換
        /// </summary>
        /// <returns></returns>
        public 内面被覆EntityDataModel ConvertToEdm()
        {
            // Builds a fresh entity on every call; nothing is cached, and the caller owns the
            // result, so edits to the returned entity never flow back into this model. In the
            // object initializer the left-hand names bind to the new entity's members and the
            // right-hand names to this model's properties, which is why identical names on both
            // sides still copy across rather than assign a member to itself. Only Index is
            // renamed, to タブ並び順; every other pair shares one name. Any entity member not listed
            // here keeps whatever its own construction gave it.
            内面被覆EntityDataModel edm = new 内面被覆EntityDataModel()
            {
                //--------------------内面被覆--------------------
                内面被覆ID = 内面被覆ID,
                タブ並び順 = Index,
                内面被覆名称 = 内面被覆名称,


                //=================================================
                ////////////////////「1.形成工」関連////////////////////
                //=================================================
                //--------------------緊急_昼--------------------
                形成_内径250_緊急_昼 = 形成_内径250_緊急_昼,
                形成_内径300_緊急_昼 = 形成_内径300_緊急_昼,
                形成_内径350_緊急_昼 = 形成_内径350_緊急_昼,
                形成_内径400_緊急_昼 = 形成_内径400_緊急_昼,
                形成_準備工_緊急_昼 = 形成_準備工_緊急_昼,
                形成_保安要員A_緊急_昼 = 形成_保安要員A_緊急_昼,
                形成_保安要員B_緊急_昼 = 形成_保安要員B_緊急_昼,
                //--------------------備考--------------------
                形成_内径250_備考_緊急_昼 = 形成_内径250_備考_緊急_昼,
                形成_内径300_備考_緊急_昼 = 形成_内径300_備考_緊急_昼,
                形成_内径350_備考_緊急_昼 = 形成_内径350_備考_緊急_昼,
                形成_内径400_備考_緊急_昼 = 形成_内径400_備考_緊急_昼,
                形成_準備工_備考_緊急_昼 = 形成_準備工_備考_緊急_昼,
                形成_保安要員A_備考_緊急_昼 = 形成_保安要員A_備考_緊急_昼,
                形成_保安要員B_備考_緊急_昼 = 形成_保安要員B_備考_緊急_昼,


                //--------------------緊急_夜--------------------
                形成_内径250_緊急_夜 = 形成_内径250_緊急_夜,
                形成_内径300_緊急_夜 = 形成_内径300_緊急_夜,
                形成_内径350_緊急_夜 = 形成_内径350_緊急_夜,
                形成_内径400_緊急_夜 = 形成_内径400_緊急_夜,
                形成_準備工_緊急_夜 = 形成_準備工_緊急_夜,
                形成_保安要員A_緊急_夜 = 形成_保安要員A_緊急_夜,
                形成_保安要員B_緊急_夜 = 形成_保安要員B_緊急_夜,
                //--------------------備考--------------------
                形成_内径250_備考_緊急_夜 = 形成_内径250_備考_緊急_夜,
                形成_内径300_備考_緊急_夜 = 形成_内径300_備考_緊急_夜,
                形成_内径350_備考_緊急_夜 = 形成_内径350_備考_緊急_夜,
                形成_内径400_備考_緊急_夜 = 形成_内径400_備考_緊急_夜,
                形成_準備工_備考_緊急_夜 = 形成_準備工_備考_緊急_夜,
                形成_保安要員A_備考_緊急_夜 = 形成_保安要員A_備考_緊急_夜,
                形成_保安要員B_備考_緊急_夜 = 形成_保安要員B_備考_緊急_夜,


                //--------------------迅速_昼--------------------
                形成_内径250_迅速_昼 = 形成_内径250_迅速_昼,
                形成_内径300_迅速_昼 = 形成_内径300_迅速_昼,
                形成_内径350_迅速_昼 = 形成_内径350_迅速_昼,
                形成_内径400_迅速_昼 = 形成_内径400_迅速_昼,
                形成_準備工_迅速_昼 = 形成_準備工_迅速_昼,
                形成_保安要員A_迅速_昼 = 形成_保安要員A_迅速_昼,
                形成_保安要員B_迅速_昼 = 形成_保安要員B_迅速_昼,
                //--------------------備考--------------------
                形成_内径250_備考_迅速_昼 = 形成_内径250_備考_迅速_昼,
                形成_内径300_備考_迅速_昼 = 形成_内径300_備考_迅速_昼,
                形成_内径350_備考_迅速_昼 = 形成_内径350_備考_迅速_昼,
                形成_内径400_備考_迅速_昼 = 形成_内径400_備考_迅速_昼,
                形成_準備工_備考_迅速_昼 = 形成_準備工_備考_迅速_昼,
                形成_保安要員A_備考_迅速_昼 = 形成_保安要員A_備考_迅速_昼,
                形成_保安要員B_備考_迅速_昼 = 形成_保安要員B_備考_迅速_昼,


                //--------------------迅速_夜--------------------
                形成_内径250_迅速_夜 = 形成_内径250_迅速_夜,
                形成_内径300_迅速_夜 = 形成_内径300_迅速_夜,
                形成_内径350_迅速_夜 = 形成_内径350_迅速_夜,
                形成_内径400_迅速_夜 = 形成_内径400_迅速_夜,
                形成_準備工_迅速_夜 = 形成_準備工_迅速_夜,
                形成_保安要員A_迅速_夜 = 形成_保安要員A_迅速_夜,
                形成_保安要員B_迅速_夜 = 形成_保安要員B_迅速_夜,
                //--------------------備考--------------------
                形成_内径250_備考_迅速_夜 = 形成_内径250_備考_迅速_夜,
                形成_内径300_備考_迅速_夜 = 形成_内径300_備考_迅速_夜,
                形成_内径350_備考_迅速_夜 = 形成_内径350_備考_迅速_夜,
                形成_内径400_備考_迅速_夜 = 形成_内径400_備考_迅速_夜,
                形成_準備工_備考_迅速_夜 = 形成_準備工_備考_迅速_夜,
                形成_保安要員A_備考_迅速_夜 = 形成_保安要員A_備考_迅速_夜,
                形成_保安要員B_備考_迅速_夜 = 形成_保安要員B_備考_迅速_夜,


                //=================================================
                ////////////////////「2.止水工」関連////////////////////
                //=================================================
                //--------------------緊急_昼--------------------
                止水_内径250_緊急_昼 = 止水_内径250_緊急_昼,
                止水_内径300_緊急_昼 = 止水_内径300_緊急_昼,
                止水_内径350_緊急_昼 = 止水_内径350_緊急_昼,
                止水_内径400_緊急_昼 = 止水_内径400_緊急_昼,
                止水_準備工_緊急_昼 = 止水_準備工_緊急_昼,
                止水_注入工150_緊急_昼 = 止水_注入工150_緊急_昼,
                止水_注入工200_緊急_昼 = 止水_注入工200_緊急_昼,
                止水_保安要員A_緊急_昼 = 止水_保安要員A_緊急_昼,
                止水_保安要員B_緊急_昼 = 止水_保安要員B_緊急_昼,
                //--------------------備考--------------------
                止水_内径250_備考_緊急_昼 = 止水_内径250_備考_緊急_昼,
                止水_内径300_備考_緊急_昼 = 止水_内径300_備考_緊急_昼,
                止水_内径350_備考_緊急_昼 = 止水_内径350_備考_緊急_昼,
                止水_内径400_備考_緊急_昼 = 止水_内径400_備考_緊急_昼,
                止水_準備工_備考_緊急_昼 = 止水_準備工_備考_緊急_昼,
                止水_注入工150_備考_緊急_昼 = 止水_注入工150_備考_緊急_昼,
                止水_注入工200_備考_緊急_昼 = 止水_注入工200_備考_緊急_昼,
                止水_保安要員A_備考_緊急_昼 = 止水_保安要員A_備考_緊急_昼,
                止水_保安要員B_備考_緊急_昼 = 止水_保安要員B_備考_緊急_昼,


                //--------------------緊急_夜--------------------
                止水_内径250_緊急_夜 = 止水_内径250_緊急_夜,
                止水_内径300_緊急_夜 = 止水_内径300_緊急_夜,
                止水_内径350_緊急_夜 = 止水_内径350_緊急_夜,
                止水_内径400_緊急_夜 = 止水_内径400_緊急_夜,
                止水_準備工_緊急_夜 = 止水_準備工_緊急_夜,
                止水_注入工150_緊急_夜 = 止水_注入工150_緊急_夜,
                止水_注入工200_緊急_夜 = 止水_注入工200_緊急_夜,
                止水_保安要員A_緊急_夜 = 止水_保安要員A_緊急_夜,
                止水_保安要員B_緊急_夜 = 止水_保安要員B_緊急_夜,
                //--------------------備考--------------------
                止水_内径250_備考_緊急_夜 = 止水_内径250_備考_緊急_夜,
                止水_内径300_備考_緊急_夜 = 止水_内径300_備考_緊急_夜,
                止水_内径350_備考_緊急_夜 = 止水_内径350_備考_緊急_夜,
                止水_内径400_備考_緊急_夜 = 止水_内径400_備考_緊急_夜,
                止水_準備工_備考_緊急_夜 = 止水_準備工_備考_緊急_夜,
                止水_注入工150_備考_緊急_夜 = 止水_注入工150_備考_緊急_夜,
                止水_注入工200_備考_緊急_夜 = 止水_注入工200_備考_緊急_夜,
                止水_保安要員A_備考_緊急_夜 = 止水_保安要員A_備考_緊急_夜,
                止水_保安要員B_備考_緊急_夜 = 止水_保安要員B_備考_緊急_夜,


                //--------------------迅速_昼--------------------
                止水_内径250_迅速_昼 = 止水_内径250_迅速_昼,
                止水_内径300_迅速_昼 = 止水_内径300_迅速_昼,
                止水_内径350_迅速_昼 = 止水_内径350_迅速_昼,
                止水_内径400_迅速_昼 = 止水_内径400_迅速_昼,
                止水_準備工_迅速_昼 = 止水_準備工_迅速_昼,
                止水_注入工150_迅速_昼 = 止水_注入工150_迅速_昼,
                止水_注入工200_迅速_昼 = 止水_注入工200_迅速_昼,
                止水_保安要員A_迅速_昼 = 止水_保安要員A_迅速_昼,
                止水_保安要員B_迅速_昼 = 止水_保安要員B_迅速_昼,
                //--------------------備考--------------------
                止水_内径250_備考_迅速_昼 = 止水_内径250_備考_迅速_昼,
                止水_内径300_備考_迅速_昼 = 止水_内径300_備考_迅速_昼,
                止水_内径350_備考_迅速_昼 = 止水_内径350_備考_迅速_昼,
                止水_内径400_備考_迅速_昼 = 止水_内径400_備考_迅速_昼,
                止水_準備工_備考_迅速_昼 = 止水_準備工_備考_迅速_昼,
                止水_注入工150_備考_迅速_昼 = 止水_注入工150_備考_迅速_昼,
                止水_注入工200_備考_迅速_昼 = 止水_注入工200_備考_迅速_昼,
                止水_保安要員A_備考_迅速_昼 = 止水_保安要員A_備考_迅速_昼,
                止水_保安要員B_備考_迅速_昼 = 止水_保安要員B_備考_迅速_昼,


                //--------------------迅速_夜--------------------
                止水_内径250_迅速_夜 = 止水_内径250_迅速_夜,
                止水_内径300_迅速_夜 = 止水_内径300_迅速_夜,
                止水_内径350_迅速_夜 = 止水_内径350_迅速_夜,
                止水_内径400_迅速_夜 = 止水_内径400_迅速_夜,
                止水_準備工_迅速_夜 = 止水_準備工_迅速_夜,
                止水_注入工150_迅速_夜 = 止水_注入工150_迅速_夜,
                止水_注入工200_迅速_夜 = 止水_注入工200_迅速_夜,
                止水_保安要員A_迅速_夜 = 止水_保安要員A_迅速_夜,
                止水_保安要員B_迅速_夜 = 止水_保安要員B_迅速_夜,
                //--------------------備考--------------------
                止水_内径250_備考_迅速_夜 = 止水_内径250_備考_迅速_夜,
                止水_内径300_備考_迅速_夜 = 止水_内径300_備考_迅速_夜,
                止水_内径350_備考_迅速_夜 = 止水_内径350_備考_迅速_夜,
                止水_内径400_備考_迅速_夜 = 止水_内径400_備考_迅速_夜,
                止水_準備工_備考_迅速_夜 = 止水_準備工_備考_迅速_夜,
                止水_注入工150_備考_迅速_夜 = 止水_注入工150_備考_迅速_夜,
                止水_注入工200_備考_迅速_夜 = 止水_注入工200_備考_迅速_夜,
                止水_保安要員A_備考_迅速_夜 = 止水_保安要員A_備考_迅速_夜,
                止水_保安要員B_備考_迅速_夜 = 止水_保安要員B_備考_迅速_夜,


                //=================================================
                ////////////////////「3.取付管内面被覆工」関連////////////////////
                //=================================================
                //--------------------緊急_昼--------------------
                取付_内面被覆材150_緊急_昼 = 取付_内面被覆材150_緊急_昼,
                取付_内面被覆材200_緊急_昼 = 取付_内面被覆材200_緊急_昼,
                取付_挿入設備工_緊急_昼 = 取付_挿入設備工_緊急_昼,
                取付_挿入工_緊急_昼 = 取付_挿入工_緊急_昼,
                取付_硬化設備工_緊急_昼 = 取付_硬化設備工_緊急_昼,
                取付_硬化工_緊急_昼 = 取付_硬化工_緊急_昼,
                取付_ます菅口仕上工_緊急_昼 = 取付_ます菅口仕上工_緊急_昼,
                取付_保安要員A_緊急_昼 = 取付_保安要員A_緊急_昼,
                取付_保安要員B_緊急_昼 = 取付_保安要員B_緊急_昼,
                //--------------------備考--------------------
                取付_内面被覆材150_備考_緊急_昼 = 取付_内面被覆材150_備考_緊急_昼,
                取付_内面被覆材200_備考_緊急_昼 = 取付_内面被覆材200_備考_緊急_昼,
                取付_挿入設備工_備考_緊急_昼 = 取付_挿入設備工_備考_緊急_昼,
                取付_挿入工_備考_緊急_昼 = 取付_挿入工_備考_緊急_昼,
                取付_硬化設備工_備考_緊急_昼 = 取付_硬化設備工_備考_緊急_昼,
                取付_硬化工_備考_緊急_昼 = 取付_硬化工_備考_緊急_昼,
                取付_ます菅口仕上工_備考_緊急_昼 = 取付_ます菅口仕上工_備考_緊急_昼,
                取付_保安要員A_備考_緊急_昼 = 取付_保安要員A_備考_緊急_昼,
                取付_保安要員B_備考_緊急_昼 = 取付_保安要員B_備考_緊急_昼,


                //--------------------緊急_夜--------------------
                取付_内面被覆材150_緊急_夜 = 取付_内面被覆材150_緊急_夜,
                取付_内面被覆材200_緊急_夜 = 取付_内面被覆材200_緊急_夜,
                取付_挿入設備工_緊急_夜 = 取付_挿入設備工_緊急_夜,
                取付_挿入工_緊急_夜 = 取付_挿入工_緊急_夜,
                取付_硬化設備工_緊急_夜 = 取付_硬化設備工_緊急_夜,
                取付_硬化工_緊急_夜 = 取付_硬化工_緊急_夜,
                取付_ます菅口仕上工_緊急_夜 = 取付_ます菅口仕上工_緊急_夜,
                取付_保安要員A_緊急_夜 = 取付_保安要員A_緊急_夜,
                取付_保安要員B_緊急_夜 = 取付_保安要員B_緊急_夜,
                //--------------------備考--------------------
                取付_内面被覆材150_備考_緊急_夜 = 取付_内面被覆材150_備考_緊急_夜,
                取付_内面被覆材200_備考_緊急_夜 = 取付_内面被覆材200_備考_緊急_夜,
                取付_挿入設備工_備考_緊急_夜 = 取付_挿入設備工_備考_緊急_夜,
                取付_挿入工_備考_緊急_夜 = 取付_挿入工_備考_緊急_夜,
                取付_硬化設備工_備考_緊急_夜 = 取付_硬化設備工_備考_緊急_夜,
                取付_硬化工_備考_緊急_夜 = 取付_硬化工_備考_緊急_夜,
                取付_ます菅口仕上工_備考_緊急_夜 = 取付_ます菅口仕上工_備考_緊急_夜,
                取付_保安要員A_備考_緊急_夜 = 取付_保安要員A_備考_緊急_夜,
                取付_保安要員B_備考_緊急_夜 = 取付_保安要員B_備考_緊急_夜,


                //--------------------迅速_昼--------------------
                取付_内面被覆材150_迅速_昼 = 取付_内面被覆材150_迅速_昼,
                取付_内面被覆材200_迅速_昼 = 取付_内面被覆材200_迅速_昼,
                取付_挿入設備工_迅速_昼 = 取付_挿入設備工_迅速_昼,
                取付_挿入工_迅速_昼 = 取付_挿入工_迅速_昼,
                取付_硬化設備工_迅速_昼 = 取付_硬化設備工_迅速_昼,
                取付_硬化工_迅速_昼 = 取付_硬化工_迅速_昼,
                取付_ます菅口仕上工_迅速_昼 = 取付_ます菅口仕上工_迅速_昼,
                取付_保安要員A_迅速_昼 = 取付_保安要員A_迅速_昼,
                取付_保安要員B_迅速_昼 = 取付_保安要員B_迅速_昼,
                //--------------------備考--------------------
                取付_内面被覆材150_備考_迅速_昼 = 取付_内面被覆材150_備考_迅速_昼,
                取付_内面被覆材200_備考_迅速_昼 = 取付_内面被覆材200_備考_迅速_昼,
                取付_挿入設備工_備考_迅速_昼 = 取付_挿入設備工_備考_迅速_昼,
                取付_挿入工_備考_迅速_昼 = 取付_挿入工_備考_迅速_昼,
                取付_硬化設備工_備考_迅速_昼 = 取付_硬化設備工_備考_迅速_昼,
                取付_硬化工_備考_迅速_昼 = 取付_硬化工_備考_迅速_昼,
                取付_ます菅口仕上工_備考_迅速_昼 = 取付_ます菅口仕上工_備考_迅速_昼,
                取付_保安要員A_備考_迅速_昼 = 取付_保安要員A_備考_迅速_昼,
                取付_保安要員B_備考_迅速_昼 = 取付_保安要員B_備考_迅速_昼,


                //--------------------迅速_夜--------------------
                取付_内面被覆材150_迅速_夜 = 取付_内面被覆材150_迅速_夜,
                取付_内面被覆材200_迅速_夜 = 取付_内面被覆材200_迅速_夜,
                取付_挿入設備工_迅速_夜 = 取付_挿入設備工_迅速_夜,
                取付_挿入工_迅速_夜 = 取付_挿入工_迅速_夜,
                取付_硬化設備工_迅速_夜 = 取付_硬化設備工_迅速_夜,
                取付_硬化工_迅速_夜 = 取付_硬化工_迅速_夜,
                取付_ます菅口仕上工_迅速_夜 = 取付_ます菅口仕上工_迅速_夜,
                取付_保安要員A_迅速_夜 = 取付_保安要員A_迅速_夜,
                取付_保安要員B_迅速_夜 = 取付_保安要員B_迅速_夜,
                //--------------------備考--------------------
                取付_内面被覆材150_備考_迅速_夜 = 取付_内面被覆材150_備考_迅速_夜,
                取付_内面被覆材200_備考_迅速_夜 = 取付_内面被覆材200_備考_迅速_夜,
                取付_挿入設備工_備考_迅速_夜 = 取付_挿入設備工_備考_迅速_夜,
                取付_挿入工_備考_迅速_夜 = 取付_挿入工_備考_迅速_夜,
                取付_硬化設備工_備考_迅速_夜 = 取付_硬化設備工_備考_迅速_夜,
                取付_硬化工_備考_迅速_夜 = 取付_硬化工_備考_迅速_夜,
                取付_ます菅口仕上工_備考_迅速_夜 = 取付_ます菅口仕上工_備考_迅速_夜,
                取付_保安要員A_備考_迅速_夜 = 取付_保安要員A_備考_迅速_夜,
                取付_保安要員B_備考_迅速_夜 = 取付_保安要員B_備考_迅速_夜,
            };

            // The entity reflects this model as it stood at the moment of the call; later edits to
            // the model need another call to be seen. Strings are immutable, so the entity and the
            // model can share the same string instances without one changing the other. Worked
            // example: with 形成_内径250_緊急_昼 = "3" and 形成_内径250_備考_緊急_昼 left null, the entity gets
            // "3" and null. Passing that entity back into the constructor below reproduces both
            // values exactly, because neither direction converts or substitutes anything.
            return edm;
        }

        /// <summary>
        /// データベースDTOからの生成
        /// </summary>
        /// <param name="edm"></param>
        public 内面被覆入力DataModel(内面被覆EntityDataModel edm)
        {
            // A null edm throws NullReferenceException at this first read, before any property of
            // the new model is set, so callers must pass an entity that already exists. Nothing
            // after this point can fail on its own, because every remaining step is a plain
            // property read and assignment with no conversion.
            内面被覆ID = edm.内面被覆ID;
            // Reverse of the single renamed pair in ConvertToEdm. If the entity's property is
            // renamed, both this line and the initializer entry must change together, or the tab
            // order will silently stop round-tripping.
            Index = edm.タブ並び順;
            // The name is copied as is, including null or an empty string. Nothing here supplies a
            // fallback for display.
            内面被覆名称 = edm.内面被覆名称;


            //=================================================
            ////////////////////「1.形成工」関連////////////////////
            //=================================================
            //--------------------緊急_昼--------------------
            形成_内径250_緊急_昼 = edm.形成_内径250_緊急_昼;
            // Remaining 形成 緊急_昼 values, following the 内径250 value assigned just above. Every
            // target and source is a string, so pairing a 昼 property with a 夜 source, or one 内径
            // size with another, would still compile. Each pair therefore has to be checked by
            // name, because the compiler cannot catch a crossed copy. The assignments are
            // independent of each other, so their order has no effect on the result.
            形成_内径300_緊急_昼 = edm.形成_内径300_緊急_昼;
            形成_内径350_緊急_昼 = edm.形成_内径350_緊急_昼;
            形成_内径400_緊急_昼 = edm.形成_内径400_緊急_昼;
            形成_準備工_緊急_昼 = edm.形成_準備工_緊急_昼;
            形成_保安要員A_緊急_昼 = edm.形成_保安要員A_緊急_昼;
            形成_保安要員B_緊急_昼 = edm.形成_保安要員B_緊急_昼;
            //--------------------備考--------------------
            形成_内径250_備考_緊急_昼 = edm.形成_内径250_備考_緊急_昼;
            // 備考 twins are copied separately from their values, and no step links one to the
            // other. A value can be set while its 備考 is null, or the reverse, and both states
            // survive the round trip unchanged.
            形成_内径300_備考_緊急_昼 = edm.形成_内径300_備考_緊急_昼;
            形成_内径350_備考_緊急_昼 = edm.形成_内径350_備考_緊急_昼;
            形成_内径400_備考_緊急_昼 = edm.形成_内径400_備考_緊急_昼;
            形成_準備工_備考_緊急_昼 = edm.形成_準備工_備考_緊急_昼;
            形成_保安要員A_備考_緊急_昼 = edm.形成_保安要員A_備考_緊急_昼;
            形成_保安要員B_備考_緊急_昼 = edm.形成_保安要員B_備考_緊急_昼;


            //--------------------緊急_夜--------------------
            形成_内径250_緊急_夜 = edm.形成_内径250_緊急_夜;
            // The 緊急_夜 block repeats the seven 形成 stems of 緊急_昼 with only the suffix changed.
            // Adding one item to 形成 means four value properties and four 備考 properties. Each must
            // appear in the declarations, in ConvertToEdm and in this constructor, giving 8 × 3 =
            // 24 places, plus the entity itself. Leaving out any one of them drops that value
            // without an error.
            形成_内径300_緊急_夜 = edm.形成_内径300_緊急_夜;
            形成_内径350_緊急_夜 = edm.形成_内径350_緊急_夜;
            形成_内径400_緊急_夜 = edm.形成_内径400_緊急_夜;
            形成_準備工_緊急_夜 = edm.形成_準備工_緊急_夜;
            形成_保安要員A_緊急_夜 = edm.形成_保安要員A_緊急_夜;
            形成_保安要員B_緊急_夜 = edm.形成_保安要員B_緊急_夜;
            //--------------------備考--------------------
            形成_内径250_備考_緊急_夜 = edm.形成_内径250_備考_緊急_夜;
            // 備考 for 形成 緊急_夜. It starts with the 内径250 twin assigned just above and mirrors the
            // value list in the same order.
            形成_内径300_備考_緊急_夜 = edm.形成_内径300_備考_緊急_夜;
            形成_内径350_備考_緊急_夜 = edm.形成_内径350_備考_緊急_夜;
            形成_内径400_備考_緊急_夜 = edm.形成_内径400_備考_緊急_夜;
            形成_準備工_備考_緊急_夜 = edm.形成_準備工_備考_緊急_夜;
            形成_保安要員A_備考_緊急_夜 = edm.形成_保安要員A_備考_緊急_夜;
            形成_保安要員B_備考_緊急_夜 = edm.形成_保安要員B_備考_緊急_夜;


            //--------------------迅速_昼--------------------
            形成_内径250_迅速_昼 = edm.形成_内径250_迅速_昼;
            // 迅速 blocks follow the 緊急 blocks in the same order in all three lists, and within each
            // pair 昼 comes before 夜. Keeping that order when adding blocks lets a maintainer
            // compare the declarations, ConvertToEdm and this constructor side by side.
            形成_内径300_迅速_昼 = edm.形成_内径300_迅速_昼;
            形成_内径350_迅速_昼 = edm.形成_内径350_迅速_昼;
            形成_内径400_迅速_昼 = edm.形成_内径400_迅速_昼;
            形成_準備工_迅速_昼 = edm.形成_準備工_迅速_昼;
            形成_保安要員A_迅速_昼 = edm.形成_保安要員A_迅速_昼;
            形成_保安要員B_迅速_昼 = edm.形成_保安要員B_迅速_昼;
            //--------------------備考--------------------
            形成_内径250_備考_迅速_昼 = edm.形成_内径250_備考_迅速_昼;
            // 備考 for 形成 迅速_昼, copied exactly like the 緊急 備考 blocks. No value from one condition
            // block is ever used to fill another, so an empty 迅速 block stays empty even when 緊急
            // holds data.
            形成_内径300_備考_迅速_昼 = edm.形成_内径300_備考_迅速_昼;
            形成_内径350_備考_迅速_昼 = edm.形成_内径350_備考_迅速_昼;
            形成_内径400_備考_迅速_昼 = edm.形成_内径400_備考_迅速_昼;
            形成_準備工_備考_迅速_昼 = edm.形成_準備工_備考_迅速_昼;
            形成_保安要員A_備考_迅速_昼 = edm.形成_保安要員A_備考_迅速_昼;
            形成_保安要員B_備考_迅速_昼 = edm.形成_保安要員B_備考_迅速_昼;


            //--------------------迅速_夜--------------------
            形成_内径250_迅速_夜 = edm.形成_内径250_迅速_夜;
            // Last 形成 value block. As in the other three, it holds four 内径 sizes, then 準備工, then
            // 保安要員A and 保安要員B, so every 形成 block has exactly seven values.
            形成_内径300_迅速_夜 = edm.形成_内径300_迅速_夜;
            形成_内径350_迅速_夜 = edm.形成_内径350_迅速_夜;
            形成_内径400_迅速_夜 = edm.形成_内径400_迅速_夜;
            形成_準備工_迅速_夜 = edm.形成_準備工_迅速_夜;
            形成_保安要員A_迅速_夜 = edm.形成_保安要員A_迅速_夜;
            形成_保安要員B_迅速_夜 = edm.形成_保安要員B_迅速_夜;
            //--------------------備考--------------------
            形成_内径250_備考_迅速_夜 = edm.形成_内径250_備考_迅速_夜;
            // Completes 形成. After this point the model holds 28 形成 values and 28 形成 備考 strings,
            // all taken directly from the entity.
            形成_内径300_備考_迅速_夜 = edm.形成_内径300_備考_迅速_夜;
            形成_内径350_備考_迅速_夜 = edm.形成_内径350_備考_迅速_夜;
            形成_内径400_備考_迅速_夜 = edm.形成_内径400_備考_迅速_夜;
            形成_準備工_備考_迅速_夜 = edm.形成_準備工_備考_迅速_夜;
            形成_保安要員A_備考_迅速_夜 = edm.形成_保安要員A_備考_迅速_夜;
            形成_保安要員B_備考_迅速_夜 = edm.形成_保安要員B_備考_迅速_夜;


            //=================================================
            ////////////////////「2.止水工」関連////////////////////
            //=================================================
            //--------------------緊急_昼--------------------
            止水_内径250_緊急_昼 = edm.止水_内径250_緊急_昼;
            // A 止水 block has nine values: the same four 内径 sizes and 準備工 found in 形成, then 注入工150
            // and 注入工200, and then 保安要員A and 保安要員B. Using a 形成 block as a template for a new 止水
            // block would leave out the two 注入工 entries.
            止水_内径300_緊急_昼 = edm.止水_内径300_緊急_昼;
            止水_内径350_緊急_昼 = edm.止水_内径350_緊急_昼;
            止水_内径400_緊急_昼 = edm.止水_内径400_緊急_昼;
            止水_準備工_緊急_昼 = edm.止水_準備工_緊急_昼;
            // 注入工150 and 注入工200 occur only in the 止水 section. Neither of the other two sections
            // declares or copies a property with these stems.
            止水_注入工150_緊急_昼 = edm.止水_注入工150_緊急_昼;
            止水_注入工200_緊急_昼 = edm.止水_注入工200_緊急_昼;
            止水_保安要員A_緊急_昼 = edm.止水_保安要員A_緊急_昼;
            止水_保安要員B_緊急_昼 = edm.止水_保安要員B_緊急_昼;
            //--------------------備考--------------------
            止水_内径250_備考_緊急_昼 = edm.止水_内径250_備考_緊急_昼;
            // 備考 for 止水 緊急_昼, nine entries matching the nine values above, including the two 注入工
            // twins.
            止水_内径300_備考_緊急_昼 = edm.止水_内径300_備考_緊急_昼;
            止水_内径350_備考_緊急_昼 = edm.止水_内径350_備考_緊急_昼;
            止水_内径400_備考_緊急_昼 = edm.止水_内径400_備考_緊急_昼;
            止水_準備工_備考_緊急_昼 = edm.止水_準備工_備考_緊急_昼;
            // These 注入工 備考 twins sit between 準備工 and 保安要員A, just as their values do, so the value
            // list and the 備考 list of a block line up entry for entry.
            止水_注入工150_備考_緊急_昼 = edm.止水_注入工150_備考_緊急_昼;
            止水_注入工200_備考_緊急_昼 = edm.止水_注入工200_備考_緊急_昼;
            止水_保安要員A_備考_緊急_昼 = edm.止水_保安要員A_備考_緊急_昼;
            止水_保安要員B_備考_緊急_昼 = edm.止水_保安要員B_備考_緊急_昼;


            //--------------------緊急_夜--------------------
            止水_内径250_緊急_夜 = edm.止水_内径250_緊急_夜;
            // 止水 緊急_夜 uses the same nine stems as 緊急_昼. Adding one 止水 item takes the same 24 edits
            // as adding one 形成 item, because it too needs a value and a 備考 in each of the four
            // blocks.
            止水_内径300_緊急_夜 = edm.止水_内径300_緊急_夜;
            止水_内径350_緊急_夜 = edm.止水_内径350_緊急_夜;
            止水_内径400_緊急_夜 = edm.止水_内径400_緊急_夜;
            止水_準備工_緊急_夜 = edm.止水_準備工_緊急_夜;
            止水_注入工150_緊急_夜 = edm.止水_注入工150_緊急_夜;
            止水_注入工200_緊急_夜 = edm.止水_注入工200_緊急_夜;
            止水_保安要員A_緊急_夜 = edm.止水_保安要員A_緊急_夜;
            止水_保安要員B_緊急_夜 = edm.止水_保安要員B_緊急_夜;
            //--------------------備考--------------------
            止水_内径250_備考_緊急_夜 = edm.止水_内径250_備考_緊急_夜;
            // 備考 for 止水 緊急_夜, copied without any link to the 緊急_昼 備考 above it. The same text is
            // never assumed to apply to both day and night.
            止水_内径300_備考_緊急_夜 = edm.止水_内径300_備考_緊急_夜;
            止水_内径350_備考_緊急_夜 = edm.止水_内径350_備考_緊急_夜;
            止水_内径400_備考_緊急_夜 = edm.止水_内径400_備考_緊急_夜;
            止水_準備工_備考_緊急_夜 = edm.止水_準備工_備考_緊急_夜;
            止水_注入工150_備考_緊急_夜 = edm.止水_注入工150_備考_緊急_夜;
            止水_注入工200_備考_緊急_夜 = edm.止水_注入工200_備考_緊急_夜;
            止水_保安要員A_備考_緊急_夜 = edm.止水_保安要員A_備考_緊急_夜;
            止水_保安要員B_備考_緊急_夜 = edm.止水_保安要員B_備考_緊急_夜;


            //--------------------迅速_昼--------------------
            止水_内径250_迅速_昼 = edm.止水_内径250_迅速_昼;
            // 止水 迅速_昼 values. Same nine stems, with only the 迅速_昼 suffix telling them apart from
            // the 緊急 blocks.
            止水_内径300_迅速_昼 = edm.止水_内径300_迅速_昼;
            止水_内径350_迅速_昼 = edm.止水_内径350_迅速_昼;
            止水_内径400_迅速_昼 = edm.止水_内径400_迅速_昼;
            止水_準備工_迅速_昼 = edm.止水_準備工_迅速_昼;
            止水_注入工150_迅速_昼 = edm.止水_注入工150_迅速_昼;
            止水_注入工200_迅速_昼 = edm.止水_注入工200_迅速_昼;
            止水_保安要員A_迅速_昼 = edm.止水_保安要員A_迅速_昼;
            止水_保安要員B_迅速_昼 = edm.止水_保安要員B_迅速_昼;
            //--------------------備考--------------------
            止水_内径250_備考_迅速_昼 = edm.止水_内径250_備考_迅速_昼;
            // 備考 for 止水 迅速_昼. As in every block, null here means the entity held null and is not
            // replaced with an empty string.
            止水_内径300_備考_迅速_昼 = edm.止水_内径300_備考_迅速_昼;
            止水_内径350_備考_迅速_昼 = edm.止水_内径350_備考_迅速_昼;
            止水_内径400_備考_迅速_昼 = edm.止水_内径400_備考_迅速_昼;
            止水_準備工_備考_迅速_昼 = edm.止水_準備工_備考_迅速_昼;
            止水_注入工150_備考_迅速_昼 = edm.止水_注入工150_備考_迅速_昼;
            止水_注入工200_備考_迅速_昼 = edm.止水_注入工200_備考_迅速_昼;
            止水_保安要員A_備考_迅速_昼 = edm.止水_保安要員A_備考_迅速_昼;
            止水_保安要員B_備考_迅速_昼 = edm.止水_保安要員B_備考_迅速_昼;


            //--------------------迅速_夜--------------------
            止水_内径250_迅速_夜 = edm.止水_内径250_迅速_夜;
            // Final 止水 value block. Its order matches the declarations and ConvertToEdm exactly,
            // so all three lists can be checked together.
            止水_内径300_迅速_夜 = edm.止水_内径300_迅速_夜;
            止水_内径350_迅速_夜 = edm.止水_内径350_迅速_夜;
            止水_内径400_迅速_夜 = edm.止水_内径400_迅速_夜;
            止水_準備工_迅速_夜 = edm.止水_準備工_迅速_夜;
            止水_注入工150_迅速_夜 = edm.止水_注入工150_迅速_夜;
            止水_注入工200_迅速_夜 = edm.止水_注入工200_迅速_夜;
            止水_保安要員A_迅速_夜 = edm.止水_保安要員A_迅速_夜;
            止水_保安要員B_迅速_夜 = edm.止水_保安要員B_迅速_夜;
            //--------------------備考--------------------
            止水_内径250_備考_迅速_夜 = edm.止水_内径250_備考_迅速_夜;
            // Completes 止水: 36 values and 36 備考 strings across the four condition blocks.
            止水_内径300_備考_迅速_夜 = edm.止水_内径300_備考_迅速_夜;
            止水_内径350_備考_迅速_夜 = edm.止水_内径350_備考_迅速_夜;
            止水_内径400_備考_迅速_夜 = edm.止水_内径400_備考_迅速_夜;
            止水_準備工_備考_迅速_夜 = edm.止水_準備工_備考_迅速_夜;
            止水_注入工150_備考_迅速_夜 = edm.止水_注入工150_備考_迅速_夜;
            止水_注入工200_備考_迅速_夜 = edm.止水_注入工200_備考_迅速_夜;
            止水_保安要員A_備考_迅速_夜 = edm.止水_保安要員A_備考_迅速_夜;
            止水_保安要員B_備考_迅速_夜 = edm.止水_保安要員B_備考_迅速_夜;


            //=================================================
            ////////////////////「3.取付管内面被覆工」関連////////////////////
            //=================================================
            //--------------------緊急_昼--------------------
            取付_内面被覆材150_緊急_昼 = edm.取付_内面被覆材150_緊急_昼;
            // The 取付 section has its own nine stems and no 内径 entries. It begins with 内面被覆材150 and
            // 内面被覆材200 and ends with 保安要員A and 保安要員B. The 保安要員 stems appear in all three sections,
            // but the 形成, 止水 and 取付 prefixes make them separate properties. A 取付 保安要員 value
            // therefore never mixes with a 形成 or 止水 one.
            取付_内面被覆材200_緊急_昼 = edm.取付_内面被覆材200_緊急_昼;
            // 挿入設備工 and 挿入工 are separate properties with separate 備考 twins. Their shared prefix
            // does not join them, and each can be set or null on its own.
            取付_挿入設備工_緊急_昼 = edm.取付_挿入設備工_緊急_昼;
            取付_挿入工_緊急_昼 = edm.取付_挿入工_緊急_昼;
            取付_硬化設備工_緊急_昼 = edm.取付_硬化設備工_緊急_昼;
            取付_硬化工_緊急_昼 = edm.取付_硬化工_緊急_昼;
            // ます菅口仕上工 is used exactly as spelled here. The name must match the entity's property
            // letter for letter, or this assignment will not compile.
            取付_ます菅口仕上工_緊急_昼 = edm.取付_ます菅口仕上工_緊急_昼;
            取付_保安要員A_緊急_昼 = edm.取付_保安要員A_緊急_昼;
            取付_保安要員B_緊急_昼 = edm.取付_保安要員B_緊急_昼;
            //--------------------備考--------------------
            取付_内面被覆材150_備考_緊急_昼 = edm.取付_内面被覆材150_備考_緊急_昼;
            // 備考 for 取付 緊急_昼, nine entries in the same order as the values, starting with the
            // 内面被覆材150 twin just above.
            取付_内面被覆材200_備考_緊急_昼 = edm.取付_内面被覆材200_備考_緊急_昼;
            取付_挿入設備工_備考_緊急_昼 = edm.取付_挿入設備工_備考_緊急_昼;
            取付_挿入工_備考_緊急_昼 = edm.取付_挿入工_備考_緊急_昼;
            取付_硬化設備工_備考_緊急_昼 = edm.取付_硬化設備工_備考_緊急_昼;
            取付_硬化工_備考_緊急_昼 = edm.取付_硬化工_備考_緊急_昼;
            取付_ます菅口仕上工_備考_緊急_昼 = edm.取付_ます菅口仕上工_備考_緊急_昼;
            取付_保安要員A_備考_緊急_昼 = edm.取付_保安要員A_備考_緊急_昼;
            取付_保安要員B_備考_緊急_昼 = edm.取付_保安要員B_備考_緊急_昼;


            //--------------------緊急_夜--------------------
            取付_内面被覆材150_緊急_夜 = edm.取付_内面被覆材150_緊急_夜;
            // 取付 緊急_夜 repeats the nine 取付 stems. Any change to the 取付 item set has to be made in
            // all four blocks and all three lists.
            取付_内面被覆材200_緊急_夜 = edm.取付_内面被覆材200_緊急_夜;
            取付_挿入設備工_緊急_夜 = edm.取付_挿入設備工_緊急_夜;
            取付_挿入工_緊急_夜 = edm.取付_挿入工_緊急_夜;
            取付_硬化設備工_緊急_夜 = edm.取付_硬化設備工_緊急_夜;
            取付_硬化工_緊急_夜 = edm.取付_硬化工_緊急_夜;
            取付_ます菅口仕上工_緊急_夜 = edm.取付_ます菅口仕上工_緊急_夜;
            取付_保安要員A_緊急_夜 = edm.取付_保安要員A_緊急_夜;
            取付_保安要員B_緊急_夜 = edm.取付_保安要員B_緊急_夜;
            //--------------------備考--------------------
            取付_内面被覆材150_備考_緊急_夜 = edm.取付_内面被覆材150_備考_緊急_夜;
            // 備考 for 取付 緊急_夜, with each twin taken from the entity property of the same name.
            取付_内面被覆材200_備考_緊急_夜 = edm.取付_内面被覆材200_備考_緊急_夜;
            取付_挿入設備工_備考_緊急_夜 = edm.取付_挿入設備工_備考_緊急_夜;
            取付_挿入工_備考_緊急_夜 = edm.取付_挿入工_備考_緊急_夜;
            取付_硬化設備工_備考_緊急_夜 = edm.取付_硬化設備工_備考_緊急_夜;
            取付_硬化工_備考_緊急_夜 = edm.取付_硬化工_備考_緊急_夜;
            取付_ます菅口仕上工_備考_緊急_夜 = edm.取付_ます菅口仕上工_備考_緊急_夜;
            取付_保安要員A_備考_緊急_夜 = edm.取付_保安要員A_備考_緊急_夜;
            取付_保安要員B_備考_緊急_夜 = edm.取付_保安要員B_備考_緊急_夜;


            //--------------------迅速_昼--------------------
            取付_内面被覆材150_迅速_昼 = edm.取付_内面被覆材150_迅速_昼;
            // 取付 迅速_昼 values, still plain string copies. Any meaning given to the text, such as a
            // number, is left to other code.
            取付_内面被覆材200_迅速_昼 = edm.取付_内面被覆材200_迅速_昼;
            取付_挿入設備工_迅速_昼 = edm.取付_挿入設備工_迅速_昼;
            取付_挿入工_迅速_昼 = edm.取付_挿入工_迅速_昼;
            取付_硬化設備工_迅速_昼 = edm.取付_硬化設備工_迅速_昼;
            取付_硬化工_迅速_昼 = edm.取付_硬化工_迅速_昼;
            取付_ます菅口仕上工_迅速_昼 = edm.取付_ます菅口仕上工_迅速_昼;
            取付_保安要員A_迅速_昼 = edm.取付_保安要員A_迅速_昼;
            取付_保安要員B_迅速_昼 = edm.取付_保安要員B_迅速_昼;
            //--------------------備考--------------------
            取付_内面被覆材150_備考_迅速_昼 = edm.取付_内面被覆材150_備考_迅速_昼;
            // 備考 for 取付 迅速_昼. It mirrors the value list, so two values of one block are never
            // matched with each other's 備考 twins.
            取付_内面被覆材200_備考_迅速_昼 = edm.取付_内面被覆材200_備考_迅速_昼;
            取付_挿入設備工_備考_迅速_昼 = edm.取付_挿入設備工_備考_迅速_昼;
            取付_挿入工_備考_迅速_昼 = edm.取付_挿入工_備考_迅速_昼;
            取付_硬化設備工_備考_迅速_昼 = edm.取付_硬化設備工_備考_迅速_昼;
            取付_硬化工_備考_迅速_昼 = edm.取付_硬化工_備考_迅速_昼;
            取付_ます菅口仕上工_備考_迅速_昼 = edm.取付_ます菅口仕上工_備考_迅速_昼;
            取付_保安要員A_備考_迅速_昼 = edm.取付_保安要員A_備考_迅速_昼;
            取付_保安要員B_備考_迅速_昼 = edm.取付_保安要員B_備考_迅速_昼;


            //--------------------迅速_夜--------------------
            取付_内面被覆材150_迅速_夜 = edm.取付_内面被覆材150_迅速_夜;
            // Last value block of the last section, laid out in the same nine-stem order as the
            // other 取付 blocks.
            取付_内面被覆材200_迅速_夜 = edm.取付_内面被覆材200_迅速_夜;
            取付_挿入設備工_迅速_夜 = edm.取付_挿入設備工_迅速_夜;
            取付_挿入工_迅速_夜 = edm.取付_挿入工_迅速_夜;
            取付_硬化設備工_迅速_夜 = edm.取付_硬化設備工_迅速_夜;
            取付_硬化工_迅速_夜 = edm.取付_硬化工_迅速_夜;
            取付_ます菅口仕上工_迅速_夜 = edm.取付_ます菅口仕上工_迅速_夜;
            取付_保安要員A_迅速_夜 = edm.取付_保安要員A_迅速_夜;
            取付_保安要員B_迅速_夜 = edm.取付_保安要員B_迅速_夜;
            //--------------------備考--------------------
            取付_内面被覆材150_備考_迅速_夜 = edm.取付_内面被覆材150_備考_迅速_夜;
            // 備考 for 取付 迅速_夜. This closes the final block, so 取付 holds 36 values and 36 備考 strings
            // just as 止水 does.
            取付_内面被覆材200_備考_迅速_夜 = edm.取付_内面被覆材200_備考_迅速_夜;
            取付_挿入設備工_備考_迅速_夜 = edm.取付_挿入設備工_備考_迅速_夜;
            取付_挿入工_備考_迅速_夜 = edm.取付_挿入工_備考_迅速_夜;
            取付_硬化設備工_備考_迅速_夜 = edm.取付_硬化設備工_備考_迅速_夜;
            取付_硬化工_備考_迅速_夜 = edm.取付_硬化工_備考_迅速_夜;
            取付_ます菅口仕上工_備考_迅速_夜 = edm.取付_ます菅口仕上工_備考_迅速_夜;
            取付_保安要員A_備考_迅速_夜 = edm.取付_保安要員A_備考_迅速_夜;
            // With this assignment every property declared in the class holds the value of its
            // entity counterpart. That makes 203 in all: 3 record fields plus 56 in 形成, 72 in 止水
            // and 72 in 取付. None is computed or defaulted, so the new model starts as an exact
            // copy of the entity's values.
            取付_保安要員B_備考_迅速_夜 = edm.取付_保安要員B_備考_迅速_夜;
        }
        /// <summary>
        /// Leaves every string property null and Index at 0, and reads no entity. Worked example:
        /// new 内面被覆入力DataModel().ConvertToEdm() gives an entity whose 内面被覆ID, 内面被覆名称 and all
        /// section values are null, with タブ並び順 set to 0. Any caller that needs real content must
        /// set the properties itself after using this constructor.
        /// </summary>
        public 内面被覆入力DataModel() { }
    }
}
