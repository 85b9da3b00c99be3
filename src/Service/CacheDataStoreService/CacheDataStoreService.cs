/*
 * Builds the data behind the unit-price selection screen. Two factories wrap a 単価区分EntityDataModel
 * list in a 単価の選択ViewModel: one keeps the list as given, the other keeps only rows whose 分類 is "2"
 * or "3". CreateTreeNodes then turns that list, in its given order, into WinForms TreeNodes. A row
 * with a non-empty 区分 opens a new top-level node, and each later row is hung under the most recent
 * one. A later row first gets a 名称 node, then, through the private overload, a 形状 単位 node with
 * leaves for its filled price columns. Leaf Names come from CreateKeyName, so the list order and
 * the 区分 rows alone decide the tree's shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Model.ViewModel.単価の選択.Tag;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.CacheDataStoreService
{
    public static class CacheDataStoreService
    {
        /// <summary>
        /// 単価の選択専用
        /// </summary>
        public static 単価の選択ViewModel CreateViewModel(List<単価区分EntityDataModel> dataList)
        {
            // Wraps the given list as is, with no filtering or copying, so later changes to
            // dataList show in vm.単価区分List.
            var vm = new 単価の選択ViewModel();

            vm.単価区分List = dataList;

            return vm ;
        }

        /// <summary>
        /// 機械撤去と処分運搬だけを包含するリスト
        /// リストには 分類２，３を転写する。
        /// </summary>
        public static 単価の選択ViewModel Create材料ViewModel(List<単価区分EntityDataModel> dataList)
        {
            var vm = new 単価の選択ViewModel();

            // Keeps only rows whose 分類 is exactly the string "2" or "3", in their original order,
            // in a new list. CreateTreeNodes later hangs "2" rows directly under the top node and
            // gives "3" rows a single leaf.
            vm.単価区分List = dataList.Where(a=>a.分類 == "2" || a.分類 == "3").ToList();

            return vm;
        }

        #region ツリー

        /// <summary>
        /// ツリー生成
        /// </summary>
        public static List<TreeNode> CreateTreeNodes(単価の選択ViewModel vm)
        {
            // ツリーノード生成
            var nodes = new List<TreeNode>();
            // Order matters: each row with an empty 区分 is attached under nodes[nodes.Count - 1],
            // the most recent 区分 row. The list must therefore open with a row whose 区分 is
            // non-empty, or that index is -1 and the call throws.
            foreach (var item in vm.単価区分List)
            {
                // A non-empty 区分 marks a top-level node; its Tag is a 単価選択Tag wrapping the row,
                // unlike lower nodes, whose Tag is the row itself.
                if(!string.IsNullOrEmpty(item.区分))
                {
                    // ２階層
                    var node = new TreeNode(item.名称)
                    {
                        Tag = new 単価選択Tag(item, "", "",99),
                        Name = item.名称,
                        Text = item.名称
                    };
                    // A later row whose 名称 is already a child of this node takes the next branch
                    // and only goes through the overload, so rows sharing a 名称 share one 名称 node.
                    nodes.Add(node);
                }
                // 名称既存
                else if (nodes[nodes.Count - 1].Nodes.ContainsKey(item.名称))
                {
                    // 3階層
                    CreateTreeNodes(item, nodes);
                }
                // 名称新規
                else
                {
                    // 形状なし
                    if (vm.単価区分List.Where(a => a.名称 == item.名称).Count() == 1)
                    {
                        // 名称のみ
                        if (string.IsNullOrEmpty(item.形状))
                        {
                            // Both branches below build the same node: Name and, through the
                            // constructor, Text are the 名称, and Tag is the row. A 名称 counted once
                            // across the whole list, not just this top node's rows, gets its own
                            // child here whatever its 分類.
                            var node = new TreeNode(item.名称)
                            {
                                Tag = item,
                                Name = item.名称
                            };

                            // The child must be added before the overload runs, because the
                            // overload looks it up by 名称 under the last top node.
                            nodes[nodes.Count - 1].Nodes.Add(node);
                            CreateTreeNodes(item, nodes);
                        }
                        else
                        {
                            // 形状 単位
                            var node = new TreeNode(item.名称)
                            {
                                Tag = item,
                                Name = item.名称
                            };
                            nodes[nodes.Count - 1].Nodes.Add(node);

                            CreateTreeNodes(item, nodes);
                        }
                    }
                    // 名称複数
                    else
                    {
                        // For a 名称 shared by several rows, "2" rows get no 名称 node because the
                        // overload hangs them on the top node itself. Other 分類 values add one
                        // here, and later rows with the same 名称 under this top node then take the
                        // existing-name branch.
                        if (item.分類 != "2")
                        {
                            var node = new TreeNode(item.名称)
                            {
                                Tag = item,
                                Name = item.名称,
                                Text = item.名称
                            };
                            nodes[nodes.Count - 1].Nodes.Add(node);
                        }

                        CreateTreeNodes(item, nodes);
                    }
                }
            }

            // Returns only the top-level nodes; an empty 単価区分List gives an empty list.
            return nodes;
        }

        /// <summary>
        /// ３階層ツリー生成
        /// </summary>
        private static void CreateTreeNodes(単価区分EntityDataModel item, List<TreeNode> nodes)
        {
            // ３階層目作成用
            var node = nodes[nodes.Count - 1].Nodes[item.名称];
            // node is the row's 名称 child, found by Name; the string indexer returns the first
            // match, or null if there is none. 分類 "2" rows replace it with the top node, so their
            // 形状 単位 nodes sit one level higher.
            if (item.分類 == "2")
                node = nodes[nodes.Count - 1];


            // 保安施設
            if (item.分類 == "3")
            {
                // 分類 "3" rows get one leaf whose Text is 形状 単位 and whose Name carries the 緊急昼
                // value. They get no per-区分 children, and the other price columns are not read.
                var t = new TreeNode(Create形状単位Key(item))
                {
                    Tag = item,
                    Name = item.緊急昼　// 面倒なので、ここに緊急昼を詰めておく
                };
                node.Nodes.Add(t);

                return;  // 下位層の処理はしない
            }

            // Every branch below keys on which of the six price columns (緊急, 迅速, 本復旧, each 昼 and
            // 深夜間) are non-blank. A combination matched by none of them, such as 緊急昼 alone, adds
            // nothing for this row.
            if (!string.IsNullOrWhiteSpace(item.緊急昼) &&
                !string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                !string.IsNullOrWhiteSpace(item.迅速昼) &&
                !string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                !string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                !string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
            {
            // ４パターン
            // 共通パターン
            if (item.緊急昼 == item.緊急深夜間 &&
                item.緊急昼 == item.迅速昼 &&
                item.緊急昼 == item.迅速深夜間 &&
                item.緊急昼 == item.本復旧単独昼 &&
                item.緊急昼 == item.本復旧単独深夜間)
            {
                // 形状 単位 / CIVIL
                var t = new TreeNode(Create形状単位Key(item))
                {
                    Tag = item,
                    Name = item.緊急昼　// 面倒なので、ここに緊急昼を詰めておく
                };
                // When all six columns hold the same value, one leaf stands for all of them: Text
                // is 形状 単位 and Name is that shared value.
                node.Nodes.Add(t);
            }
            else
            {
                // 形状 単位
                var t = new TreeNode(Create形状単位Key(item))
                {
                    Tag = item,
                    Name = Create形状単位Key(item)
                };
                // Otherwise the 形状 単位 node gets up to six children, one per column not containing
                // "再検索". They are reached through node.Nodes[key], which returns the first child
                // with that Name, so 形状 単位 must be unique under node for them to land under t.
                node.Nodes.Add(t);

                // ４区分ツリー再検索以外で設定
                // 緊急--
                if (!item.緊急昼.Contains("再検索"))
                {
                    // Leaf Text is the 区分, then 昼 or 夜, then what 単価Util.単価コードの取得 returns for the
                    // column; the initializer's Text replaces the constructor text. Name comes
                    // from CreateKeyName, so a code X1 gives X1_昼_緊急.
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode("緊急 昼 " + 単価Util.単価コードの取得(item.緊急昼))
                        {
                            Tag = item,
                            Name = CreateKeyName(item.緊急昼, "昼", "緊急"),
                            Text = ("緊急 昼 " + 単価Util.単価コードの取得(item.緊急昼))
                        });
                }                
                if (!item.緊急深夜間.Contains("再検索"))
                {
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode("緊急 夜 " + 単価Util.単価コードの取得(item.緊急深夜間))
                        {
                            Tag = item,
                            Name = CreateKeyName(item.緊急深夜間, "夜", "緊急"),
                            Text = ("緊急 夜 " + 単価Util.単価コードの取得(item.緊急深夜間))
                        });
                }
                // 迅速--
                if (!item.迅速昼.Contains("再検索"))
                {
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode("迅速 昼 " + 単価Util.単価コードの取得(item.迅速昼))
                        {
                            Tag = item,
                            Name = CreateKeyName(item.迅速昼, "昼", "迅速"),
                            Text = ("迅速 昼 " + 単価Util.単価コードの取得(item.迅速昼))
                        });
                }
                if (!item.迅速深夜間.Contains("再検索"))
                {
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode("迅速 夜 " + 単価Util.単価コードの取得(item.迅速深夜間))
                        {
                            Tag = item,
                            Name = CreateKeyName(item.迅速深夜間, "夜", "迅速"),
                            Text = ("迅速 夜 " + 単価Util.単価コードの取得(item.迅速深夜間))
                        });
                }
                // 本復旧--
                if (!item.本復旧単独昼.Contains("再検索"))
                {
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode("本復旧 昼 " + 単価Util.単価コードの取得(item.本復旧単独昼))
                        {
                            Tag = item,
                            Name = CreateKeyName(item.本復旧単独昼, "昼", "本復旧"),
                            Text = ("本復旧 昼 " + 単価Util.単価コードの取得(item.本復旧単独昼))
                        });
                }
                // Here the constructor gets the raw column value, but the initializer's Text still
                // overrides it, so this label has the same form as the other five leaves.
                if (!item.本復旧単独深夜間.Contains("再検索"))
                {
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode(item.本復旧単独深夜間)
                        {
                            Tag = item,
                            Name = CreateKeyName(item.本復旧単独深夜間, "夜", "本復旧"),
                            Text = ( "本復旧 夜 " + 単価Util.単価コードの取得(item.本復旧単独深夜間))
                        });
                }
                
            }
            }
            else
            {
                // ２パターン共通
                if (!string.IsNullOrWhiteSpace(item.緊急昼) &&
                    !string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                    string.IsNullOrWhiteSpace(item.迅速昼) &&
                    string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                    string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                    string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
                {
                    // 形状 単位
                    var t = new TreeNode(Create形状単位Key(item))
                    {
                        Tag = item,
                        Name = Create形状単位Key(item),
                        Text = Create形状単位Key(item)
                    };
                    // Only the 緊急 pair is filled: the shape node plus 緊急 昼 and 夜 leaves, added
                    // without the 再検索 check. A 再検索 value still gets a unique GUID-based Name from
                    // CreateKeyName.
                    node.Nodes.Add(t);
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                      new TreeNode(item.緊急昼)
                      {
                          Tag = item,　// 単価
                          Name = CreateKeyName(item.緊急昼, "昼", "緊急"),
                          Text = ("緊急 昼 " + 単価Util.単価コードの取得(item.緊急昼))
                      });
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode(item.緊急深夜間)
                        {
                            Tag = item,　// 単価
                            Name = CreateKeyName(item.緊急深夜間, "夜", "緊急"),
                            Text = ("緊急 夜 " + 単価Util.単価コードの取得(item.緊急深夜間))
                        });
                }
                else if (string.IsNullOrWhiteSpace(item.緊急昼) &&
                    string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                    !string.IsNullOrWhiteSpace(item.迅速昼) &&
                    !string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                    string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                    string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
                {
                    // 形状 単位
                    var t = new TreeNode(Create形状単位Key(item))
                    {
                        Tag = item,
                        Name = Create形状単位Key(item),
                        Text = Create形状単位Key(item)
                    };
                    // Only the 迅速 pair is filled: same layout, with 迅速 昼 and 夜 leaves.
                    node.Nodes.Add(t);
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode(item.迅速昼)
                        {
                            Tag = item,　// 単価
                            Name = CreateKeyName(item.迅速昼, "昼", "迅速"),
                            Text = ("迅速 昼 " + 単価Util.単価コードの取得(item.迅速昼))
                        });
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode(item.迅速深夜間)
                        {
                            Tag = item,　// 単価
                            Name = CreateKeyName(item.迅速深夜間, "夜", "迅速"),
                            Text = ("迅速 夜 " + 単価Util.単価コードの取得(item.迅速深夜間))
                        });
                }
                else if (!string.IsNullOrWhiteSpace(item.緊急昼) &&
                    !string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                    !string.IsNullOrWhiteSpace(item.迅速昼) &&
                    !string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                    string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                    string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
                {
                    // 形状 単位
                    var t = new TreeNode(Create形状単位Key(item))
                    {
                        Tag = item,
                        Name = Create形状単位Key(item),
                        Text = Create形状単位Key(item)
                    };
                    // 緊急 and 迅速 pairs filled, 本復旧 blank: up to four leaves, each skipped when its
                    // value contains "再検索".
                    node.Nodes.Add(t);
                    if (!item.緊急昼.Contains("再検索")) 
                    {
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.緊急昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.緊急昼, "昼", "緊急"),
                                Text = ("緊急 昼 " + 単価Util.単価コードの取得(item.緊急昼))
                            });
                    }
                    if (!item.緊急深夜間.Contains("再検索")) 
                    {
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.緊急深夜間)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.緊急深夜間, "夜", "緊急"),
                                Text = ("緊急 夜 " + 単価Util.単価コードの取得(item.緊急深夜間))
                            });                    
                    }
                    if (!item.迅速昼.Contains("再検索")) 
                    {                    
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.迅速昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.迅速昼, "昼", "迅速"),
                                Text = ("迅速 昼 " + 単価Util.単価コードの取得(item.迅速昼))
                            });                    
                    }
                if (!item.迅速深夜間.Contains("再検索")) 
                {
                    node.Nodes[Create形状単位Key(item)].Nodes.Add(
                        new TreeNode(item.迅速深夜間)
                        {
                            Tag = item,　// 単価
                            Name = CreateKeyName(item.迅速深夜間, "夜", "迅速"),
                            Text = ("迅速 夜 " + 単価Util.単価コードの取得(item.迅速深夜間))
                        });                
                }
            }
                else
                {
                    // Remaining shapes handled: only the 本復旧 pair; the 迅速 and 本復旧 pairs with 緊急
                    // blank; or the three 昼 columns alone with every 深夜間 blank.
                    if (string.IsNullOrWhiteSpace(item.緊急昼) &&
                    string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                    string.IsNullOrWhiteSpace(item.迅速昼) &&
                    string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                    !string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                    !string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
                    {
                        // 形状 単位
                        var t = new TreeNode(Create形状単位Key(item))
                        {
                            Tag = item,
                            Name = Create形状単位Key(item),
                            Text = Create形状単位Key(item)
                        };
                        // 本復旧 pair only: the shape node plus 本復旧 昼 and 夜 leaves.
                        node.Nodes.Add(t);
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.本復旧単独昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.本復旧単独昼, "昼", "本復旧"),
                                Text = ("本復旧 昼 " + 単価Util.単価コードの取得(item.本復旧単独昼))
                            });
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.本復旧単独深夜間)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.本復旧単独深夜間, "夜", "本復旧"),
                                Text = ("本復旧 夜 " + 単価Util.単価コードの取得(item.本復旧単独深夜間))
                            });
                    }
                    else if (string.IsNullOrWhiteSpace(item.緊急昼) &&
                    string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                    !string.IsNullOrWhiteSpace(item.迅速昼) &&
                    !string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                    !string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                    !string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
                    {
                        // 形状 単位
                        var t = new TreeNode(Create形状単位Key(item))
                        {
                            Tag = item,
                            Name = Create形状単位Key(item),
                            Text = Create形状単位Key(item)
                        };
                        // 緊急 blank, 迅速 and 本復旧 pairs filled: four leaves, none filtered for 再検索.
                        node.Nodes.Add(t);
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.迅速昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.迅速昼, "昼", "迅速"),
                                Text = ("迅速 昼 " + 単価Util.単価コードの取得(item.迅速昼))
                            });
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.迅速深夜間)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.迅速深夜間, "夜", "迅速"),
                                Text = ("迅速 夜 " + 単価Util.単価コードの取得(item.迅速深夜間))
                            });
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.本復旧単独昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.本復旧単独昼, "昼", "本復旧"),
                                Text = ("本復旧 昼 " + 単価Util.単価コードの取得(item.本復旧単独昼))
                            });
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.本復旧単独深夜間)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.本復旧単独深夜間, "夜", "本復旧"),
                                Text = ("本復旧 夜 " + 単価Util.単価コードの取得(item.本復旧単独深夜間))
                            });
                    }
                    else if (!string.IsNullOrWhiteSpace(item.緊急昼) &&
                        string.IsNullOrWhiteSpace(item.緊急深夜間) &&
                        !string.IsNullOrWhiteSpace(item.迅速昼) &&
                        string.IsNullOrWhiteSpace(item.迅速深夜間) &&
                        !string.IsNullOrWhiteSpace(item.本復旧単独昼) &&
                        string.IsNullOrWhiteSpace(item.本復旧単独深夜間))
                    {
                        // 形状 単位
                        var t = new TreeNode(Create形状単位Key(item))
                        {
                            Tag = item,
                            Name = Create形状単位Key(item),
                            Text = Create形状単位Key(item)
                        };
                        // Day-only rows: three 昼 leaves, one per 区分, and no 夜 leaf.
                        node.Nodes.Add(t);
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.緊急昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.緊急昼, "昼", "緊急"),
                                Text = ("緊急 昼 " + 単価Util.単価コードの取得(item.緊急昼))
                            });
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.迅速昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.迅速昼, "昼", "迅速"),
                                Text = ("迅速 昼 " + 単価Util.単価コードの取得(item.迅速昼))
                            });
                        node.Nodes[Create形状単位Key(item)].Nodes.Add(
                            new TreeNode(item.本復旧単独昼)
                            {
                                Tag = item,　// 単価
                                Name = CreateKeyName(item.本復旧単独昼, "昼", "本復旧"),
                                Text = ("本復旧 昼 " + 単価Util.単価コードの取得(item.本復旧単独昼))
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Builds the 形状 単位 text used both as Text and as lookup Name. 形状 "A" and 単位 "m" give "A
        /// m"; a null part concatenates as empty, so a null 形状 gives " m".
        /// </summary>
        private static string Create形状単位Key(単価区分EntityDataModel item)
        {
            return item.形状 + " " + item.単位;
        }

        /// <summary>
        /// Builds a leaf Name as code_施工タイプ_単価区分, so X1, 夜 and 迅速 give X1_夜_迅速. A code containing
        /// "再検索" is replaced by a new GUID, so each such leaf gets a distinct Name that carries no
        /// code.
        /// </summary>
        private static string CreateKeyName(string civilコード,string 施工タイプ , string 単価区分)
        {
            if(civilコード.Contains("再検索"))
            {
                return Guid.NewGuid().ToString() + "_" + 施工タイプ + "_" + 単価区分;
            }
            else
            {
                return civilコード + "_" + 施工タイプ + "_" + 単価区分;
            }
        }

        #endregion

    }
}
