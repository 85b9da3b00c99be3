/*
 * Dialog that shows unit prices in a tree and returns the chosen one in _選択単価dto. On Load it fills
 * the tree with copies of cached nodes, either all prices or materials only, and when a CIVIL code
 * is given it selects a matching node. Each node's Name holds its key, either a bare CIVIL code or
 * code_施工区分_単価区分. On OK a leaf's Name is split back into those parts, the price record is found in
 * CacheDataStore.単価List, and in materials-only mode a quantity dialog runs before the form closes.
 * _選択単価dto is assigned only on that OK path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Service.単価の選択;

namespace 精算システム_維持補修
{
    public partial class Form16単価の選択 : Form
    {
        /// <summary>
        /// ALL shows CacheDataStore.単価AllNodes; 材料のみ shows 材料単価Nodes and adds the quantity input
        /// step on OK.
        /// </summary>
        public enum 表示タイプ
        {
            ALL,
            材料のみ
        }

        private 単価の選択Service _単価の選択Service = new 単価の選択Service();

        /// <summary>
        /// The caller reads this after the dialog closes.
        /// </summary>
        public 単価選択DTO _選択単価dto;
        private 表示タイプ _type;

        /// <summary>
        /// Kept only so Load can find and select the matching node.
        /// </summary>
        private string _civilコード;
        private string _施工区分;
        private string _単価区分;

        /// <param name="civilコード">予め表示ノードを展開する</param>
        public Form16単価の選択(表示タイプ type = 表示タイプ.ALL, string civilコード = "", string 施工区分 = "", string 単価区分 = "")
        {
            InitializeComponent();

            // ディスプレイ解像度に合うサイズに調整
            Util.UI.FormUtil.AdjustFormSize(this);

            // Only stores the arguments; the tree is filled and a node selected later, in the Load
            // handler.
            _type = type;
            _civilコード = civilコード;
            _施工区分 = 施工区分;
            _単価区分 = 単価区分;
        }

        // 再帰的に内容をデバッグウィンドウに出力する
        private void PrintAllNodeNames(TreeNodeCollection nodes)
        {
            // Visits each node before its children, depth first, logging each Name and Text.
            foreach (TreeNode node in nodes)
            {
                LogService.OutputDebugLog("Name:" + node.Name + " Text:" + node.Text);
                PrintAllNodeNames(node.Nodes);
            }
        }


        private void Form16単価の選択_Load(object sender, EventArgs e)
        {
            // 親フォームの真ん中で表示させる
            StartPosition = FormStartPosition.CenterParent;

            treeView1.Nodes.Clear();
            // GetNodes returns copies, so the cached node collections are never attached to this
            // dialog's tree.
            treeView1.Nodes.AddRange(GetNodes().ToArray());

            // 特定のノードにフォーカスする。
            if (!string.IsNullOrWhiteSpace(this._civilコード))
            {
                // とりあえず、該当するcivilコードがあるところまでスクロールして、施工区分と単価区分があれば、ノードを拡張しておく
                var vNodes = this.treeView1.Nodes.Find(this._civilコード, true).ToList();
                // Find searches Name keys through all levels; e.g. code C1, 施工区分 昼 and 単価区分 緊急
                // give the key C1_昼_緊急, while blank parts give C1__.
                var kNodes = this.treeView1.Nodes.Find(this._civilコード + "_" + this._施工区分 + "_" + this._単価区分, true).ToList();

                if (vNodes.Count >= 1)
                {
                    this.treeView1.SelectedNode = vNodes.First();
                }

                if (kNodes.Count >= 1)
                {
                    // Runs after the code-only match, so a full-key match wins over it.
                    this.treeView1.SelectedNode = kNodes.First();
                }

                // 施工区分と単価区分の抽出条件が未指定の場合には、
                // 優先順位をつけて表示ノードを調整する。
                if (string.IsNullOrEmpty(this._施工区分) && string.IsNullOrEmpty(this._単価区分))
                {
                    var nodes_昼_緊急 = this.treeView1.Nodes.Find(this._civilコード + "_" + "昼" + "_" + "緊急", true).ToList();
                    if (nodes_昼_緊急.Any())
                    {
                        this.treeView1.SelectedNode = nodes_昼_緊急.First();
                        return;
                    }

                    var nodes_夜_緊急 = this.treeView1.Nodes.Find(this._civilコード + "_" + "夜" + "_" + "緊急", true).ToList();
                    if (nodes_夜_緊急.Any())
                    {
                        this.treeView1.SelectedNode = nodes_夜_緊急.First();
                        return;
                    }

                    var nodes_昼_迅速 = this.treeView1.Nodes.Find(this._civilコード + "_" + "昼" + "_" + "迅速", true).ToList();
                    if (nodes_昼_迅速.Any())
                    {
                        this.treeView1.SelectedNode = nodes_昼_迅速.First();
                        return;
                    }

                    var nodes_夜_迅速 = this.treeView1.Nodes.Find(this._civilコード + "_" + "夜" + "_" + "迅速", true).ToList();
                    if (nodes_夜_迅速.Any())
                    {
                        this.treeView1.SelectedNode = nodes_夜_迅速.First();
                        return;
                    }
                    
                    var nodes_昼_本復旧 = this.treeView1.Nodes.Find(this._civilコード + "_" + "昼" + "_" + "本復旧", true).ToList();
                    if (nodes_昼_本復旧.Any())
                    {
                        this.treeView1.SelectedNode = nodes_昼_本復旧.First();
                        return;
                    }

                    var nodes_夜_本復旧 = this.treeView1.Nodes.Find(this._civilコード + "_" + "夜" + "_" + "本復旧", true).ToList();
                    if (nodes_夜_本復旧.Any())
                    {
                        this.treeView1.SelectedNode = nodes_夜_本復旧.First();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 表示ノードCollectionの取得
        /// </summary>
        /// <returns></returns>
        public List<TreeNode> GetNodes()
        {
            var value = new List<TreeNode>();

            // Any type other than ALL uses the materials-only nodes.
            if (_type.Equals(表示タイプ.ALL))
            {
                foreach (TreeNode node in CacheDataStore.単価AllNodes)
                {
                    // TreeNode.Clone copies the node with all its children.
                    value.Add((TreeNode)node.Clone());
                }
            }
            else
            {
                foreach (TreeNode node in CacheDataStore.材料単価Nodes)
                {
                    value.Add((TreeNode)node.Clone());
                }
            }

            return value;
        }

        /// <summary>
        /// 単価情報より、キーname作成
        /// </summary>
        /// <param name="civilコード"></param>
        /// <param name="施工タイプ"></param>
        /// <param name="単価区分"></param>
        /// <returns></returns>
        private string CreateKeyName(string civilコード, string 施工タイプ, string 単価区分)
        {
            // Joins with underscores in the same order as the keys searched in Load, e.g. C1, 夜
            // and 迅速 give C1_夜_迅速.
            return civilコード + "_" + 施工タイプ + "_" + 単価区分;
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 選択OK処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt選択OK_Click(object sender, EventArgs e)
        {
            // 子供がいるときはOKはむし
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Nodes.Count > 0)
                return;

            // Only a selected leaf gets here; a leaf without a Tag does nothing, and a leaf with a
            // Tag whose Name lacks CIVIL reaches the throw below.
            if (treeView1.SelectedNode.Tag != null)
            {
                if (treeView1.SelectedNode.Name.Contains("CIVIL"))
                {
                    var dto = new 単価選択DTO();

                    if (treeView1.SelectedNode.Name.Contains("_"))
                    {
                        // In a key Name, part 0 is the CIVIL code, part 1 the 施工区分 and part 2 the
                        // 単価区分 word.
                        string[] nodeKey = treeView1.SelectedNode.Name.Split('_');

                        // First throws InvalidOperationException if no cached price has that CIVIL
                        // code.
                        dto.単価edm = CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(nodeKey[0])).First();

                        // Shortens 緊急 to 緊 and 迅速 to 迅, and any other word, such as 本復旧, to 舗;
                        // e.g. C1_夜_迅速 gives 施工区分 夜 and 単価区分 迅.
                        var code = nodeKey[2] == "緊急" ? "緊" : nodeKey[2] == "迅速" ? "迅" : "舗";
                        dto.施工区分 = nodeKey[1];
                        dto.単価区分 = code;
                    }
                    else
                    {
                        // A bare code Name leaves 施工区分 and 単価区分 unset in the DTO.
                        dto.単価edm = CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(treeView1.SelectedNode.Name)).First();
                    }

                    _選択単価dto = dto;

                    if (_type.Equals(表示タイプ.材料のみ))
                    {
                        //材料情報だったら、数量入力を行う。
                        var frm = new Form22数量入力(_選択単価dto);
                        frm.ShowDialog();
                        // The DTO is replaced by the quantity dialog's result after that dialog
                        // closes.
                        _選択単価dto = frm.数量入力選択単価dto;
                    }

                    Close();
                    return;
                }
                // Reached only by a leaf that has a Tag but whose Name does not contain CIVIL.
                throw new Exception("単価の選択でエラーが発生しました。");
            }
        }
        
    }
}
