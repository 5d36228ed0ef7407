/*
 * Writes the final formulas of calculation placeholders into their cells before export. For every
 * sheet it walks each RowDataTree recursively and builds a cell-name dictionary from the tree's
 * rows. For each parent tree it also builds a merged dictionary of cell names from the ancestors.
 * Each stored formula is then rewritten by swapping cell names for cell references. The first
 * sheet or subtree that fails stops the walk and makes the result false, while a formula that
 * cannot be rewritten only leaves its cell unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDotNet
{
    public class PlaceholderCalcExport : PlaceholderExport
    {
        /// <summary>
        /// Both parsers are created once per exporter and reused for every formula.
        /// </summary>
        private DataNameCellParser DataNameCellParser { get; } = new DataNameCellParser();

        private DataNameCellParentParser DataNameCellParentParser { get; } = new DataNameCellParentParser();

        public PlaceholderCalcExport(Template template) : base(template)
        {
        }

        public override bool PreprocessExport(RowDataTreeList rowDataTreeList)
        {
            bool ret = rowDataTreeList != null;

            if (ret)
            {
                // A sheet whose tree is missing, or whose tree fails, ends the loop with false.
                foreach (string sheetName in rowDataTreeList.TreeList.Keys)
                {
                    if((ret = rowDataTreeList.GetRowDataTree(sheetName, out RowDataTree rowDataTree)))
                    {
                        ret = PreprocessExport(rowDataTree);
                    }

                    if (!ret)
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        public override bool PostprocessExport(RowDataTreeList rowDataTreeList)
        {
            // There is no work after export, so this always reports success.
            return true;
        }

        private bool PreprocessExport(RowDataTree rowDataTree)
        {
            bool ret = rowDataTree != null;

            if (ret)
            {
                // When this list is not available, the formulas at this level are skipped, but the
                // child trees below are still visited.
                if (rowDataTree.GetRowDataList(true, out RowDataList rowDataList))
                {
                    // 親子関係がある行のセル名辞書
                    rowDataList.GetCellNameDataDictionary(out CellNameDataDictionary childRowCellNameDataDictionary);

                    // RowDataTreeごとの親子行のセル名辞書
                    Dictionary<RowDataTree, CellNameParentDataDictionary> parentRowDataDict = new Dictionary<RowDataTree, CellNameParentDataDictionary>();

                    // PlaceholderCalcDataを保存する親子関係がある行を処理
                    foreach (RowData childRow in rowDataList.Where(r => r.PlaceholderDataList != null))
                    {
                        // PlaceholderCalcDataのリストを取得
                        if (childRow.PlaceholderDataList.GetList(typeof(PlaceholderCalcData), out PlaceholderDataList placeholderCalcDataList))
                        {
                            // PlaceholderCalcDataを保存する行のライン
                            RowDataTree parentRowDataTree = childRow.Parent;

                            // PlaceholderCalcDataを保存する行の親子行のセル名辞書
                            CellNameParentDataDictionary parentRowCellNameDataDictionary = null;

                            // Dictionaries are cached by the row's parent tree, so rows that share
                            // a parent build the ancestor dictionary once; a null result is cached
                            // as well.
                            if (parentRowDataTree != null)
                            {
                                if (parentRowDataDict.ContainsKey(parentRowDataTree))
                                {
                                    parentRowCellNameDataDictionary = parentRowDataDict[parentRowDataTree];
                                }
                                else
                                {
                                    // PlaceholderCalcDataを保存する行の親子行のセル名辞書を更新(親からaxsheetまでのROWもマージしていく)
                                    for (RowDataTree tmpRowDataTree=childRow.GrandParent; tmpRowDataTree!=null; tmpRowDataTree= tmpRowDataTree.Parent)
                                    {
                                        // Starts at the grandparent and climbs through each
                                        // ancestor, merging every available dictionary into the
                                        // first one found.
                                        if (tmpRowDataTree.GetRowDataList(false, out RowDataList parentRowDataList) && parentRowDataList.GetCellNameParentDataDictionary(out CellNameParentDataDictionary cellNameParentDataDictionary))
                                        {
                                            if (parentRowCellNameDataDictionary == null)
                                            {
                                                parentRowCellNameDataDictionary = cellNameParentDataDictionary;
                                            }
                                            else
                                            {
                                                parentRowCellNameDataDictionary.MergeDict(cellNameParentDataDictionary);
                                            }
                                        }
                                    }

                                    parentRowDataDict.Add(parentRowDataTree, parentRowCellNameDataDictionary);
                                }
                            }

                            foreach (PlaceholderCalcData calcData in placeholderCalcDataList)
                            {
                                // A formula that fails to rewrite, or whose target cell is not
                                // found, leaves the cell without a new formula and does not change
                                // ret.
                                if (ProcessFormula(calcData.Formula, childRowCellNameDataDictionary, parentRowCellNameDataDictionary, out string newFormula) && ExcelRow.GetCell(childRow.Row, calcData.CellReference, out DocumentFormat.OpenXml.Spreadsheet.Cell excelCell))
                                {
                                    ExcelCell.SetCellFormula(excelCell, newFormula);
                                }
                            }
                        }
                    }
                }

                // リストを取得
                if (rowDataTree.GetRowDataTreeList(true, out List<RowDataTree> childRowDataTreeList))
                {
                    // 【再帰処理】リストを処理
                    foreach (RowDataTree childRowDataTree in childRowDataTreeList)
                    {
                        // Children are visited depth first, and the first child that fails stops
                        // its siblings and passes false upward.
                        ret = PreprocessExport(childRowDataTree);

                        if (!ret)
                        {
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Rewrites in two passes over the same string: plain cell names first, then parent cell
        /// names, and the second pass parses the text the first pass already rewrote. Example: if a
        /// formula holds two cell names and the second is missing from the dictionary, rewriting
        /// stops at that name and returns false. A null dictionary, or a formula with no names,
        /// leaves the text unchanged and returns true. An empty formula returns false.
        /// </summary>
        private bool ProcessFormula(string oldFormula, CellNameDataDictionary cellNameDataDictionary, CellNameParentDataDictionary cellNameParentDataDictionary, out string newFormula)
        {
            bool ret = true;
            newFormula = null;

            if (!string.IsNullOrEmpty(oldFormula))
            {
                // 計算式をセットする
                newFormula = oldFormula;

                // 親子でない行のセル名一覧を取得
                if (cellNameDataDictionary != null && DataNameCellParser.GetDataNameList(newFormula, out DataNameList cellNameList))
                {
                    // 作成した計算式の文字列(newFormula)は、ここから変更する。
                    foreach (DataName dataName in cellNameList)
                    {
                        // 該当のセル名を取得
                        if (ret = cellNameDataDictionary.Get(dataName, out PlaceholderCellNameData cellNameData))
                        {
                            // DataName.Replace swaps every match of the name pattern, not only the
                            // first.
                            newFormula = cellNameData.DataName.Replace(newFormula, cellNameData.CellReference);
                        }

                        if (!ret)
                        {
                            break;
                        }
                    }
                }

                // 親一致行のセル名一覧を取得
                if (ret && cellNameParentDataDictionary != null && DataNameCellParentParser.GetDataNameList(newFormula, out DataNameList cellParentNameList))
                {
                    // 作成した計算式の文字列(newFormula)は、ここから変更する。
                    foreach (DataName dataName in cellParentNameList)
                    {
                        // 該当のセル名を取得
                        if (ret = cellNameParentDataDictionary.Get(dataName, out PlaceholderCellNameParentData cellNameParentData))
                        {
                            newFormula = cellNameParentData.DataName.Replace(newFormula, cellNameParentData.CellReference);
                        }

                        if (!ret)
                        {
                            break;
                        }
                    }
                }
            }

            return ret && newFormula != null;
        }
    }
}
