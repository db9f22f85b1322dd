/*
 * Builds search conditions and manages the result grid for the slip search form. CreateCommand
 * maps a numeric search item to one WHERE condition on a shared SqlSelectCommandBuilder. The
 * condition is joined with AND or OR according to the search method, and the caller passes the
 * builder by ref across repeated calls. SetGridCulumnProperty saves the grid layout of the
 * previous display pattern, loads the layout of the current one, and then hides columns that the
 * company configuration turns off. The quick-search combo list is written to and read from a
 * per-user text file. ShowSlipViewer opens a sales or buy slip dialog for a single selected row.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Common;
using PelreLio.Motocho.Win.App.SlipViewer;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : NorlanexBaseForm
    {
        /// <summary>
        /// SQLコマンドビルダーを作成します。
        /// </summary>
        /// <param name="TargetItem">対象項目</param>
        /// <param name="codeStart">開始コード</param>
        /// <param name="codeEnd">終了コード</param>
        /// <param name="strVal">文字列</param>
        /// <param name="sqlCmdBuilder">検索SQL</param>
        /// <param name="searchMethod">検索方式</param>
        private void CreateCommand(int TargetItem, string codeStart, string codeEnd, string strVal, ref SqlSelectCommandBuilder sqlCmdBuilder, SearchMethod searchMethod)
        {
            // A negative TargetItem adds nothing to the builder. Any value that no branch below
            // matches also falls through the else-if chain without adding a condition.
            if (TargetItem > -1)
            {

                // 伝票番号
                if (TargetItem == 1)
                {
                    // Every branch repeats this choice. SearchMethod.AND goes to AddWhereAnd, and
                    // any other SearchMethod value goes to AddWhereOr. That means one condition is
                    // added per call, joined to whatever the builder already holds.
                    if (searchMethod == SearchMethod.AND)
                    {
                        // Slip numbers use a Range on the header between codeStart and codeEnd.
                        // Unlike the name items, this branch passes both bounds on without
                        // checking here whether they are empty.
                        sqlCmdBuilder.AddWhereAnd.Range("[SlipHeader].[SlipNo]", codeStart, codeEnd);
                    }
                    else
                    {
                        sqlCmdBuilder.AddWhereOr.Range("[SlipHeader].[SlipNo]", codeStart, codeEnd);
                    }
                }
                else if (TargetItem == 2)//伝票日付
                {
                }
                // 消費月
                else if (TargetItem == 3)
                {
                }
                // 締切日
                else if (TargetItem == 4)
                {
                }
                // 支払期日
                else if (TargetItem == 5)
                {
                }
                // 得意先コード
                else if (TargetItem == 11)
                {
                    // Code-range items delegate to the six-argument CreateWhereCommand with a
                    // table alias and column name. The helper receives searchMethod, so the AND/OR
                    // choice is made there rather than in this method.
                    CreateWhereCommand("[Customer]", "[CustomerCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 得意先名
                else if (TargetItem == 12)
                {
                    // Name-style items read only strVal and ignore codeStart and codeEnd. A null
                    // or empty strVal adds no condition, so a blank text field leaves the search
                    // unfiltered on this item.
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // The customer name is matched with Like on BusinessConnectionName1
                            // under the bcCustomer alias. The builder's Like decides how strVal
                            // becomes a pattern.
                            sqlCmdBuilder.AddWhereAnd.Like("[bcCustomer].[BusinessConnectionName1]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[bcCustomer].[BusinessConnectionName1]", strVal);
                        }
                    }
                }
                // 請求先コード
                else if (TargetItem == 13)
                {
                    // Uses the same CustomerCode column as item 11, but under the [Demand] alias.
                    // The range therefore applies to the billing-to row instead of the [Customer]
                    // row.
                    CreateWhereCommand("[Demand]", "[CustomerCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 請求先名
                else if (TargetItem == 14)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Same as item 12, but the name column is read through the bcDemand
                            // alias, so it matches the billing-to name.
                            sqlCmdBuilder.AddWhereAnd.Like("[bcDemand].[BusinessConnectionName1]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[bcDemand].[BusinessConnectionName1]", strVal);
                        }
                    }
                }
                // 得意先担当者名
                else if (TargetItem == 15)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // The customer-side person name is matched on the slip's own
                            // [SlipCustomerPerson] row, not on a master table alias.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipCustomerPerson].[CustomerChargePersonName]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipCustomerPerson].[CustomerChargePersonName]", strVal);
                        }
                    }
                }
                // 仕入先コード
                else if (TargetItem == 21)
                {
                    // Supplier code range; the column is SupplierCode under the [Supplier] alias.
                    CreateWhereCommand("[Supplier]", "[SupplierCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 仕入先名
                else if (TargetItem == 22)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            sqlCmdBuilder.AddWhereAnd.Like("[bcSupplier].[BusinessConnectionName1]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[bcSupplier].[BusinessConnectionName1]", strVal);
                        }
                    }
                }
                // 支払先コード
                else if (TargetItem == 23)
                {
                    // Same SupplierCode column as item 21, but under the [Payee] alias, so the
                    // range targets the payee row.
                    CreateWhereCommand("[Payee]", "[SupplierCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 支払先名
                else if (TargetItem == 24)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Payee name Like match on BusinessConnectionName1 through the bcPayee
                            // alias.
                            sqlCmdBuilder.AddWhereAnd.Like("[bcPayee].[BusinessConnectionName1]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[bcPayee].[BusinessConnectionName1]", strVal);
                        }
                    }
                }
                // 仕入先担当者名
                else if (TargetItem == 25)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Supplier-side person name, matched on the slip's
                            // [SlipSupplierPerson] row.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipSupplierPerson].[SupplierChargePersonName]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipSupplierPerson].[SupplierChargePersonName]", strVal);
                        }
                    }
                }
                // 部門コード
                else if (TargetItem == 31)
                {
                    // Department code range on DepartmentCode under the [Department] alias.
                    CreateWhereCommand("[Department]", "[DepartmentCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 部門名
                else if (TargetItem == 32)
                {

                }
                // 担当者コード
                else if (TargetItem == 33)
                {
                    // The range is applied to ChargePersonCode under the [Person] alias.
                    CreateWhereCommand("[Person]", "[ChargePersonCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // プロジェクトコード
                else if (TargetItem == 34)
                {
                    // Project code range on ProjectCode under the [Project] alias.
                    CreateWhereCommand("[Project]", "[ProjectCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 摘要コード
                else if (TargetItem == 41)
                {
                }
                // 摘要名
                else if (TargetItem == 42)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Item 42 matches DestinationName1 under the [Destination] alias.
                            sqlCmdBuilder.AddWhereAnd.Like("[Destination].[DestinationName1]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[Destination].[DestinationName1]", strVal);
                        }
                    }
                }
                // カードコード
                else if (TargetItem == 43)
                {
                    // Item 43 applies a code range to CreditCompanyCode under the [Credit] alias.
                    CreateWhereCommand("[Credit]", "[CreditCompanyCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 備考
                else if (TargetItem == 51)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Items 51, 52 and 53 share the same label but map to Summary,
                            // Summary2 and Summary3 in that order. For example, 52 searches only
                            // Summary2.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipHeader].[Summary]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipHeader].[Summary]", strVal);
                        }
                    }
                }
                // 備考
                else if (TargetItem == 52)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Second header summary column, reached only with TargetItem 52.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipHeader].[Summary2]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipHeader].[Summary2]", strVal);
                        }
                    }

                }
                // 備考
                else if (TargetItem == 53)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Third header summary column, reached only with TargetItem 53.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipHeader].[Summary3]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipHeader].[Summary3]", strVal);
                        }
                    }
                }
                // 商品コード
                else if (TargetItem == 61)
                {
                    // Items 61 to 66 all filter the [Goods] alias, each on a different code
                    // column. 61 uses GoodsCode, 62 to 65 use GoodsSubCode1 to GoodsSubCode4, and
                    // 66 uses PrintingCode.
                    CreateWhereCommand("[Goods]", "[GoodsCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 商品コード（副コード１）
                else if (TargetItem == 62)
                {
                    // Sub code 1 range; same helper and alias as item 61, different column.
                    CreateWhereCommand("[Goods]", "[GoodsSubCode1]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 商品コード（副コード２）
                else if (TargetItem == 63)
                {
                    CreateWhereCommand("[Goods]", "[GoodsSubCode2]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 商品コード（副コード３）
                else if (TargetItem == 64)
                {
                    CreateWhereCommand("[Goods]", "[GoodsSubCode3]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 商品コード（副コード４）
                else if (TargetItem == 65)
                {
                    CreateWhereCommand("[Goods]", "[GoodsSubCode4]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 商品コード（印刷コード）
                else if (TargetItem == 66)
                {
                    // Item 66 ranges over PrintingCode rather than one of the sub codes.
                    CreateWhereCommand("[Goods]", "[PrintingCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 商品名
                else if (TargetItem == 67)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Items 67 to 72 match the name columns on the slip detail row, one
                            // column per item. 67 maps to GoodsName1, and each later number shifts
                            // by one, so 69 maps to GoodsName3 and 72 to GoodsName6.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[GoodsName1]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[GoodsName1]", strVal);
                        }
                    }
                }
                // 商品副名称１
                else if (TargetItem == 68)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Item 68 searches GoodsName2 on the detail row.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[GoodsName2]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[GoodsName2]", strVal);
                        }
                    }
                }
                // 商品副名称２
                else if (TargetItem == 69)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Item 69 searches GoodsName3.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[GoodsName3]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[GoodsName3]", strVal);
                        }
                    }
                }
                // 商品副名称３
                else if (TargetItem == 70)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Item 70 searches GoodsName4.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[GoodsName4]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[GoodsName4]", strVal);
                        }
                    }
                }
                // 商品副名称４
                else if (TargetItem == 71)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Item 71 searches GoodsName5.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[GoodsName5]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[GoodsName5]", strVal);
                        }
                    }
                }
                // 商品副名称５
                else if (TargetItem == 72)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Item 72 searches GoodsName6.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[GoodsName6]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[GoodsName6]", strVal);
                        }
                    }
                }
                // 注文番号
                else if (TargetItem == 81)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // The order number is matched with Like on the detail row using
                            // strVal, not as a codeStart/codeEnd range.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[OrderNo]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[OrderNo]", strVal);
                        }
                    }
                }
                // 倉庫コード
                else if (TargetItem == 82)
                {
                    // Warehouse code range on WarehouseCode under the [Warehouse] alias.
                    CreateWhereCommand("[Warehouse]", "[WarehouseCode]", codeStart, codeEnd, ref sqlCmdBuilder, searchMethod);
                }
                // 明細備考
                else if (TargetItem == 91)
                {
                    if (!string.IsNullOrEmpty(strVal))
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            // Detail remark text, matched with Like on the SlipDetail row.
                            sqlCmdBuilder.AddWhereAnd.Like("[SlipDetail].[Remark]", strVal);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Like("[SlipDetail].[Remark]", strVal);
                        }
                    }
                }
                // テーブルの「分類の範囲指定」に対応する枝番
                else if (TargetItem >= 1000 && TargetItem <= 1004)
                {
                    // A condition is added when at least one bound is given. With codeStart "100"
                    // and codeEnd "", the subquery is still built, and CreateWhereCommand decides
                    // how the open end is handled. When both bounds are empty, nothing is added.
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        // A separate builder keeps the category range inside the subquery. The
                        // range then selects IDs for the IN clause instead of being added to the
                        // outer WHERE.
                        SqlSelectCommandBuilder innerSqlCmdBuilder = new SqlSelectCommandBuilder();

                        // The subquery returns customer IDs that belong to a category of this
                        // division.
                        innerSqlCmdBuilder.Select = "CustomerID";
                        // TargetItem itself is written into the join as the DivisionID. For
                        // example, 1002 yields DivisionID=1002, so each of the five values 1000 to
                        // 1004 selects its own division. The embedded line break and tabs only lay
                        // out the SQL text.
                        innerSqlCmdBuilder.From = "FROM tbDivisionCustomerRelation\r\n\t\t\t\t\t\t\t\t\t\t\t\tINNER JOIN tbSA_DivisionCategory ON ( tbDivisionCustomerRelation.CategoryID = tbSA_DivisionCategory.CategoryID AND tbSA_DivisionCategory.DivisionID=" + TargetItem.ToString() + ")";

                        // The five-argument overload takes no searchMethod. The range is applied
                        // to CategoryCode inside the subquery without an AND/OR choice from this
                        // method.
                        this.CreateWhereCommand("[tbSA_DivisionCategory]", "[CategoryCode]", codeStart, codeEnd, ref innerSqlCmdBuilder);

                        if (searchMethod == SearchMethod.AND)
                        {
                            // The subquery's SQL text becomes an IN list on the header's
                            // CustomerID. A slip matches when its customer is related to any
                            // category in the code range.
                            sqlCmdBuilder.AddWhereAnd.In("[SlipHeader].[CustomerID]", innerSqlCmdBuilder.ToSQL());
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.In("[SlipHeader].[CustomerID]", innerSqlCmdBuilder.ToSQL());
                        }
                    }
                }
                // テーブルの「分類の範囲指定」に対応する枝番
                else if (TargetItem >= 2000 && TargetItem <= 2004)
                {
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        // Same construction as the customer block, but for supplier categories
                        // with division values 2000 to 2004.
                        SqlSelectCommandBuilder innerSqlCmdBuilder = new SqlSelectCommandBuilder();

                        innerSqlCmdBuilder.Select = "SupplierID";
                        // The supplier relation table is joined to the categories of division
                        // TargetItem; for example, 2003 gives DivisionID=2003.
                        innerSqlCmdBuilder.From = "FROM tbDivisionSupplierRelation\r\n\t\t\t\t\t\t\t\t\t\t\t\tINNER JOIN tbSA_DivisionCategory ON ( tbDivisionSupplierRelation.CategoryID = tbSA_DivisionCategory.CategoryID AND tbSA_DivisionCategory.DivisionID=" + TargetItem.ToString() + ")";

                        this.CreateWhereCommand("[tbSA_DivisionCategory]", "[CategoryCode]", codeStart, codeEnd, ref innerSqlCmdBuilder);

                        if (searchMethod == SearchMethod.AND)
                        {
                            // The supplier subquery filters the slip header's SupplierID.
                            sqlCmdBuilder.AddWhereAnd.In("[SlipHeader].[SupplierID]", innerSqlCmdBuilder.ToSQL());
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.In("[SlipHeader].[SupplierID]", innerSqlCmdBuilder.ToSQL());
                        }
                    }
                }
                // テーブルの「分類の範囲指定」に対応する枝番
                else if (TargetItem >= 3000 && TargetItem <= 3004)
                {
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        // Goods categories use division values 3000 to 3004 and the goods relation
                        // table.
                        SqlSelectCommandBuilder innerSqlCmdBuilder = new SqlSelectCommandBuilder();

                        innerSqlCmdBuilder.Select = "GoodsID";
                        innerSqlCmdBuilder.From = "FROM tbDivisionGoodsRelation\r\n\t\t\t\t\t\t\t\t\t\t\t\tINNER JOIN tbSA_DivisionCategory ON ( tbDivisionGoodsRelation.CategoryID = tbSA_DivisionCategory.CategoryID AND tbSA_DivisionCategory.DivisionID=" + TargetItem.ToString() + ")";

                        this.CreateWhereCommand("[tbSA_DivisionCategory]", "[CategoryCode]", codeStart, codeEnd, ref innerSqlCmdBuilder);

                        if (searchMethod == SearchMethod.AND)
                        {
                            // Unlike the customer and supplier blocks, this IN condition applies
                            // to GoodsID on the SlipDetail row, so it tests the goods of detail
                            // lines, not a header column.
                            sqlCmdBuilder.AddWhereAnd.In("[SlipDetail].[GoodsID]", innerSqlCmdBuilder.ToSQL());
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.In("[SlipDetail].[GoodsID]", innerSqlCmdBuilder.ToSQL());
                        }
                    }
                }
                // テーブルの「分類の範囲指定」に対応する枝番 - 倉庫
                else if (TargetItem == 4000)
                {
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        // Warehouse categories accept only the single value 4000, which is also
                        // the DivisionID written into the join.
                        SqlSelectCommandBuilder innerSqlCmdBuilder = new SqlSelectCommandBuilder();

                        innerSqlCmdBuilder.Select = "WarehouseID";
                        innerSqlCmdBuilder.From = "FROM tbDivisionWarehouseRelation\r\n\t\t\t\t\t\t\t\t\t\t\t\tINNER JOIN tbSA_DivisionCategory ON ( tbDivisionWarehouseRelation.CategoryID = tbSA_DivisionCategory.CategoryID AND tbSA_DivisionCategory.DivisionID=" + TargetItem.ToString() + ")";

                        this.CreateWhereCommand("[tbSA_DivisionCategory]", "[CategoryCode]", codeStart, codeEnd, ref innerSqlCmdBuilder);

                        if (searchMethod == SearchMethod.AND)
                        {
                            // The warehouse subquery filters WarehouseID on the detail row.
                            sqlCmdBuilder.AddWhereAnd.In("[SlipDetail].[WarehouseID]", innerSqlCmdBuilder.ToSQL());
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.In("[SlipDetail].[WarehouseID]", innerSqlCmdBuilder.ToSQL());
                        }
                    }
                }
                // テーブルの「分類の範囲指定」に対応する枝番 - 担当者
                else if (TargetItem == 5000)
                {
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        // Charge-person categories accept only 5000, which becomes DivisionID=5000
                        // in the join.
                        SqlSelectCommandBuilder innerSqlCmdBuilder = new SqlSelectCommandBuilder();

                        innerSqlCmdBuilder.Select = "ChargePersonID";
                        innerSqlCmdBuilder.From = "FROM tbDivisionChargePersonRelation\r\n\t\t\t\t\t\t\t\t\t\t\t\tINNER JOIN tbSA_DivisionCategory ON ( tbDivisionChargePersonRelation.CategoryID = tbSA_DivisionCategory.CategoryID AND tbSA_DivisionCategory.DivisionID=" + TargetItem.ToString() + ")";

                        this.CreateWhereCommand("[tbSA_DivisionCategory]", "[CategoryCode]", codeStart, codeEnd, ref innerSqlCmdBuilder);

                        if (searchMethod == SearchMethod.AND)
                        {
                            // The person subquery filters the header's ChargePersonID.
                            sqlCmdBuilder.AddWhereAnd.In("[SlipHeader].[ChargePersonID]", innerSqlCmdBuilder.ToSQL());
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.In("[SlipHeader].[ChargePersonID]", innerSqlCmdBuilder.ToSQL());
                        }
                    }
                }
                // テーブルの「グループの範囲指定」に対応する枝番 - 得意先
                else if (TargetItem == 400)
                {
                    // Group ranges for customers are resolved before the SQL is built.
                    // GroupMasters turns the group code range, together with the configured
                    // customer code digit count, into a list of customer codes.
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        string[] innerCodes = MotochoWinApp.GroupMasters.GetCustomerCodeListByGroupCodeRange(codeStart, codeEnd,
                        MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure);
                        // When the group range yields no customer codes, no condition is added, so
                        // the search is not narrowed by this item.
                        if (innerCodes.Length > 0)
                        {
                            if (searchMethod == SearchMethod.AND)
                            {
                                // The codes are passed as a string array, so the IN list holds
                                // literal customer codes on [Customer].[CustomerCode] rather than
                                // a subquery.
                                sqlCmdBuilder.AddWhereAnd.In("[Customer].[CustomerCode]",
                                    innerCodes);
                            }
                            else
                            {
                                sqlCmdBuilder.AddWhereOr.In("[Customer].[CustomerCode]",
                                    innerCodes);
                            }
                        }
                    }
                }
                // テーブルの「グループの範囲指定」に対応する枝番 - 仕入先
                else if (TargetItem == 500)
                {
                    if (!string.IsNullOrEmpty(codeStart) || !string.IsNullOrEmpty(codeEnd))
                    {
                        // Supplier groups work like item 400, using the supplier code digit count
                        // and the supplier lookup.
                        string[] innerCodes = MotochoWinApp.GroupMasters.GetSupplierCodeListByGroupCodeRange(codeStart, codeEnd, MotochoWinApp.CorpOperationConfig.TheNoOfSupplierCodeFigure);
                        // An empty supplier code list adds no condition, same as for customers.
                        if (innerCodes.Length > 0)
                        {
                            if (searchMethod == SearchMethod.AND)
                            {
                                // Literal supplier codes become an IN list on
                                // [Supplier].[SupplierCode].
                                sqlCmdBuilder.AddWhereAnd.In("[Supplier].[SupplierCode]", innerCodes);
                            }
                            else
                            {
                                sqlCmdBuilder.AddWhereOr.In("[Supplier].[SupplierCode]", innerCodes);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the grid to the current DisplayPattern. It stores the outgoing layout, loads
        /// the incoming one, and enforces columns that the configuration disables. It also records
        /// the pattern in user settings, updates the side panels and the frozen-column divider, and
        /// then redisplays the grid.
        /// </summary>
        private void SetGridCulumnProperty()
        {
            // Layout is suspended and the grid hidden during the many column changes; all three
            // are undone at the end of the method.
            this.SuspendLayout();
            gridResult.SuspendLayout();
            gridResult.Visible = false;

            // The layout of the pattern being left is saved under a key built from the form name,
            // the SearchMode name and that pattern number. When _beforeDisplayPattern is 0 or
            // less, as before any pattern has been recorded, nothing is saved.
            if (_beforeDisplayPattern > 0)
            {
                NorlanexControlSerialize.SaveGridProperties(gridResult, this.Name + "_" + SearchMode.ToString() + _beforeDisplayPattern.ToString());
            }

            // Loading must come after the save. In the other order, the new pattern's layout would
            // be written under the old pattern's key.
            NorlanexControlSerialize.LoadGridProperties(gridResult, this.Name + "_" + SearchMode.ToString() + DisplayPattern.ToString());


            // Applied after loading, so a saved layout cannot bring back a column the
            // configuration turns off. Each such column is hidden and given the always-hidden back
            // colour.
            if (MotochoWinApp.CorpOperationConfig.ConfigSubCode1 != GoodsCodeType.Use)
            {
                this.gridResult.Columns[ColumnGoodsCode2.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
                this.gridResult.Columns[ColumnGoodsCode2.Index].Visible = false;
            }
            if (MotochoWinApp.CorpOperationConfig.ConfigSubCode2 != GoodsCodeType.Use)
            {
                this.gridResult.Columns[ColumnGoodsCode3.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
                this.gridResult.Columns[ColumnGoodsCode3.Index].Visible = false;
            }
            // The same treatment applies to the second goods name column when its use is not set
            // to Do.
            if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName2 != DoOrNot.Do)
            {
                this.gridResult.Columns[ColumnGoodsName2.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
                this.gridResult.Columns[ColumnGoodsName2.Index].Visible = false;
            }
            if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName3 != DoOrNot.Do)
            {
                this.gridResult.Columns[ColumnGoodsName3.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
                this.gridResult.Columns[ColumnGoodsName3.Index].Visible = false;
            }

            // The second include-count column is hidden unless its config is set to Do.
            if (MotochoWinApp.CorpOperationConfig.ConfigUseTheNoOfInclude2 != DoOrNot.Do)
            {
                this.gridResult.Columns[ColumnTheNoOfInclude2.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
                this.gridResult.Columns[ColumnTheNoOfInclude2.Index].Visible = false;
            }
            // The remark column depends on the detail-remark setting for the current slip kind.
            // Sales slips read the sales setting and buy slips read the buy setting.
            if ((this._searchMode == SlipKind.SalesSlip && MotochoWinApp.CorpOperationConfig.ConfigUseDetailRemarkOfSalesSlip != DoOrNot.Do) ||
                (_searchMode == SlipKind.BuySlip && MotochoWinApp.CorpOperationConfig.ConfigUseDetailRemarkOfBuySlip != DoOrNot.Do))
            {
                this.gridResult.Columns[ColumnRemark.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
                this.gridResult.Columns[ColumnRemark.Index].Visible = false;
            }
            else
            {
                // When the remark column is allowed, it takes the customer code column's back
                // colour. This replaces the hidden-column colour that an earlier call in the other
                // mode may have set.
                this.gridResult.Columns[ColumnRemark.Index].DefaultCellStyle.BackColor =
                    this.gridResult.Columns[ColumnCustomerCode.Index].DefaultCellStyle.BackColor;
            }

            // Recorded so that the next call saves this pattern's layout before loading another.
            _beforeDisplayPattern = DisplayPattern;
            // 売上伝票の場合
            if (SearchMode == SlipKind.SalesSlip)
            {
                // The last pattern is kept separately for each slip kind and written to user
                // settings on every call.
                Properties.Settings.Default.LastDisplayPatternSalesSlip = DisplayPattern;
            }
            // 仕入伝票の場合
            else if (SearchMode == SlipKind.BuySlip)
            {
                Properties.Settings.Default.LastDisplayPatternBuySlip = DisplayPattern;
            }
            Properties.Settings.Default.Save();



            // The business-connection panel shows only when the menu item is checked and at least
            // one customer name column is hidden. With both name columns visible, it stays hidden
            // whatever the menu says.
            panelBusinessConnection.Visible = (!this.gridResult.Columns[ColumnCustomerName1.Index].Visible ||
                !this.gridResult.Columns[ColumnCustomerName2.Index].Visible) && menuItemHeaderDisplayBusinessConnection.Checked;

            // The goods panel follows the same rule, but depends only on GoodsName1 being hidden.
            panelGoods.Visible = !this.gridResult.Columns[ColumnGoodsName1.Index].Visible && menuItemHeaderDisplayGoods.Checked;
            // Each BringToFront puts its panel above the earlier ones. After these three calls,
            // panelDetail is on top, then panelGoods, then panelBusinessConnection.
            panelBusinessConnection.BringToFront();
            panelGoods.BringToFront();
            panelDetail.BringToFront();

            // All column dividers are cleared first, so that only the current frozen column ends
            // up with a divider.
            foreach (DataGridViewColumn targetItem in this.gridResult.Columns)
            {
                if (targetItem.DividerWidth != 0)
                {
                    targetItem.DividerWidth = 0;
                }
            }


            // GetFrozenColumn can return null, in which case no column gets a divider.
            DataGridViewColumn targetColumn = this.GetFrozenColumn();

            if (targetColumn != null)
            {
                // A width of 2 draws a visible line after the frozen column.
                targetColumn.DividerWidth = 2;

            }

            this.gridResult.Visible = true;

            gridResult.ResumeLayout();

            this.ResumeLayout();

            // Focus is requested only when the grid can take it.
            if (this.gridResult.CanFocus)
                this.gridResult.Focus();

        }

        /// <summary>
        /// Saves the quick search items.
        /// </summary>
        private void QuickSearchItemsSave()
        {
            try
            {

                // The list file is stored under the local application data folder, in a subfolder
                // named after the entry assembly.
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                    System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                // The second argument false overwrites the file, so it holds exactly the current
                // combo items, one per line, each written with ToString.
                using (StreamWriter w = new StreamWriter(appData + "\\QuickSearch.lst", false))
                {
                    foreach (Object item in comboBoxQuickSearch.Items)
                    {
                        w.WriteLine(item.ToString());
                    }
                    w.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the quick search items.
        /// </summary>
        private void QuickSearchItemsLoad()
        {
            // The same path as in QuickSearchItemsSave, so a list written there is read back here.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                Assembly.GetEntryAssembly().GetName().Name;

            // When the file does not exist, the combo items are left as they are.
            if (File.Exists(appData + "\\QuickSearch.lst"))
            {
                try
                {
                    using (StreamReader r = new StreamReader(appData + "\\QuickSearch.lst"))
                    {
                        string line;
                        // The list is cleared only after the file has opened, so a file that
                        // cannot be opened leaves the existing items in place. A read error
                        // partway through keeps the lines added so far, because the empty catch
                        // ignores it.
                        comboBoxQuickSearch.Items.Clear();
                        // Each line becomes one string item, including blank lines.
                        while ((line = r.ReadLine()) != null)
                        {
                            comboBoxQuickSearch.Items.Add(line);
                        }
                        r.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// スリップ表示Dialog
        /// </summary>
        private void ShowSlipViewer()
        {
            // The viewer opens only when exactly one row is selected; zero or several selected
            // rows return without doing anything.
            if (gridResult.SelectedRows.Count == 0)
            {
                return;
            }
            if (gridResult.SelectedRows.Count > 1)
            {
                return;

            }

            // The database name and slip header ID are read from the selected row's cells. The
            // unboxing cast requires the ID cell to hold an int.
            string databaseName = this.gridResult.SelectedRows[0].Cells[ColumnDatabaseName.Index].Value.ToString();
            int slipHeaderID = (int)this.gridResult.SelectedRows[0].Cells[ColumnSlipHeaderID.Index].Value;

            // 売上伝票の場合
            if (this.SearchMode == SlipKind.SalesSlip)
            {
                // The viewer class matches the search mode: SalesSlipViewer for sales slips,
                // BuySlipViewer for buy slips. The using block disposes the dialog after it
                // closes.
                using (SalesSlipViewer slipViewer = new SalesSlipViewer())
                {
                    // The dialog is shown only when SetSlipData returns true for this database and
                    // header ID.
                    if (slipViewer.SetSlipData(databaseName, slipHeaderID))
                    {
                        slipViewer.ShowDialog();
                    }
                }
            }
            // 仕入伝票の場合
            else if (this.SearchMode == SlipKind.BuySlip)
            {
                using (BuySlipViewer slipViewer = new BuySlipViewer())
                {
                    // Same rule as the sales branch: the buy slip dialog opens only when its data
                    // loads.
                    if (slipViewer.SetSlipData(databaseName, slipHeaderID))
                    {
                        slipViewer.ShowDialog();
                    }
                }
            }
        }
    }
}
