/*
 * Applies company-level input settings to Windows Forms controls. Code text boxes get a storage
 * length (DBLength), a visible length (CodeLength) and a focus guidance message. Combo boxes are
 * refilled with the goods-code, goods-name and goods-division choices that the configuration
 * enables, and date boxes get their era display mode. Each setter reads the one configuration
 * object held since construction and writes straight into the control passed in, so a later setter
 * overwrites an earlier one on the same control. The length setters and the form-level date setter
 * fall back to the MaxCodeLength constants or western-calendar display when the configuration is
 * null. The combo-box setters read it without that check.
 */
using System.Windows.Forms;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Types;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Bugyo.Win.Forms
{
  /// <summary>
  /// 奉行システムの標準コントロール・プロパティ設定を行うユーティリティクラスです。
  /// </summary>
  public class BugyoControlUtility
  {
    #region 変数

    /// <summary>
    /// 会社運用設定
    /// </summary>
    private CorpOperationConfig_SA _config;

    #endregion

    #region 公開メソッド
    /// <summary>
    /// インスタンスを初期化します。
    /// </summary>
    /// <param name="config">会社運用設定</param>
    public BugyoControlUtility(CorpOperationConfig_SA config)
    {
      // The reference is kept as passed and may be null. The length and era setters then fall back
      // to built-in maxima, but the three combo-box setters dereference it directly and need a
      // configuration.
      _config = config;
    }

    /// <summary>
    /// 得意先コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">得意先コードを入力するコントロール</param>
    public void SetCustomerCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      if (_config != null)
      {
        // Customer codes use the company figure for both storage and display length. The control
        // therefore matches the configured size exactly, unlike the department-style setters
        // below, which keep DBLength at the maximum.
        control.DBLength = _config.TheNoOfCustomerCodeFigure;
        control.CodeLength = _config.TheNoOfCustomerCodeFigure;
      }
      else
      {
        // Without a configuration, both lengths fall back to the maximum customer-code length.
        control.DBLength = MaxCodeLength.CustomerCode;
        control.CodeLength = MaxCodeLength.CustomerCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "得意先コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 仕入先コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">仕入先コードを入力するコントロール</param>
    public void SetSupplierCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      if (_config != null)
      {
        // This follows the same pattern as the customer-code setter: the supplier figure drives
        // both DBLength and CodeLength.
        control.DBLength = _config.TheNoOfSupplierCodeFigure;
        control.CodeLength = _config.TheNoOfSupplierCodeFigure;
      }
      else
      {
        control.DBLength = MaxCodeLength.SupplierCode;
        control.CodeLength = MaxCodeLength.SupplierCode;
      }
      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "仕入先コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 商品コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">商品コードを入力するコントロール</param>
    public void SetGoodsCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // Defaults to the plain goods code, which sets both lengths from the goods-code figure when
      // a configuration exists.
      SetGoodsCodeTextBoxProperty(control, GoodsCodeKind.GoodsCode);
    }

    /// <summary>
    /// 商品コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">商品コードを入力するコントロール</param>
    /// <param name="goodsCodeKind">対象の商品コードの種類</param>
    public void SetGoodsCodeTextBoxProperty(NorlanexCodeTextBox control, GoodsCodeKind goodsCodeKind)
    {
      // 会社コードによってコード長を変更する
      if (_config != null)
      {
        // DBLength starts at the goods-code maximum; only the GoodsCode kind replaces it with the
        // configured figure, so sub-code kinds keep the maximum DB length and change only the
        // visible length.
        control.DBLength = MaxCodeLength.GoodsCode;
        // If the kind matches none of the cases, CodeLength keeps whatever value it had before the
        // call, while DBLength has already been reset to the goods-code maximum.
        switch (goodsCodeKind)
        {
          // GoodsCode sets both lengths to the company figure, so storage and input width match for
          // plain goods codes.
          case GoodsCodeKind.GoodsCode:
            control.CodeLength = _config.TheNoOfGoodsCodeFigure;
            control.DBLength = _config.TheNoOfGoodsCodeFigure;
            break;
          case GoodsCodeKind.SubCode1:
            // Sub-code kinds map one to one onto the TheNoOfSubCodeNCodeFigure properties. For
            // example, SubCode3 takes the sub-code 3 figure.
            control.CodeLength = _config.TheNoOfSubCode1CodeFigure;
            break;
          case GoodsCodeKind.SubCode2:
            control.CodeLength = _config.TheNoOfSubCode2CodeFigure;
            break;
          case GoodsCodeKind.SubCode3:
            control.CodeLength = _config.TheNoOfSubCode3CodeFigure;
            break;
          case GoodsCodeKind.SubCode4:
            control.CodeLength = _config.TheNoOfSubCode4CodeFigure;
            break;
          case GoodsCodeKind.SubCode5:
            control.CodeLength = _config.TheNoOfSubCode5CodeFigure;
            break;
        }
      }
      else
      {
        // Without a configuration, every kind, sub-codes included, gets the goods-code maximum for
        // both lengths, so the goodsCodeKind argument has no effect here.
        control.DBLength = MaxCodeLength.GoodsCode;
        control.CodeLength = MaxCodeLength.GoodsCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "商品コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 商品コード区分コンボボックスの項目を設定します。
    /// </summary>
    /// <param name="combo">商品コードを入力するコンボボックスボックス</param>
    public void SetGoodsCodeKindComboBox(NorlanexComboBox combo)
    {
      // Clearing first makes the call repeatable: calling it again on the same combo replaces the
      // list instead of appending duplicates. Unlike the text-box setters, this method reads
      // _config with no null check, so it needs a configuration.
      combo.Items.Clear();

      // 商品コード
      combo.Items.Add(new NorlanexComboValue(0, EnumLabelAttribute.GetLabel(GoodsCodeKind.GoodsCode)));

      // サブコード1
      if (_config.ConfigSubCode1 != GoodsCodeType.NoUse)
      {
        // Item values are fixed by position (0 for the goods code, 1 to 4 for sub-codes 1 to 4)
        // rather than renumbered, so skipped entries leave gaps. For example, with sub-code 1
        // unused and sub-code 2 used, the items carry values 0 and 2. Sub-code items show the
        // company's own item name, not an enum label.
        combo.Items.Add(new NorlanexComboValue(1, _config.SubCode1ItemName));
      }
      // サブコード2
      if (_config.ConfigSubCode2 != GoodsCodeType.NoUse)
      {
        combo.Items.Add(new NorlanexComboValue(2, _config.SubCode2ItemName));
      }
      // サブコード3
      if (_config.ConfigSubCode3 != GoodsCodeType.NoUse)
      {
        combo.Items.Add(new NorlanexComboValue(3, _config.SubCode3ItemName));
      }
      // サブコード4
      if (_config.ConfigSubCode4 != GoodsCodeType.NoUse)
      {
        combo.Items.Add(new NorlanexComboValue(4, _config.SubCode4ItemName));
      }
    }

    /// <summary>
    /// 商品名区分用コンボボックスの項目を設定します。
    /// </summary>
    /// <param name="combo">商品名区分コンボボックス</param>
    public void SetGoodsNameKindComboBox(NorlanexComboBox combo)
    {
      // As with the goods-code combo, the list is rebuilt from scratch, and goods name 1 is always
      // present with its enum label.
      combo.Items.Clear();

      // 商品名1
      combo.Items.Add(new NorlanexComboValue(0, EnumLabelAttribute.GetLabel(GoodsNameKind.GoodsName1)));
      // 商品名2
      if (_config.ConfigUseGoodsName2 == DoOrNot.Do)
      {
        // Values 1 to 5 stand for goods names 2 to 6, one less than the name number, and stay
        // fixed when earlier names are disabled. With only names 1 and 4 enabled, the items carry
        // values 0 and 3.
        combo.Items.Add(new NorlanexComboValue(1, _config.GoodsName2ItemName));
      }
      // 商品名3
      if (_config.ConfigUseGoodsName3 == DoOrNot.Do)
      {
        combo.Items.Add(new NorlanexComboValue(2, _config.GoodsName3ItemName));
      }
      // 商品名4
      if (_config.ConfigUseGoodsName4 == DoOrNot.Do)
      {
        combo.Items.Add(new NorlanexComboValue(3, _config.GoodsName4ItemName));
      }
      // 商品名5
      if (_config.ConfigUseGoodsName5 == DoOrNot.Do)
      {
        combo.Items.Add(new NorlanexComboValue(4, _config.GoodsName5ItemName));
      }
      // 商品名6
      if (_config.ConfigUseGoodsName6 == DoOrNot.Do)
      {
        combo.Items.Add(new NorlanexComboValue(5, _config.GoodsName6ItemName));
      }
    }

    /// <summary>
    /// グループコード区分用コンボボックスの項目を設定します。
    /// </summary>
    /// <param name="combo">グループコード区分コンボボックス</param>
    public void SetGoodsDivisionKindComboBox(NorlanexComboBox combo)
    {
      combo.Items.Clear();
      // Entries come from the parallel GoodsDivisionItemID and GoodsDivisionItemName arrays, so
      // both must hold at least GoodsDivisionCount elements. A count of zero leaves the combo
      // empty.
      for (int i = 0; i < _config.GoodsDivisionCount; i++)
      {
        // Here the item value is the configured division ID, not the loop index, unlike the
        // goods-code and goods-name combos.
        NorlanexComboValue comboValue = new NorlanexComboValue(
          _config.GoodsDivisionItemID[i],
          _config.GoodsDivisionItemName[i]);
        combo.Items.Add(comboValue);
      }
    }

    /// <summary>
    /// 商品区分コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">商品区分コードを入力するコントロール</param>
    /// <param name="goodsivisionCodeKind">対象の商品区分コードの種類</param>
    public void SetGoodsDivisionCodeTextBoxProperty(NorlanexCodeTextBox control, GoodsDivisionCodeKind goodsivisionCodeKind)
    {
      // 会社コードによってコード長を変更する
      if (_config != null)
      {
        // DBLength is always the division-code maximum; only the visible length and the message
        // depend on the division kind.
        control.DBLength = MaxCodeLength.DivisionCode;
        // GoodsDivisionN reads element N−1 of the figure and name arrays, so GoodsDivision10 needs
        // both arrays to hold at least ten elements. The guidance message starts with the
        // company's name for that division followed by the fixed suffix. A kind outside the ten
        // cases leaves CodeLength and the message unchanged.
        switch (goodsivisionCodeKind)
        {
          case GoodsDivisionCodeKind.GoodsDivision1:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[0];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision2:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[1];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision3:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[2];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision4:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[3];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision5:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[4];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision6:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[5];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[5] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision7:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[6];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[6] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision8:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[7];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[7] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision9:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[8];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[8] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
          case GoodsDivisionCodeKind.GoodsDivision10:
            control.CodeLength = _config.TheNoOfGoodsDivisionCodeFigure[9];
            control.FocusMessage.InputMessage = _config.GoodsDivisionItemName[9] + "コードを入力して下さい。[検索] => Spaceキー";
            break;
        }
      }
      else
      {
        // Without a configuration there is no per-division name, so a generic goods-division
        // message is used and the kind argument has no effect.
        control.DBLength = MaxCodeLength.DivisionCode;
        control.CodeLength = MaxCodeLength.DivisionCode;
        control.FocusMessage.InputMessage = "商品区分コードを入力して下さい。[検索] => Spaceキー";
      }
    }

    /// <summary>
    /// 部門コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">部門コードを入力するコントロール</param>
    public void SetDepartmentCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.DepartmentCode;
      // Department codes keep DBLength at the maximum regardless of configuration and only narrow
      // the visible length. The charge-person, project, warehouse, location, lot and slip-number
      // setters follow the same pattern.
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfDepartmentCodeFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.DepartmentCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "部門コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 担当者コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">担当者コードを入力するコントロール</param>
    public void SetChargePersonCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.ChargePersonCode;
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfChargePersonCodeFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.ChargePersonCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "担当者コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// プロジェクトコード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">プロジェクトコードを入力するコントロール</param>
    public void SetProjectCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.ProjectCode;
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfProjectCodeFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.ProjectCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "プロジェクトコードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 倉庫コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">倉庫コードを入力するコントロール</param>
    public void SetWarehouseCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.WarehouseCode;
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfWarehouseCodeFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.WarehouseCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "倉庫コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 信販会社コード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">信販会社コードを入力するコントロール</param>
    public void SetCreditCompanyCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // Credit-company codes do not consult the configuration, so both lengths are always the
      // maximum.
      control.DBLength = MaxCodeLength.CreditCompanyCode;
      control.CodeLength = MaxCodeLength.CreditCompanyCode;

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "信販会社コードを入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// ロケーションコード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">ロケーションコードを入力するコントロール</param>
    public void SetLocationCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.LocationCode;
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfLocationCodeFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.LocationCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "ロケーションNo.を入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// ロットコード入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">ロットコードを入力するコントロール</param>
    public void SetLotCodeTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.LotCode;
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfLotCodeFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.LotCode;
      }

      // 自分にフォーカスが来たときに入力ガイドのメッセージ表示
      control.FocusMessage.InputMessage = "ロットNo.を入力して下さい。[検索] => Spaceキー";
    }

    /// <summary>
    /// 伝票番号入力コントロールのプロパティを設定します。
    /// </summary>
    /// <param name="control">伝票番号を入力するコントロール</param>
    public void SetSlipNoTextBoxProperty(NorlanexCodeTextBox control)
    {
      // 会社コードによってコード長を変更する
      control.DBLength = MaxCodeLength.SlipsNumber;
      // This setter assigns no focus message, so whatever message the control already had is kept.
      if (_config != null)
      {
        control.CodeLength = _config.TheNoOfSlipsNumberFigure;
      }
      else
      {
        control.CodeLength = MaxCodeLength.SlipsNumber;
      }
    }

    /// <summary>
    /// 日付コントロールのプロパティを設定します。(コントロール指定)
    /// </summary>
    /// <param name="control">日付を入力するコントロール</param>
    /// <param name="eraIndicate">和暦表示の有無</param>
    public void SetDateMaskedTextBoxProperty(Control control, EraIndicateType eraIndicate)
    {
      // Only descendants of control are examined; control itself is never changed, even if it is a
      // date box. The walk is depth-first over each Controls collection.
      foreach (Control ctrl in control.Controls)
      {
        if (ctrl.HasChildren)
        {
          // The recursion runs before the type check, so a date box that itself has children gets
          // both its children and itself updated.
          this.SetDateMaskedTextBoxProperty(ctrl, eraIndicate);
        }
        if (ctrl is NorlanexDateMaskedTextBox)
        {
          NorlanexDateMaskedTextBox dateControl =
            (NorlanexDateMaskedTextBox)ctrl;

          dateControl.EraIndicate = eraIndicate;
          // Era display turns on the short era format and era-code input. Any other value clears
          // both, so calling again with a different setting fully switches a control back.
          if (eraIndicate == EraIndicateType.JapaneseEra)
          {
            dateControl.EraFormat = EraFormatType.JapaneseShort;
            dateControl.InputEraCode = true;
          }
          else
          {
            dateControl.EraFormat = EraFormatType.ChristianFull;
            dateControl.InputEraCode = false;
          }
        }
      }
    }

    /// <summary>
    /// 日付コントロールのプロパティを設定します。(フォーム指定)
    /// </summary>
    /// <param name="control">日付を入力するコントロール</param>
    public void SetDateMaskedTextBoxProperty(Control control)
    {
      // ---- 会社コードによって和暦・西暦設定を変更する ----
      if (_config != null)
      {
        // Form-level entry point: the company's era setting is applied to every date box beneath
        // control.
        this.SetDateMaskedTextBoxProperty(control, _config.EraIndicate);
      }
      else
      {
        // Without a configuration, the Christian era is used, which makes the other overload
        // select the full Christian format and turn era-code input off.
        this.SetDateMaskedTextBoxProperty(control, EraIndicateType.ChristianEra);
      }
    }

    #endregion
  }
}
