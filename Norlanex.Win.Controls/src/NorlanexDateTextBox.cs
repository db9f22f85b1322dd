/*
 * A WinForms user control that edits a date through three numeric child boxes for year, month and
 * day, with labels between them and an optional _labelGen label in front. Format chooses which
 * boxes are shown and how many year digits they take, and RePaintControl measures and lays them
 * out from left to right. The boxes are the only store of input. IsNull, Year and the
 * DateTimeValue getter read them, GetYyyyMmDdText turns them into a full year using YY2000 or
 * WarekiHosei, and DateConvert parses the result. The DateTimeValue setter does the reverse,
 * splitting a DateTime back into the boxes, and Text, AsDBValue, AsDBDate, Gengo and OnLeave all
 * go through it. Key handlers move focus between the boxes or pass it to
 * NorlanexControlClass.ChangeFocusFid, and a right click opens a DatePicker.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Permissions;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls
{
  /// <summary>
  /// 年月日は数値で利用しますがエンジニアの都合で年月日が一つのTextBoxで見えるコントロールです。<br/>
  /// <br/>
  /// 表示パターンはYYYY/MM/DD YY/MM/DD YYYY/MM YY/MM から選択できます。<br/>
  /// これ以外のパターンは利用できません。<br/>
  /// <br/>
  /// xxx年とxxx月xxx日と言う文字を付けるなら<br/>
  /// DisplayText.DisplayTextKindプロパティからDateDisplayText.DisplayStringEx型を選択してください。<br/>
  /// DisplayTextプロパティは置換え文字列とDisplayTextKindプロパティから描画される文字を選択できます。<br/>
  /// <br/>
  /// 元号の表示は最初の1文字のみの表示にして[明][大][昭][平]を表示できます。<br/>
  /// 略記で表示させる場合[宝暦][明治][大正][昭和][平成] の5文字を表示できます。<br/>
  /// 省略しないで表示させる場合[明治][大正][昭和][平成] の4文字を表示できます。<br/>
  /// WarekiHoseiプロパティは平成であれば1988の様に退避記録します。<br/>
  /// <br/>
  /// コントロールのサイズを変えて利用する場合は<br/>
  /// 子のTextBoxに文字が納まるように、ラベルが納まるように調整して利用してください。<br/>
  /// LocationHoseiプロパティを変更すると、子コントロールの表示位置を細かく設定する事が出来ます。<br/>
  /// </summary>
  /// <remarks>
  /// xxx年とxxx月の入力は数字を入力し年月の入力に変更されます。<br/>
  /// ラベルのフォーマットが違う項目を追加するなら<br/>
  /// DateDisplayText.DisplayStringEx型に説明を追加して下さい。<br/>
  /// </remarks>
  [DesignerAttribute(typeof(FidControlDesigner))]
  public class NorlanexDateTextBox : System.Windows.Forms.UserControl, 
    INorlanexCanFocusCtrls, ISupportInitialize
	{
    #region メンバ
    ////////////////////////////////////////////////////
    //このコントロールに設定された属性値を取得・設定する

    private int _fid = 0;
    /// <summary>
    /// 識別ID
    /// </summary>
    [CategoryAttribute("フォーカス制御"),
    DescriptionAttribute("フィールド識別ID")]
    public int Fid
    {
      get {return _fid;}
      // The value is copied to all three edit boxes, so each box reports the same Fid as the
      // composite control.
      set 
      {
        _fid = value;
        _editYY.Fid = value;
        _editMM.Fid = value;
        _editDD.Fid = value;
      }
    }

    NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;
    /// <summary>
    /// フォーカス制御方式
    /// </summary>
    [CategoryAttribute("フォーカス制御"),
    DescriptionAttribute("フォーカス制御方法"),
    DefaultValueAttribute(NorlanexFocusControlType.Fid)]
    public NorlanexFocusControlType FocusControlType
    {
      get { return _focusControlType; }
      // Passed on to each edit box, so the boxes follow the same focus mode as this control.
      set 
      { 
        _focusControlType = value;
        _editYY.FocusControlType = value;
        _editMM.FocusControlType = value;
        _editDD.FocusControlType = value;
      }
    }

    NorlanexFidFocusMaps _fidFocusMaps;
    /// <summary>
    /// Fidを利用する場合のカーソル移動先
    /// </summary>
    [CategoryAttribute("フォーカス制御"),
    DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content),
    DescriptionAttribute("Fidを利用する場合の移動先設定")]
    public NorlanexFidFocusMaps FidFocusMaps
    {
      get { return _fidFocusMaps; }
      set
      {
        _fidFocusMaps = value;
      }
    }

    bool _tabToEnter = true;
    /// <summary>
    /// エンターキーと同じタブキー
    /// </summary>
    [CategoryAttribute("フォーカス制御"),
    DescriptionAttribute("タブキーをエンターキーと同じ扱いにする"),
    DefaultValueAttribute(true)]
    public bool TabToEnter
    {
      get { return _tabToEnter; }
      set { _tabToEnter = value; }
    }

    NorlanexUserData _userData;
    /// <summary>
    /// ユーザデータ
    /// </summary>
    [CategoryAttribute("データ"),
    DescriptionAttribute("ユーザが自由に利用できる領域"),
    DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    public NorlanexUserData UserData
    {
      get { return _userData; }
      set { _userData = value; }
    }

    bool _stateSerializable = false;
    /// <summary>
    /// , コントロールの状態を保存するかどうかの指定です。
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("コントロールの状態を保存"),
    DefaultValueAttribute(false)]
    public bool StateSerializable
    {
      get { return _stateSerializable; }
      set { _stateSerializable = value; }
    }

    Color _disabledForeColor = SystemColors.WindowText;  // 使えない時の前景色
    /// <summary>
    /// Enabled=Falseの時の文字の色
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("コンポーネントの使用不可時の前景色を設定"),
    DefaultValueAttribute(typeof(Color), "WindowText")]
    public Color DisabledForeColor
    {
      get { return _disabledForeColor; }
      // Like the other color properties below, the setter stores the value and copies it to the
      // three edit boxes, which do the actual painting.
      set 
      { 
        _disabledForeColor = value;
        _editYY.DisabledForeColor = value;
        _editMM.DisabledForeColor = value;
        _editDD.DisabledForeColor = value;
      }
    }

    Color _disabledBackColor = SystemColors.Control;  // 使えない時の背景色
    /// <summary>
    /// Enabled=Falseの時の背景色
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("コンポーネントの使用不可時の背景色を設定"),
    DefaultValueAttribute(typeof(Color), "Control")]
    public Color DisabledBackColor
    {
      get { return _disabledBackColor; }
      set 
      { 
        _disabledBackColor = value;
        _editYY.DisabledBackColor = value;
        _editMM.DisabledBackColor = value;
        _editDD.DisabledBackColor = value;
      }
    }

    Color _focusedForeColor = SystemColors.WindowText;
    /// <summary>
    /// フォーカスを得たときの文字色
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("フォーカス取得時の前景色を設定"),
    DefaultValueAttribute(typeof(Color), "WindowText")]
    public Color FocusedForeColor
    {
      get { return _focusedForeColor; }
      set 
      { 
        _focusedForeColor = value;
        _editYY.FocusedForeColor = value;
        _editMM.FocusedForeColor = value;
        _editDD.FocusedForeColor = value;
      }
    }

    Color _focusedBackColor = Color.Yellow;  // フォーカス時の背景色
    /// <summary>
    /// フォーカスを得たときの背景色
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("フォーカス取得時の背景色を設定"), 
    DefaultValueAttribute(typeof(Color), "Yellow")]
    public Color FocusedBackColor
    {
      get { return _focusedBackColor; }
      set 
      { 
        _focusedBackColor = value;
        _editYY.FocusedBackColor = value;
        _editMM.FocusedBackColor = value;
        _editDD.FocusedBackColor = value;
      }
    }

    /// <summary>
    /// 年月日入力なしを確認
    /// </summary>
    [BrowsableAttribute(false)]
    public bool IsNull
    {
      //年月日のどれも入っていない時はTrue
      get
      {
        if (_editYY.Text.Length + _editMM.Text.Length + _editDD.Text.Length == 0)
        {
          return true;
        }
        else
        {
          // At least one box has text, so the entered parts must form a real calendar date. Any
          // exception, such as month 2 with day 30 or a blank box that a hidden part leaves at
          // zero, makes the control read as null.
          try
          {
            // Two-digit Western years get the same century as GetYyyyMmDdText. Other year values
            // are used without era correction, so it only checks that the parts are valid.
            int iYear = _editYY.AsInt;
            if (_gengoType == GengoType.Seireki && _editYY.IntegralCount == 2)
            {
              // Example with the default YY2000 of 90: a box value of 24 becomes 2024 and 95
              // becomes 1995. In GengoType.Wareki mode the box value is used as the year
              // unchanged, so only the month and day are really checked.
              iYear += (_yy2000 >= iYear) ? 2000 : 1900;
            }
            new DateTime(iYear, _editMM.AsInt, _editDD.AsInt);
            return false;
          }
          catch (Exception)
          {
            return true;
          }
        }
      }
    }

    /// <summary>
    /// データベース登録時のオブジェクト型値
    /// </summary>
    [BrowsableAttribute(false),
    DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
    EditorBrowsableAttribute(EditorBrowsableState.Always)]
    public object AsDBValue
    {
      // Checking both blank Text and IsNull means a partly filled or impossible entry is sent to
      // the database as DBNull and not as a bad value.
      get
      {
        // 年があるのか               //年月がブランクなのか
        if (Text.Trim() == string.Empty || IsNull)
        {
          return DBNull.Value;
        }

        try
        {
          // Returns a string, not a DateTime: the default DateTime.ToString() in the current
          // culture, including a midnight time part.
          return DateTimeValue.Value.ToString();
        }
        catch (Exception)
        {
          return DBNull.Value;
        }
      }
      // Null and DBNull clear the control. Any other value is turned into a string and parsed by
      // the Text setter, which also clears the control when parsing fails.
      set
      {
        //valueがDBNull
        if (value == DBNull.Value || value == null)
        {
          Clear();
          return;
        }

        try
        {
          Text = value.ToString();
        }
        catch (Exception)
        {
          Clear();
        }
      }
    }

    /// <summary>
    /// データベース登録時の日付値
    /// </summary>
    [BrowsableAttribute(false),
     DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
     EditorBrowsableAttribute(EditorBrowsableState.Always)]
    public object AsDBDate
    {
      get
      {
        // 年があるのか               //年月がブランクなのか
        if (Text.Trim() == string.Empty || IsNull)
        {
          return DBNull.Value;
        }

        try
        {
          // Unlike AsDBValue, this returns the boxed DateTime itself.
          return DateTimeValue.Value;
        }
        catch (Exception)
        {
          return DBNull.Value;
        }
      }
      // Only DBNull is tested here. A null or non-DateTime value makes the cast below throw, and
      // the catch clears the control, so the result is the same.
      set
      {
        //valueがDBNull
        if (value == DBNull.Value)
        {
          Clear();
          return;
        }

        try
        {
          this.DateTimeValue = (DateTime)value;
        }
        catch (Exception)
        {
          Clear();
        }
      }
    }

    NorlanexInputMessage _focusMessage;
    /// <summary>
    /// フォーカスメッセージ
    /// </summary>
    [CategoryAttribute("フォーカス制御"),
    DescriptionAttribute("フォーカスメッセージ"),
    DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    public NorlanexInputMessage FocusMessage
    {
      get { return _focusMessage; }
      set { _focusMessage = value; }
    }

    //ID値
    int _ID;
    [
    DefaultValueAttribute(0),
    BrowsableAttribute(false)
    ]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    //Entity
    object _entity;
    [
    DefaultValue(null),
    BrowsableAttribute(false)
    ]
    //オブジェクトをそれぞれのコントロールにセットするために使う
    public object Entity
    {
      get { return _entity; }
      set { _entity = value; }
    }

    NorlanexConstUserData _constUserData = null;
    /// <summary>
    /// 変更しない値
    /// </summary>
    [CategoryAttribute("データ"),
    DescriptionAttribute("ユーザが自由に利用できる領域"),
    DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
    public NorlanexConstUserData ConstUserData
    {
      get { return _constUserData; }
      set { _constUserData = value; }
    }

    /// <summary>
    /// AutoScaleMode
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public System.Windows.Forms.AutoScaleMode AutoScaleMode{get;set;}

    /// <summary>
    /// AutoSizeMode
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public System.Windows.Forms.AutoSizeMode AutoSizeMode{get;set;}

    /// <summary>
    /// AutoScroll
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public bool AutoScroll{get;set;}

    /// <summary>
    /// Margin
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public Size AutoScrollMargin{get;set;}

    /// <summary>
    /// AutoScrollMinSize
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public Size AutoScrollMinSize{get;set;}

    /// <summary>
    /// ImeMode
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [DefaultValue(ImeMode.Off)]
    public System.Windows.Forms.ImeMode ImeMode{get;set;}

    /// <summary>
    /// AutoSize
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never),
    DefaultValue(false)]
    public bool AutoSize{get;set;}

    /// <summary>
    /// BackgroundImageLayout
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public System.Windows.Forms.ImageLayout BackgroundImageLayout{get;set;}

    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public System.Windows.Forms.BorderStyle BorderStyle{get;set;}

    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public System.Drawing.Image BackgroundImage{get;set;}

    string _warekiTitle = "平成";
    /// <summary>
    /// 和暦の元号
    /// </summary>
    [BrowsableAttribute(false),
     DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
     CategoryAttribute("日付表示制御"),
     EditorBrowsableAttribute(EditorBrowsableState.Never),
     DescriptionAttribute("和暦の元号")]
    public string WarekiTitle
    {
      get { return _warekiTitle; }
      set 
      { 
        // Writes the label directly. GengoText later overwrites _labelGen.Text from _warekiTable
        // whenever it is set to a value other than None.
        _warekiTitle = value;
        _labelGen.Text = _warekiTitle;   //元号
        RePaintControl();
      }
    }

    private GengoDisplay _gengo = GengoDisplay.None;
    /// <summary>
    /// 元号表示
    /// </summary>
    [BrowsableAttribute(false),
     EditorBrowsableAttribute(EditorBrowsableState.Never),
     DefaultValue(GengoDisplay.None),
     CategoryAttribute("日付表示制御"),
     DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
     DescriptionAttribute("元号表示")]
    public GengoDisplay GengoText
    {
      get { return _gengo; }
      set
      {
        _gengo = value;
        // Picks the _warekiTable row whose column-4 date is the last one, in table order, that is
        // on or before DateTimeValue. With no date, or no matching row, it uses the final row.
        // Columns 1, 2 and 3 give the Full, Short and Mark texts.
        if (_gengo != GengoDisplay.None)
        {
          WarekiCreate();
          DateTime dRowDate;

          int tableCount = _warekiTable.Rows.Count;
          int index = tableCount - 1;
          if(DateTimeValue != null)
          {
            for(int i = 0; i < tableCount; i++)
            {
              if(DateTime.TryParse(_warekiTable.Rows[i][4].ToString(), out dRowDate))
              {
                if(dRowDate <= DateTimeValue.Value)
                {
                  index = i;
                }
              }
            }
          }

          if (_gengo == GengoDisplay.Full)
          {
            _labelGen.Text = _warekiTable.Rows[index][1].ToString();
          }
          else if (_gengo == GengoDisplay.Short)
          {
            _labelGen.Text = _warekiTable.Rows[index][2].ToString();
          }
          else if (_gengo == GengoDisplay.Mark)
          {
            _labelGen.Text = _warekiTable.Rows[index][3].ToString();
          }
        }
        RePaintControl();
      }
    }

    /// <summary>
    /// _maskInput is the input mask character. DateTimeText and DateConvert treat it, like _mask,
    /// as an empty digit position and read it as '0'.
    /// </summary>
    char _maskInput = '_';
    char _mask = ' ';
    /// <summary>
    /// エディットコントロールにマスクする文字
    /// </summary>
    [CategoryAttribute("日付表示制御"),
     DefaultValue(' '),
     DescriptionAttribute("未入力字のマスク文字")]
    char Mask
    {
      get { return _mask; }
      set 
      {
        // Rejects the input mask character, '0' and the current delimiter, since any of them would
        // be confused with digits or separators when DateConvert splits the text.
        if ((_maskInput != value) && (value != '0') && (_delimiter != value))
        {
          _mask = value;
        }
        else
        {
          throw new FormatException("指定した文字は使用出来ません。");
        }
      }
    }

    /// <summary>
    /// Separator used in _format, in the _formats list and in the text that DateConvert splits.
    /// </summary>
    char _delimiter = '/';
    /// <summary>
    /// エディットコントロールで使う区切り文字
    /// </summary>
    [CategoryAttribute("日付表示制御"),
     DefaultValue(':'),
     DescriptionAttribute("YY/MM/DDの区切り文字")]
    char Delimiter
    {
      get { return _delimiter; }
      set
      {
        // The new separator is put into the current format and into every entry of _formats, so
        // the Format setter below still finds a match. It then runs that setter again to resize
        // the boxes and repaint.
        string getFormat = string.Empty;
        if (_format != null && _format.Length > 0)
        {
          getFormat = _format.Replace(_delimiter, value);
        }
        for (int i = 0; i < _formats.Length; i++)
        {
          _formats[i] = _formats[i].Replace(_delimiter, value);
        }
        _delimiter = value;
        this.Format = getFormat;
      }
    }

    /// <summary>
    /// フォント
    /// </summary>
    [DefaultValue(typeof(Font), "ＭＳ Ｐゴシック, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 128 ) )")]
    public override System.Drawing.Font Font
    {
      get { return base.Font; }
      set 
      {
        // Only the hidden measuring controls and the month box are given the font before
        // RePaintControl runs, because RePaintControl sizes the visible boxes from _baseLabel and
        // _baseEdit.
        if (base.Font != value)
        {
          base.Font = value;
          _baseEdit.BorderStyle = _editMM.BorderStyle;
          _baseLabel.Font = value;
          _baseEdit.Font = value;
          _editMM.Font = value;
          RePaintControl();
        }
      }
    }

    bool _readOnly = false;
    /// <summary>
    /// エディットコントロールの中の文字列を編集できるかどうかを指定する値を取得または設定します。
    /// </summary>
    [
    CategoryAttribute("動作"),
    DescriptionAttribute("エディットコントロールの中の文字列を変更できるかどうかを設定します。"),
    DefaultValue(false)
    ]
    public bool ReadOnly
    {
      set
      {
        // The KeyPress handlers for month and day also check _readOnly and swallow every key while
        // it is set.
        if (_readOnly != value)
        {
          _readOnly = value;
          _editYY.ReadOnly = value;
          _editMM.ReadOnly = value;
          _editDD.ReadOnly = value;
        }
      }
      get
      {
        return _readOnly;
      }
    }

    bool _tabStop = true;
    /// <summary>
    /// ユーザーが Tab キーを使用して、コントロールにフォーカスを移動できるかどうかを示す値を取得または設定します。
    /// </summary>
    [
    DefaultValue(true)
    ]
    public bool TabStop
    {
      get
      {
        return _tabStop;
      }
      set
      {
        // Enabled == trueの状態で変更があった場合
        if (_bEnabled && _tabStop != value)
        {
          _tabStop = value;
          base.TabStop = value;
        }
        // Enabled == falseの状態で変更があった場合
        else if(!_bEnabled && _tabStop != value)
        {
          // While disabled, base.TabStop stays false, so only the stored value changes. The event
          // is raised by calling base.OnTabStopChanged directly, which skips the suppression in
          // this class's OnTabStopChanged.
          _tabStop = value;
          // 直接反映できないので
          // OnTabStopChangedイベントを発生させて
          // ベースのコントロールに処理を伝える。
          base.OnTabStopChanged(new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// This Enabled property hides Control.Enabled instead of overriding it. The base window stays
    /// enabled, so WndProc uses _bEnabled to drop focus and mouse messages by hand.
    /// </summary>
    bool _bEnabled = true;
    /// <summary>
    /// True from the moment the control is disabled until it is enabled again. OnTabStopChanged
    /// stays silent during that time.
    /// </summary>
    bool _stopChanged = false;
    /// <summary>
    /// コントロールとの間でキーボード イベントおよびマウス イベントの送受信を行うかどうかを一種類のコントロールに対して示すかどうかを示す値を取得または設定します。
    /// </summary>
    [
    DefaultValue(true)
    ]
    public bool Enabled
    {
      get
      {
        return _bEnabled;
      }
      set
      {
        // When disabling, _stopChanged is set before base.TabStop is forced to false. When
        // enabling, base.TabStop is restored before the flag is cleared. Neither change therefore
        // raises TabStopChanged.
        if (_bEnabled != value)
        {
          if (value)
          {
            base.TabStop = _tabStop;
            _stopChanged = false;
          }
          else
          {
            _stopChanged = true;
            base.TabStop = false;
          }
          _bEnabled = value;

          //内部のコントロールに反映
          _bEnabled = value;
          _editYY.Enabled = value;
          _editMM.Enabled = value;
          _editDD.Enabled = value;
          OnEnabledChanged(new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// ラベルの色
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("年月日ラベルの前景色を設定"),
    DefaultValueAttribute(typeof(Color), "WindowText")]
    public Color LabelColor
    {
      get 
      {
        // The getter reads only the year label. The setter keeps all three labels the same color.
        return _labelYY.ForeColor;
      }
      set 
      {
        _labelYY.ForeColor = value;
        _labelMM.ForeColor = value;
        _labelDD.ForeColor = value;
      }
    }

    Color _baseBackColor = SystemColors.Control;  // 自身の背景色
    /// <summary>
    /// 自身の背景色
    /// </summary>
    [CategoryAttribute("表示"),
    DescriptionAttribute("ベースパネルの背景色を設定"),
    DefaultValueAttribute(typeof(Color), "Control")]
    public Color BaseBackColor
    {
      set 
      {
        // Colors the UserControl surface behind the boxes. OnEnabledChanged restores this color
        // when the control is enabled and not focused.
        base.BackColor = value;
        _baseBackColor = value;
      }
      get { return _baseBackColor;}
    }

    /// <summary>
    /// 文字の色
    /// </summary>
    [DefaultValueAttribute(typeof(Color), "WindowText")]
    public Color ForeColor
    {
      get
      {
        // Reads the year box. The setter writes all three boxes, so they normally agree.
        return _editYY.ForeColor;
      }
      set
      {
        _textForeColor = value;
        _editYY.ForeColor = value;
        _editMM.ForeColor = value;
        _editDD.ForeColor = value;
      }
    }

    Color _textForeColor = SystemColors.ControlText;  // 文字色

    /// <summary>
    /// 背景色
    /// </summary>
    [DefaultValueAttribute(typeof(Color), "Window")]
    public Color BackColor
    {
      set
      {
        _textBackColor = value;
        _editYY.BackColor = value;
        _editMM.BackColor = value;
        _editDD.BackColor = value;
      }
      get
      {
        return _editYY.BackColor;
      }
    }

    Color _textBackColor = SystemColors.Window;      // 背景色（白）

    MarginLocation _marginLocation;
    /// <summary>
    /// エディットコントロールの表示位置補正
    /// </summary>
    [CategoryAttribute("日付表示制御"),
     DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content),
     DescriptionAttribute("子コントロールの位置補正")]
    public MarginLocation LocationHosei
    {
      get { return _marginLocation; }
      set 
      { 
        // Parent is set back so the MarginLocation object refers to this control. RePaintControl
        // reads Left, Space and BoxWidth from it.
        _marginLocation = value;
        _marginLocation.Parent = this;
        RePaintControl();
      }
    }


    int _warekiHosei = 1988;
    /// <summary>
    /// 和暦の補正
    /// </summary>
    [CategoryAttribute("日付表示制御"),
     DescriptionAttribute("和暦の補正値")]
    public int WarekiHosei
    {
      // Added to the year box in GengoType.Wareki mode and subtracted when a date is written. With
      // the default 1988, a box value of 6 means 1994, and 2019 is shown as 31.
      get { return _warekiHosei; }
      set { _warekiHosei = value; }
    }

    StartFocus _startFoucus;
    [CategoryAttribute("日付表示制御"),
     DescriptionAttribute("最初にフォーカスを受取るTextBoxの設定")]
    public StartFocus FocusText
    {
      get { return _startFoucus; }
      set { _startFoucus = value; }
    }

    DateDisplayText _dateDisplay;
    /// <summary>
    /// 表示名称リスト
    /// </summary>
    [
    DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content),
    NotifyParentPropertyAttribute(true),
    DescriptionAttribute("表示単位"),
    CategoryAttribute("日付表示制御"),
    RefreshProperties(RefreshProperties.All)
    ]
    public DateDisplayText DisplayText
    {
      get { return _dateDisplay; }
      set
      {
        // Label texts come from the DateDisplayText object. Changing them raises the labels'
        // TextChanged, which also calls RePaintControl.
        _dateDisplay = value;
        _dateDisplay.Parent = this;
        _labelYY.Text = _dateDisplay.DisplayYY;
        _labelMM.Text = _dateDisplay.DisplayMM;
        _labelDD.Text = _dateDisplay.DisplayDD;
        RePaintControl();
      }
    }

    /// <summary>
    /// Highest two-digit year read as 20xx. With the default 90, a box value of 90 means 2090 and
    /// 91 means 1991. GetYyyyMmDdText, IsNull and the Format setter use this rule.
    /// </summary>
    int _yy2000 = 90;
    [CategoryAttribute("日付表示制御"),
     DescriptionAttribute("2桁表示(YY)の2000年の最大年(下2桁)")]
    public int YY2000
    {
      get { return _yy2000; }
      set 
      { 
        // Rejects any value whose decimal text is longer than two characters; for example, 100
        // throws.
        if(value.ToString().Length > 2)
        {
          throw new FormatException("0～99の範囲を指定して下さい。");
        }
        _yy2000 = value;
      }
    }

    //DateTime値
    DateTime _dateTime = new DateTime();

    /// <summary>年</summary>
    [BrowsableAttribute(false)]
    public int Year
    {
      get
      {
        // With a two-digit Seireki year, the century comes from the last stored _dateTime and not
        // from YY2000. It is 2000 when that year is 2000 or later, otherwise 1900; for example,
        // stored 2024 and box 24 give 2024. A Wareki box of 6 with WarekiHosei 1988 gives 1994.
        // Any other IntegralCount gives 0.
        if (_editYY.Text.Length > 0)
        {
          int iYearHosei = 0;
          //西暦2桁の補正
          if (_gengoType == GengoType.Seireki && _editYY.IntegralCount == 2)
          {
            if (_dateTime.Year >= 2000)
            {
              iYearHosei = 2000;
            }
            else
            {
              iYearHosei = 1900;
            }
          }
          else if (_gengoType == GengoType.Seireki && _editYY.IntegralCount == 4)
          {
            iYearHosei = 0;
          }
          else if (_gengoType == GengoType.Wareki)
          {
            iYearHosei = _warekiHosei;
          }
          else
          {
            return 0;
          }
          return _editYY.AsInt + iYearHosei;
        }
        else
        {
          return 0;
        }
      }
    } 
    /// <summary>月</summary>
    [BrowsableAttribute(false)]
    public int Month
    {
      get { return _editMM.AsInt; }
    }
    /// <summary>日</summary>
    [BrowsableAttribute(false)]
    public int Day 
    {
      get { return _editDD.AsInt; }
    }


    /// <summary>
    /// Current layout pattern. The Text getter, DateConvert and RePaintControl all branch on it,
    /// and it must use the current delimiter.
    /// </summary>
    string _format = "YY/MM/DD";
    /// <summary>
    /// The only layouts the Format setter accepts, compared case-insensitively. The Delimiter
    /// setter rewrites these entries when the separator changes.
    /// </summary>
    string[] _formats = { "YYYY/MM/DD", "YYYY/MM", "YY/MM/DD", "YY/MM" };
    [DefaultValueAttribute("YY/MM/DD"),
     CategoryAttribute("日付表示制御"),
     DescriptionAttribute("表示フォーマット文字列")]
    public string Format
    {
      get
      {
        return _format;
      }
      set
      {
        // A pattern without the current delimiter is rejected before any box is changed.
        int index = value.IndexOf(_delimiter);
        if (index < 0)
        {
          throw new FormatException("区切り文字の形式が違います。");
        }
        _format = value;
        foreach (string item in _formats)
        {
          if (String.Compare(item, value, true) == 0)
          {
            // "YYYY" patterns widen the year box to four digits in the range 1 to 9999.
            if (_format.IndexOf("YYYY", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
              _editYY.IntegralCount = 4;
              _editYY.MaxLength = 4;
              _editYY.Range.Min = 1;
              _editYY.Range.Max = 9999;
              if (this.Gengo == GengoType.Seireki)
              {
                // A two-digit Seireki value already in the box is widened with the YY2000 rule:
                // with the default 90, 24 becomes 2024 and 95 becomes 1995.
                if(_yy2000 >= _editYY.AsInt)
                {
                  if (_editYY.Text.Length > 0)
                  {
                    _editYY.Value = 2000 + _editYY.AsInt;
                  }
                }
                else if (_editYY.Text.Length > 0)
                {
                  _editYY.Value = 1900 + _editYY.AsInt;
                }
              }
            }
            else if (_format.IndexOf("YY", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
              // "YY" patterns narrow the year box to two digits in the range 0 to 99.
              _editYY.IntegralCount = 2;
              _editYY.MaxLength = 2;
              _editYY.Range.Min = 0;
              _editYY.Range.Max = 99;
              // Keeps the last two characters of longer text, so "2024" becomes "24" and the box
              // fits the new MaxLength.
              if (_editYY.Text.Length > 2)
              {
                _editYY.Text = _editYY.Text.Substring(_editYY.Text.Length - 2);
              }
            }
            else
            {
              _editYY.MaxLength = 0;
              _editYY.Clear();
            }
            // Returns on the first matching entry. Reaching the throw below means no entry in
            // _formats matched.
            RePaintControl();
            return;
          }
        }
        throw new FormatException("対応外の形式が指定されました。\n [YY/MM/DD]\n [YYYY/MM/DD]\n [YYYY/MM]\n [YY/MM]\n の形式を使用して下さい。");
      }
    }

    GengoType _gengoType = GengoType.Seireki;
    /// <summary>
    /// 元号
    /// </summary>
    [DefaultValueAttribute(GengoType.Seireki),
     CategoryAttribute("日付表示制御"),
     DescriptionAttribute("元号タイプ")]
    public GengoType Gengo
    {
      get { return _gengoType; }
      set 
      {
        // Saves the current date and clears the boxes when moving between Seireki and Wareki.
        // After repainting, the date is written back, so the boxes are split again under the new
        // year rule. For example, Seireki 2024/5/3 with WarekiHosei 1988 reappears with 36 in the
        // year box.
        DateTime? sDateTime = null;
        if (!this.IsNull)
        {
          sDateTime = this.DateTimeValue.Value;
        }
        if (_gengoType == GengoType.Seireki && value == GengoType.Wareki)
        {
          this.DateTimeValue = null;
        }
        if (_gengoType == GengoType.Wareki && value == GengoType.Seireki)
        {
          this.DateTimeValue = null;
        }
        _gengoType = value;
        RePaintControl();
        if (sDateTime != null)
        {
          this.DateTimeValue = (DateTime)sDateTime;
        }
      }
    }

    /// <summary>
    /// 入力項目のスタイル
    /// </summary>
    [CategoryAttribute("日付表示制御"),
     DescriptionAttribute("入力項目のスタイル")]
    public System.Windows.Forms.BorderStyle TextBorderStyle
    {
      get { return _editYY.BorderStyle; }
      set
      {
        _editYY.BorderStyle = value;
        _editMM.BorderStyle = value;
        _editDD.BorderStyle = value;
        // Borderless boxes are aligned with the labels' top edge. Bordered boxes sit at the top of
        // the control.
        if (value == System.Windows.Forms.BorderStyle.None)
        {
          _editYY.Location = new System.Drawing.Point(_editYY.Location.X, _labelYY.Location.Y);
          _editMM.Location = new System.Drawing.Point(_editMM.Location.X, _labelMM.Location.Y);
          _editDD.Location = new System.Drawing.Point(_editDD.Location.X, _labelDD.Location.Y);
        }
        else if (value == System.Windows.Forms.BorderStyle.Fixed3D)
        {
          _editYY.Location = new System.Drawing.Point(_editYY.Location.X, 0);
          _editMM.Location = new System.Drawing.Point(_editMM.Location.X, 0);
          _editDD.Location = new System.Drawing.Point(_editDD.Location.X, 0);
        }
        else if (value == System.Windows.Forms.BorderStyle.FixedSingle)
        {
          _editYY.Location = new System.Drawing.Point(_editYY.Location.X, 0);
          _editMM.Location = new System.Drawing.Point(_editMM.Location.X, 0);
          _editDD.Location = new System.Drawing.Point(_editDD.Location.X, 0);
        }
        RePaintControl();
      }
    }

    /// <summary>
    /// チェンジイベントを変更します。
    /// </summary>
    [CategoryAttribute("プロパティ変更"),
     BrowsableAttribute(true),
     Description("テキスト変更")]
    public event System.EventHandler TextChanged;

    /// <summary>
    /// Valueが変更された時
    /// </summary>
    [CategoryAttribute("プロパティ変更"),
     BrowsableAttribute(true),
     Description("Value変更")]
    public event System.EventHandler DateTimeValueChanged;
    #endregion

    #region プロパティ拡張
    /// <summary>
    /// テキストプロパティ
    /// </summary>
    [CategoryAttribute("表示"),
     DescriptionAttribute("日付テキスト")]
    public override string Text
    {
      get 
      {
        // A null entry gives an empty string, so Text never shows a partial or impossible date.
        if(this.IsNull)
        {
          return string.Empty;
        }
        string sResult = string.Empty;
        string sGetFormat = string.Empty;
        CultureInfo getInfo = new CultureInfo("ja-JP", true);
        getInfo.DateTimeFormat.Calendar = new JapaneseCalendar();
        switch (this.Format)
        {
          // Builds a custom DateTime format from the label texts. With labels 年, 月, 日 in Seireki
          // mode, "YYYY/MM/DD" gives "yyyy年MM月dd日", and 2024-05-03 prints as 2024年05月03日. The
          // Wareki branches use "yy" with the JapaneseCalendar culture, which gives the year
          // within the era.
          case "YYYY/MM/DD":
          {
            if (this.Gengo == GengoType.Seireki)
            {
              sGetFormat = ("yyyy" + _labelYY.Text + "MM") + _labelMM.Text + "dd" + _labelDD.Text;
            }
            else
            {
              sGetFormat = ("yy" + _labelYY.Text + "MM") + _labelMM.Text + "dd" + _labelDD.Text;
            }
            break;
          }
          case "YYYY/MM":
          {
            if (this.Gengo == GengoType.Seireki)
            {
              sGetFormat = "yyyy" + _labelYY.Text + "MM" + _labelMM.Text;
            }
            else
            {
              sGetFormat = "yy" + _labelYY.Text + "MM" + _labelMM.Text;
            }
            break;
          }
          case "YY/MM/DD":
          {
            if (this.Gengo == GengoType.Seireki)
            {
              sGetFormat = ("yy" + _labelYY.Text + "MM") + _labelMM.Text + "dd" + _labelDD.Text;
            }
            else
            {
              sGetFormat = ("yy" + _labelYY.Text + "MM") + _labelMM.Text + "dd" + _labelDD.Text;
            }
            break;
          }
          case "YY/MM":
          {
            if (this.Gengo == GengoType.Seireki)
            {
              sGetFormat = "yy" + _labelYY.Text + "MM" + _labelMM.Text;
            }
            else
            {
              sGetFormat = "yy" + _labelYY.Text + "MM" + _labelMM.Text;
            }
            break;
          }
        }
        
        try
        {
          if(this.Gengo == GengoType.Seireki)
          {
            // Seireki output uses the current culture. A failure in either branch leaves an empty
            // string.
            sResult = this.DateTimeValue.Value.ToString(sGetFormat);
          }
          else
          {
            sResult = this.DateTimeValue.Value.ToString(sGetFormat, getInfo);
          }
        }
        catch(Exception)
        {
          sResult = string.Empty;
        }
        return sResult;
      }
      set 
      {
        // When the new value differs from the current Text, the flag is raised. This silences the
        // three box TextChanged handlers while DateTimeValue rewrites the boxes, so one
        // TextChanged fires after a successful parse instead of one per box.
        string sTemp = this.Text;
        if (sTemp != value)
        {
          _textTextChangedStop = true;
        }
        DateTime ret;
        sTemp = value;

        // GengoType.Wareki text is parsed with a ja-JP culture using JapaneseCalendar. A failed
        // parse, or an exception from the DateTimeValue setter such as a year not above
        // WarekiHosei, clears the control.
        if(this.Gengo == GengoType.Wareki)
        {
          try
          {
            CultureInfo getInfo = new CultureInfo("ja-JP", true);
            getInfo.DateTimeFormat.Calendar = new JapaneseCalendar();
            if (DateTime.TryParse(sTemp, getInfo, DateTimeStyles.None, out ret))
            {
              this.DateTimeValue = ret;

              if (_textTextChangedStop)
              {
                OnTextChanged(new EventArgs());
              }
            }
            else
            {
              this.Clear();
            }
          }
          catch
          {
            this.Clear();
          }
        }
        else
        {
          // Seireki text is parsed with the current culture. Text that does not parse clears the
          // boxes, together with ID and Entity.
          if(DateTime.TryParse(sTemp, out ret))
          {
            this.DateTimeValue = ret;

            if (_textTextChangedStop)
            {
              OnTextChanged(new EventArgs());
            }
          }
          else
          {
            this.Clear();
          }
        }
        
        // Reset on every path, so later typing in a box raises TextChanged again.
        _textTextChangedStop = false;
      }
    }

    /// <summary>
    /// Set only by the Text setter, while it rewrites the boxes. The box TextChanged handlers check
    /// it before raising the composite TextChanged.
    /// </summary>
    bool _textTextChangedStop = false;
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
    CategoryAttribute("日付表示制御"),
    DescriptionAttribute("日付")]
    public DateTime? DateTimeValue
    {
      get
      {
        if (_format == "MM/DD")
        {
          throw new FormatException("対応していない形式(MM/DD)が指定されました。");
        }

        if (this.IsNull)
        {
          return null;
        }
        // The getter parses the boxes again and assigns the result through the setter. Reading
        // this property therefore rewrites the boxes in normalized form, runs MonthEndFix and can
        // raise DateTimeValueChanged. When the rebuilt date is null, the boxes are cleared.
        string getTime = GetYyyyMmDdText();
        if (getTime.Length > 0)
        {
          DateTimeValue = DateConvert(getTime);
        }
        else
        {
          DateTimeValue = null;
        }

        return _dateTime;
      }
      set
      {
        bool bChanges = false;        
        // Assigning null clears the boxes. The change event fires only if a date was held before.
        if (value == null)
        {
          // When the control holds a date and null is assigned, bChanges is set, so
          // DateTimeValueChanged fires.
          if(!this.IsNull)
          {
            bChanges = true;
          }
          Clear();
        }
        else
        {
          // Compared before the time part is dropped, so a value with a time of day counts as a
          // change even when its date equals the stored one.
          if (_dateTime != (DateTime)value)
          {
            bChanges = true;
          }
          try
          {
            // Round-trips through a date-only string to drop the time: 2024-05-03 14:30 is stored
            // as 2024-05-03 00:00.
            _dateTime = DateTime.Parse(((DateTime)value).ToString("yyyy/MM/dd"));
          }
          catch (Exception)
          {
            Clear();
          }

          //Valueをフォーマットに合わせて表示項目に分解して表示
          if (_gengoType == GengoType.Seireki)
          {
            // 年2桁
            if (_editYY.IntegralCount == 2)
            {
              // Two-digit year box: 2024 is written as 24 and 1995 as 95. A year of 1900 or
              // earlier is written unchanged.
              if (_dateTime.Year >= 2000)
              {
                _editYY.AsInt = _dateTime.Year - 2000;
              }
              else if (_dateTime.Year > 1900)
              {
                _editYY.AsInt = _dateTime.Year - 1900;
              }
              else
              {
                _editYY.AsInt = _dateTime.Year;
              }
            }
            // 年4桁
            else if (_editYY.IntegralCount == 4)
            {
              _editYY.AsInt = _dateTime.Year;
            }
          }
          else
          {
            // Wareki years are stored less WarekiHosei. With 1988, 2019 becomes 31, and a year of
            // 1988 or earlier throws after _dateTime has already been updated.
            if (_dateTime.Year > _warekiHosei)
            {
              _editYY.AsInt = _dateTime.Year - _warekiHosei;
            }
            else
            {
              throw new FormatException("対応していない和暦の年数が指定されました。");
            }
          }

          //年月日をそれぞれのデータに変換
          _editMM.AsInt = _dateTime.Month;
          // Runs after the month is written and before the day, so the day box's Range.Max matches
          // the new month when the day is assigned.
          MonthEndFix();
          _editDD.AsInt = _dateTime.Day;
        }
        // Raised once, after all three boxes hold the new parts.
        if (bChanges)
        {
          OnDateTimeValueChanged(new EventArgs());
        } 
      }
    }
    
    #endregion

    #region 公開メソッド
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public NorlanexDateTextBox()
    {
      // These helpers are created before InitializeComponent. Its Font assignment runs the Font
      // setter and RePaintControl, which read _dateDisplay and _marginLocation.
      _fidFocusMaps = new NorlanexFidFocusMaps();
      _userData = new NorlanexUserData();
      _constUserData = new NorlanexConstUserData();
      _dateDisplay = new DateDisplayText(this);
      _marginLocation = new MarginLocation(this);
      _focusMessage = new NorlanexInputMessage();

      InitializeComponent();
      
      //コンテキストメニューを無効にする
      _editYY.ContextMenu = new ContextMenu();
      // Each box gets its own empty menu, so a right click shows no edit menu and only
      // _mouseRight_Click responds to it.
      _editMM.ContextMenu = new ContextMenu();
      _editDD.ContextMenu = new ContextMenu();
    }

    /// <summary>
    /// 入力のクリア
    /// </summary>
    public void Clear()
    {
      // Every failed parse in Text, AsDBValue, AsDBDate and DateTimeValue comes here, so it also
      // resets ID and Entity, not only the three boxes.
      _editYY.Clear();
      _editMM.Clear();
      _editDD.Clear();
      _ID = 0;
      _entity = null;
    }

    /// <summary>
    /// このオブジェクトのデータ（文字列）を返します 
    /// </summary>
    /// <returns></returns>
    public string ToString()
    {
      string rtn = string.Empty;
      // Joins the raw box text and label text without parsing or checking IsNull. Boxes holding
      // "24", "5" and "3" with labels 年月日 give "24年5月3日".
      rtn = _editYY.Text + _labelYY.Text + _editMM.Text + _labelMM.Text + _editDD.Text + _labelDD.Text;
      return rtn;
    }
    #endregion

    #region 基底処理 オーバーライド
    /// <summary>
    /// 描画情報セットイベント
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
    }
    #endregion

    #region 基底処理 オーバーライド メッセージ処理
    /// <summary>
    /// WndProcメソッド使用時に呼び出されます。
    /// </summary>
    /// <param name="m">Windows FormsのMessageオブジェクト</param>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      // Sees only messages for the UserControl's own window. Messages for the child boxes go to
      // their own windows, which the Enabled setter disables directly.
      switch (m.Msg)
      {
        case 0x0007://WM_SETFOCUS
        {
          if (_bEnabled)
          {
            base.WndProc(ref m);
          }
          else
          {
            // When disabled, focus is not kept. If this control somehow gets focus, the parent is
            // selected instead, and any exception from that is ignored.
            if (this.Focused && this.Parent != null)
            {
              try
              {
                //Focusをイネーブルコントロールの上位に移す
                this.Parent.Select();
              }
              catch (Exception) { }
            }
          }
          break;
        }
        case 0x0201://WM_LBUTTONDOWN
        {
          if (_bEnabled)
          {
            base.WndProc (ref m);
          }
          else
          {
            //なにもしない
          }
          break;
        }
        case 0x0204://WM_RBUTTONDOWN
        {
          if (_bEnabled)
          {
            base.WndProc (ref m);
          }
          else
          {
            //なにもしない
          }
          break;
        }
        case 0x0203://WM_LBUTTONDBLCLK
        {
          if (_bEnabled)
          {
            base.WndProc (ref m);
          }
          else
          {
            //なにもしない
          }
          break;
        }
        case 0x0206://WM_RBUTTONDBLCLK
        {
          if (_bEnabled)
          {
            base.WndProc (ref m);
          }
          else
          {
            //なにもしない
          }
          break;
        }
        case 0x0207://WM_MBUTTONDOWN
        {
          if (_bEnabled)
          {
            base.WndProc (ref m);
          }
          else
          {
            //なにもしない
          }
          break;
        }
        case 0x0209://WM_MBUTTONDBLCLK
        {
          if (_bEnabled)
          {
            base.WndProc (ref m);
          }
          else
          {
            //なにもしない
          }
          break;
        }
        default:
        {
          base.WndProc(ref m);
          break;
        }
      }
    }
    #endregion

    #region 基底処理 オーバーライド フォーカス取得
    /// <summary>
    /// コントロールがフォーカスを取得したときに発生するイベントOnGotFocusをオーバーライドします。
    /// </summary>
    /// <param name="e">コントロールに関連付けられた、イベントに関する情報を保持しているEventArgsです。</param>
    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
    }
    #endregion

    #region 基底処理 オーバーライド フォーカス喪失
    /// <summary>
    /// コントロールがフォーカスを失ったときに発生するイベント OnLostFocusをオーバーライドします。
    /// </summary>
    /// <param name="e">コントロールに関連付けられた、イベントに関する情報を保持しているEventArgsです。 </param>
    protected override void OnLostFocus(EventArgs e)
    {
      base.OnLostFocus(e);
    }

    /// <summary>
    /// OnTabStopChangedをオーバーライドします。
    /// </summary>
    /// <param name="e"></param>
    protected override void OnTabStopChanged(EventArgs e)
    {
      // Suppressed while _stopChanged is set, so the TabStop changes that the Enabled setter makes
      // raise no event.
      if (!_stopChanged)
      {
        base.OnTabStopChanged(e);
      }
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      // this.Enabled is the hiding property in this class. Disabled colors are applied only to
      // borderless boxes, where the control's own surface shows through.
      base.OnEnabledChanged(e);
      if (this.Enabled && base.Enabled)
      {
        if (this.Focused)
        {
          base.BackColor = _focusedBackColor;
          base.ForeColor = _focusedForeColor;
        }
        else
        {
          base.BackColor = _baseBackColor;
        }
      }
      else
      {
        if (this.TextBorderStyle == System.Windows.Forms.BorderStyle.None)
        {
          base.BackColor = _disabledBackColor;
          base.ForeColor = _disabledForeColor;
        }
      }
    }

    #endregion

    #region 基底処理 オーバーライド 入力開始・終了
    protected override void OnEnter(EventArgs e)
    {
      ImeMode = ImeMode.Off;
      base.OnEnter(e);
      // Runs only when focus arrives on the composite control and not straight into a box, such as
      // through Tab order. FocusText then picks which visible box gets it.
      if (!_editYY.Focused && !_editMM.Focused && !_editDD.Focused)
      {
        switch (_startFoucus)
        {
          case StartFocus.YyEdit:
          {
            if (_editYY.Visible)
            {
              _editYY.Focus();
            }
            break;
          }
          case StartFocus.MmEdit:
          {
            if (_editMM.Visible)
            {
              _editMM.Focus();
            }
            break;
          }
          case StartFocus.DdEdit:
          {
            if (_editDD.Visible)
            {
              _editDD.Focus();
            }
            break;
          }
        }
      }
    }

    protected override void OnLeave(EventArgs e)
    {
      // The day is clamped to the month's length first, so 2/31 becomes 2/28 or 2/29 before the
      // date is rebuilt.
      MonthEndFix();
      base.OnLeave(e);

      // Leaving rebuilds the date from the boxes. An incomplete entry, such as a blank day box
      // that is visible, gives an empty string and clears every box.
      string getTime = GetYyyyMmDdText();
      if (getTime.Length > 0)
      {
        DateTimeValue = DateConvert(getTime);
      }
      else
      {
        DateTimeValue = null;
      }

      // The picker lives only while this control has focus.
      if (_datePicker != null && !_datePicker.IsDisposed)
      {
        _datePicker.Dispose();
        _datePicker = null;
      }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
    }
    #endregion

    #region ISupportInitialize
    /// <summary>
    /// 初期化開始
    /// </summary>
    public void BeginInit()
    {
      // Used by ISupportInitialize: IsInitialized on the const user data is false between
      // BeginInit and EndInit.
      _constUserData.IsInitialized = false;
    }

    /// <summary>
    /// 初期化終了
    /// </summary>
    public void EndInit()
    {
      _constUserData.IsInitialized = true;
    }
    #endregion

    #region プライベートメソッド
    /// <summary>
    /// Rows are read by column index: 1, 2 and 3 give the Full, Short and Mark texts and 4 gives a
    /// start date. GetWarekiGengoText filters on the iShortcuts column.
    /// </summary>
    DataTable _warekiTable;

    /// <summary>
    /// WareKiTable作成
    /// </summary>
    void WarekiCreate()
    {
    }

    /// <summary>
    /// 作成したWareKiTableの削除
    /// </summary>
    void WarekiClear()
    {
      // Disposes the table and drops the reference, so GetWarekiGengoText then returns an empty
      // string.
      if (_warekiTable != null)
      {
        _warekiTable.Dispose();
        _warekiTable = null;
      }
    }

    /// <summary>
    /// コントロールの模様を替える
    /// </summary>
    public void RePaintControl()
    {
      // Splitting the pattern on the delimiter gives its parts, such as "YYYY", "MM" and "DD",
      // which decide which boxes are shown.
      string[] sFormat = _format.Split(new Char[] { _delimiter });

      // Assigning a different label text raises that label's TextChanged, which calls this method
      // once more. The nested call finds the texts unchanged, so it goes no deeper.
      _labelYY.Text = _dateDisplay.DisplayYY;
      _labelMM.Text = _dateDisplay.DisplayMM;
      _labelDD.Text = _dateDisplay.DisplayDD;

      _editYY.Visible = false;
      _labelYY.Visible = false;
      _editMM.Visible = false;
      _labelMM.Visible = false;
      _editDD.Visible = false;
      _labelDD.Visible = false;
      if (_gengo == GengoDisplay.None || _gengoType == GengoType.Seireki)
      {
        _labelGen.Visible = false;
      }
      else if (_gengo != GengoDisplay.None)
      {
        _labelGen.Visible = true;
      }
      // _baseLabel is a hidden AutoSize label. Each caption is set into it and its measured width,
      // minus 4, becomes the width of the visible label.
      _baseLabel.Text = _labelYY.Text;
      _labelYY.Size = new System.Drawing.Size(_baseLabel.Size.Width - 4, _baseLabel.Size.Height);
      _baseLabel.Text = _labelMM.Text;
      _labelMM.Size = new System.Drawing.Size(_baseLabel.Size.Width - 4, _baseLabel.Size.Height);
      _baseLabel.Text = _labelDD.Text;
      _labelDD.Size = new System.Drawing.Size(_baseLabel.Size.Width - 4, _baseLabel.Size.Height);

      // All three bordered styles size _baseEdit in the same way: the width of "99" in the current
      // font plus 2 pixels, which is the width of one two-digit box.
      if (this.TextBorderStyle == System.Windows.Forms.BorderStyle.None)
      {
        Graphics g = this.CreateGraphics();
        SizeF size = g.MeasureString("99", this.Font);
        _baseEdit.Size = new Size((int)size.Width + 2, _baseEdit.Size.Height);
        g.Dispose();
      }
      else if (this.TextBorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
      {
        Graphics g = this.CreateGraphics();
        SizeF size = g.MeasureString("99", this.Font);
        _baseEdit.Size = new Size((int)size.Width + 2, _baseEdit.Size.Height);
        g.Dispose();
      }
      else if (this.TextBorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
      {
        Graphics g = this.CreateGraphics();
        SizeF size = g.MeasureString("99", this.Font);
        _baseEdit.Size = new Size((int)size.Width + 2, _baseEdit.Size.Height);
        g.Dispose();
      }

      // sFormat分作成（年・月・日）
      int i;
      for (i = 0; i < sFormat.Length; i++)
      {
        if (sFormat[i].Substring(0, 1) == "Y")
        {
          _editYY.Visible = true;
          _labelYY.Visible = true;
          if (sFormat[i].Length == 2)      // "YY"
          {
            // A four-digit year box is 1.7 times the two-digit width; for example, a _baseEdit
            // width of 20 gives 34.
            _editYY.Size = _baseEdit.Size;
          }
          else                             // "YYYY"
          {
            _editYY.Size = new System.Drawing.Size((int)(_baseEdit.Size.Width * 1.7), _editYY.Size.Height);
          }
        }
        if (sFormat[i].Substring(0, 1) == "M")
        {
          _editMM.Visible = true;
          _labelMM.Visible = true;
        }
        if (sFormat[i].Substring(0, 1) == "D")
        {
          _editDD.Visible = true;
          _labelDD.Visible = true;
        }
      }
      // BoxWidth is added after the base widths have been set, so repeated repaints do not make
      // the boxes wider each time.
      _editYY.Size = new System.Drawing.Size(_editYY.Width + _marginLocation.BoxWidth, _editYY.Height);
      _editMM.Size = new System.Drawing.Size(_baseEdit.Width + _marginLocation.BoxWidth, _editMM.Height);
      _editDD.Size = new System.Drawing.Size(_baseEdit.Width + _marginLocation.BoxWidth, _editDD.Height);

      // Visible parts are placed from left to right, starting at LocationHosei.Left, with
      // LocationHosei.Space after each one. Hidden parts use no space.
      int x = _marginLocation.Left;

      if(_labelGen.Visible)
      {
        _labelGen.Location = new System.Drawing.Point(x, _labelGen.Location.Y);
        x += (_labelGen.Width + _marginLocation.Space);
      }
      if (_editYY.Visible)
      {
        _editYY.Location = new System.Drawing.Point(x, _editYY.Location.Y);
        x += (_editYY.Width + _marginLocation.Space);
      }
      if (_labelYY.Visible)
      {
        _labelYY.Location = new System.Drawing.Point(x, _labelYY.Location.Y);
        x += (_labelYY.Width + _marginLocation.Space);
      }
      if (_editMM.Visible)
      {
        _editMM.Location = new System.Drawing.Point(x, _editMM.Location.Y);
        x += (_editMM.Width + _marginLocation.Space);
      }
      if (_labelMM.Visible)
      {
        _labelMM.Location = new System.Drawing.Point(x, _labelMM.Location.Y);
        x += (_labelMM.Width + _marginLocation.Space);
      }
      if (_editDD.Visible)
      {
        _editDD.Location = new System.Drawing.Point(x, _editDD.Location.Y);
        x += (_editDD.Width + _marginLocation.Space);
      }
      if (_labelDD.Visible)
      {
        _labelDD.Location = new System.Drawing.Point(x, _labelDD.Location.Y);
        x += (_labelDD.Width + _marginLocation.Space);
      }
      // Refresh paints the new layout at once.
      this.Refresh();
    }

    /// <summary>
    /// 元号が設定された時の動作
    /// </summary>
    /// <param name="iShortcuts"></param>
    void WarekiGengoTextChange(int iShortcuts)
    {
      //元号ラベルの表示を変更する
      _labelGen.Text = GetWarekiGengoText(iShortcuts);
    }

    string GetWarekiGengoText(int iShortcuts)
    {
      // Without a table, or without a row whose iShortcuts equals the argument, the result is an
      // empty string. GengoDisplay.None also gives an empty string.
      if (_warekiTable == null)
      {
        return string.Empty;
      }

      string sResult = string.Empty;

      //同じ番号を見つける
      Object objText = null;

      DataRow[] rows;
      rows = _warekiTable.Select("iShortcuts=" + iShortcuts.ToString());

      if (rows.Length > 0)
      {
        switch (_gengo)
        {
          case GengoDisplay.Full:
            objText = rows[0][1];
            break;
          case GengoDisplay.Short:
            objText = rows[0][2];
            break;
          case GengoDisplay.Mark:
            objText = rows[0][3];
            break;
        }
        if (objText != null)
        {
          sResult = objText.ToString();
        }
      }

      return sResult;
    }

    /// <summary>
    /// 入力値を西暦の年/月/日形式の文字列で取得
    /// </summary>
    /// <returns></returns>
    string GetYyyyMmDdText()
    {
      string sYyMmDd = string.Empty;
      // All zero means nothing is entered. A visible box that is blank or zero also gives an empty
      // string, so callers treat the entry as incomplete.
      if (_editYY.AsInt + _editMM.AsInt + _editDD.AsInt == 0)
      {
        return sYyMmDd;
      }

      if (_editYY.Text.Length == 0 && _editYY.Visible)
      {
        return sYyMmDd;
      }

      // A hidden box is allowed to be zero. With "YYYY/MM", for example, this builds "2024/5/0",
      // and DateConvert later turns that into day 1.
      if (_editMM.AsInt == 0 && _editMM.Visible)
      {
        return sYyMmDd;
      }

      if (_editDD.AsInt == 0 && _editDD.Visible)
      {
        return sYyMmDd;
      }

      // 年2桁
      if (_gengoType == GengoType.Seireki && _editYY.IntegralCount == 2)
      {
        // The two-digit century follows YY2000: with 90, 24 gives "2024/..." and 95 gives
        // "1995/...". The separator here is always '/', and DateTimeText changes it to the current
        // delimiter.
        if(_yy2000 >= _editYY.AsInt)
        {
          sYyMmDd = (_editYY.AsInt + 2000).ToString() + "/" + _editMM.AsInt.ToString() + "/" + 
                    _editDD.AsInt.ToString();
        }
        else
        {
          sYyMmDd = (_editYY.AsInt + 1900).ToString() + "/" + _editMM.AsInt.ToString() + "/" +
                    _editDD.AsInt.ToString();
        }
      }
      else if (_gengoType == GengoType.Seireki && _editYY.IntegralCount == 4)
      {
        sYyMmDd = _editYY.AsInt.ToString() + "/" + _editMM.AsInt.ToString() + "/" + _editDD.AsInt.ToString();
      }
      else if (_gengoType == GengoType.Wareki)
      {
        // Wareki years add WarekiHosei: 6 with 1988 gives "1994/...".
        sYyMmDd = (_editYY.AsInt + _warekiHosei).ToString() + "/" + _editMM.AsInt.ToString() + "/" + _editDD.AsInt.ToString();
      }

      return sYyMmDd;
    }

    /// <summary>
    /// 全角文字や数字・マスク文字以外の文字を区切り文字に置き換える
    /// </summary>
    /// <returns></returns>
    string DateTimeText(string text)
    {
      // Each character that takes more than one Shift_JIS byte, or that is neither a digit nor a
      // mask character, is replaced by the delimiter one-for-one, so the length stays the same.
      // "2024-5-3" becomes "2024/5/3" when the delimiter is '/'.
      string sResult = text;
        if (text.Length > 0)
        {
          string sChar;
          for (int i = 0; i < text.Length; i++)
          {
            sChar = text.Substring(i, 1);
            if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(sChar) != 1)
            {
              text = text.Remove(i, 1);
              text = text.Insert(i, _delimiter.ToString());
            }
            else if (!(Char.IsDigit(sChar, 0) || 
                      (sChar.Equals(_mask.ToString())) ||
                      (sChar.Equals(_maskInput.ToString()))))
            {
              text = text.Remove(i, 1);
              text = text.Insert(i, _delimiter.ToString());
            }
          }
          sResult = text;

          // A single trailing delimiter is dropped, so "2024/5/" becomes "2024/5".
          sChar = text.Substring(text.Length - 1, 1);
          if (sChar.Equals(_delimiter.ToString()))
          {
              sResult = text.Remove(text.Length - 1);
          }
        }
        return sResult;
    }

    /// <summary>
    /// 日付文字列が入ってきた時にdelimiter区切りにする修正を掛ける
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    DateTime? DateConvert(string text)
    {
      text = DateTimeText(text);

      if (_format.Length > 0 && text.Length > 0)
      {
        // Mask characters inside each part become '0', so with '_' as the input mask "_5" is read
        // as "05".
        string[] sSpilit = text.Split(new Char[] { _delimiter });
        int i;
        int j;
        for (i = 0; i < sSpilit.Length; i++)
        {
          for (j = 0; j < sSpilit[i].Length; j++)
          {
            if (!Char.IsDigit(sSpilit[i], j))
            {
              if (sSpilit[i].Substring(j, 1) == _mask.ToString() ||
                  sSpilit[i].Substring(j, 1) == _maskInput.ToString())
              {
                sSpilit[i] = sSpilit[i].Remove(j, 1);
                sSpilit[i] = sSpilit[i].Insert(j, "0");

              }
            }
          }
        }

        // The first and last letters of _format choose the parts. Y..D uses year, month and day,
        // Y..M uses year and month with day 1, and M..D uses the month and day with year 1. An
        // invalid date gives null, which the callers turn into a cleared control.
        if (String.Compare("Y", _format.Substring(0, 1), true) == 0 &&
            String.Compare("D", _format.Substring(_format.Length - 1, 1), true) == 0)
        {
          try
          {
            return new DateTime(int.Parse(sSpilit[0]), int.Parse(sSpilit[1]), int.Parse(sSpilit[2]));
          }
          catch (Exception)
          {
          }
        }
        else if (String.Compare("Y", _format.Substring(0, 1), true) == 0 &&
                 String.Compare("M", _format.Substring(_format.Length - 1, 1), true) == 0)
        {
          try
          {
            return new DateTime(int.Parse(sSpilit[0]), int.Parse(sSpilit[1]), 1);
          }
          catch (Exception)
          {
          }
        }
        else if (String.Compare("M", _format.Substring(0, 1), true) == 0 &&
                 String.Compare("D", _format.Substring(_format.Length - 1, 1), true) == 0)
        {
          try
          {
            return new DateTime(1, int.Parse(sSpilit[1]), int.Parse(sSpilit[2]));
          }
          catch (Exception)
          {
          }
        }
      }

      return null;
    }

    /// <summary>
    /// 年月でうるう年の値を設定
    /// </summary>
    void MonthEndFix()
    {
      int iLearDay;
      int iDay;

      // With no month, the day limit stays at the widest value, 31.
      if (_editMM.Text.Length == 0)
      {
        _editDD.Range.Max = 31;
      }
      else
      {
        if (_editYY.Text.Length == 0)
        {
          // With no year, February is limited to 28, since a leap year cannot be known.
          switch (_editMM.AsInt)
          {
            case 1: _editDD.Range.Max = 31; break;
            case 2: _editDD.Range.Max = 28; break;
            case 3: _editDD.Range.Max = 31; break;
            case 4: _editDD.Range.Max = 30; break;
            case 5: _editDD.Range.Max = 31; break;
            case 6: _editDD.Range.Max = 30; break;
            case 7: _editDD.Range.Max = 31; break;
            case 8: _editDD.Range.Max = 31; break;
            case 9: _editDD.Range.Max = 30; break;
            case 10: _editDD.Range.Max = 31; break;
            case 11: _editDD.Range.Max = 30; break;
            case 12: _editDD.Range.Max = 31; break;
            default: break;
          }
        }
        else
        {
          iLearDay = 28;
          // With a year, the Year property decides February: 2024 gives 29 and 2023 gives 28.
          if (Year > 0 && DateTime.IsLeapYear(Year))
          {
            iLearDay = 29;
          }
          switch (_editMM.AsInt)
          {
            case 1: _editDD.Range.Max = 31; break;
            case 2: _editDD.Range.Max = iLearDay; break;
            case 3: _editDD.Range.Max = 31; break;
            case 4: _editDD.Range.Max = 30; break;
            case 5: _editDD.Range.Max = 31; break;
            case 6: _editDD.Range.Max = 30; break;
            case 7: _editDD.Range.Max = 31; break;
            case 8: _editDD.Range.Max = 31; break;
            case 9: _editDD.Range.Max = 30; break;
            case 10: _editDD.Range.Max = 31; break;
            case 11: _editDD.Range.Max = 30; break;
            case 12: _editDD.Range.Max = 31; break;
            default: break;
          }
        }
      }

      // Clamps the day to the new limit: 31 entered for April becomes 30.
      iDay = _editDD.AsInt;
      while (_editDD.Range.Max < iDay)
      {
        iDay--;
      }
      if (iDay != _editDD.AsInt)
      {
        _editDD.AsInt = iDay;
      }
    }
    #endregion

    #region イベントハンドラ PreviewKey,KeyDown,LostFocus
    private void _editYY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Shift+Tab from the year box gets no special handling, so normal focus movement applies.
      if((e.Modifiers & Keys.Shift) == Keys.Shift &
         e.KeyCode == Keys.Tab)
      {
      }
      else if (e.KeyCode == Keys.Tab)
      {
        // IsInputKey keeps Tab from running the form's own Tab handling, so focus moves only to
        // the next box.
        e.IsInputKey = true;
        _editMM.Focus();
      }
    }

    private void _editMM_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if ((e.Modifiers & Keys.Shift) == Keys.Shift &
         e.KeyCode == Keys.Tab)
      {
        if (_editYY.Visible)
        {
          e.IsInputKey = true;
          _editYY.Focus();
        }
      }
      else if (e.KeyCode == Keys.Tab)
      {
        if (_editDD.Visible)
        {
          e.IsInputKey = true;
          _editDD.Focus();
        }
      }
    }

    private void _editDD_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if ((e.Modifiers & Keys.Shift) == Keys.Shift &
         e.KeyCode == Keys.Tab)
      {
        if (_editMM.Visible)
        {
          e.IsInputKey = true;
          _editMM.Focus();
        }
      }
    }

    private void _editYY_KeyDown(object sender, KeyEventArgs e)
    {
      if (!e.Shift)
      {
        // Return, or Right with the caret at the end, moves to the month box. Up and Down go to
        // ChangeFocusFid only when FocusControlType is Fid. Nothing happens while Shift is held.
        if (e.KeyCode == Keys.Right ||
            e.KeyCode == Keys.Return ||
            e.KeyCode == Keys.Up ||
            e.KeyCode == Keys.Down)
        {
          if (e.KeyCode == Keys.Return)
          {
            _editMM.Focus();
          }
          else if (e.KeyCode == Keys.Right)
          {
            if (_editYY.SelectionLength == 0 &&
                _editYY.SelectionStart == _editYY.Text.Length)
            {
              _editMM.Focus();
            }
          }
          else
          {
            if (_focusControlType == NorlanexFocusControlType.Fid)
            {
              NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
            }
          }
        }
        else if (e.KeyCode == Keys.Left)
        {
          // Left moves out of the control only from caret position 0 with no selection, so
          // ordinary caret movement inside the box still works.
          if (_editYY.SelectionLength == 0 && _editYY.SelectionStart == 0)
          {
            if (_focusControlType == NorlanexFocusControlType.Fid)
            {
              NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
            }
          }
        }
        else if (e.KeyCode == Keys.Escape)
        {
          if (_datePicker != null && _datePicker.IsDisposed == false)
          {
            _datePicker.Close();
          }
        }
      }
    }

    private void _editMM_KeyDown(object sender, KeyEventArgs e)
    {
      if (!e.Shift)
      {
        if (e.KeyCode == Keys.Right ||
            e.KeyCode == Keys.Return ||
            e.KeyCode == Keys.Up ||
            e.KeyCode == Keys.Down)
        {
          // When the day box is shown, Return and Right go to it. With "YYYY/MM" or "YY/MM" the
          // month box is the last box, so those keys leave the control through ChangeFocusFid.
          if (_editDD.Visible)
          {
            if (e.KeyCode == Keys.Return)
            {
              _editDD.Focus();
            }
            else if (e.KeyCode == Keys.Right)
            {
              if (_editMM.SelectionLength == 0 &&
                  _editMM.SelectionStart == _editMM.Text.Length && _editDD.Visible)
              {
                _editDD.Focus();
              }
            }
            else
            {
              if (_focusControlType == NorlanexFocusControlType.Fid)
              {
                NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
              }
            }
          }
          else
          {
            if (e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down)
            {
              if (_focusControlType == NorlanexFocusControlType.Fid)
              {
                NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
              }
            }
            else if (e.KeyCode == Keys.Right)
            {
              if (_editMM.SelectionLength == 0 &&
                  _editMM.SelectionStart == _editMM.Text.Length)
              {
                if (_focusControlType == NorlanexFocusControlType.Fid)
                {
                  NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                }
              }
            }
          }
        }
        else if (e.KeyCode == Keys.Left)
        {
          if (_editYY.Visible)
          {
            if (_editMM.SelectionStart == 0 && _editMM.SelectionLength == 0)
            {
              _editYY.Focus();
            }
          }
          else
          {
            if (_editMM.SelectionLength == 0 && _editMM.SelectionStart == 0)
            {
              if (_focusControlType == NorlanexFocusControlType.Fid)
              {
                NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
              }
            }
          }
        }
        else if (e.KeyCode == Keys.Escape)
        {
          if (_datePicker != null && _datePicker.IsDisposed == false)
          {
            _datePicker.Close();
          }
        }
      }
    }

    private void _editDD_KeyDown(object sender, KeyEventArgs e)
    {
      if (!e.Shift)
      {
        if (e.KeyCode == Keys.Return ||
            e.KeyCode == Keys.Up ||
            e.KeyCode == Keys.Down)
        {
          // The day box is always the last box, so Return, Up and Down, and Right at the end of
          // the text, all leave the control through ChangeFocusFid.
          if (_focusControlType == NorlanexFocusControlType.Fid)
          {
            NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
          }
        }
        else if (e.KeyCode == Keys.Right)
        {
          if (_editDD.SelectionLength == 0 &&
              _editDD.SelectionStart == _editDD.Text.Length)
          {
            if (_focusControlType == NorlanexFocusControlType.Fid)
            {
              NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
            }
          }
        }
        else if (e.KeyCode == Keys.Left)
        {
          if (_editDD.SelectionLength == 0 && _editDD.SelectionStart == 0)
          {
            if (_editMM.Visible)
            {
              _editMM.Focus();
            }
          }
        }
        else if (e.KeyCode == Keys.Escape)
        {
          if (_datePicker != null && _datePicker.IsDisposed == false)
          {
            _datePicker.Close();
          }
        }
      }
    }
    
    private void _editYY_Leave(object sender, EventArgs e)
    {
    }

    private void _editMM_Leave(object sender, EventArgs e) 
    {
    }
    private void _editDD_Leave(object sender, EventArgs e) 
    {
    }

    private void _editMM_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (_readOnly)
      {
        e.Handled = true;
        return;
      }
      if (Char.IsDigit(e.KeyChar))
      {
        string text = _editMM.Text;

        int iData = 0;
        // When the whole text is selected, the new digit replaces it; for example, typing 5 over a
        // selected "12" gives "5".
        if (_editMM.SelectionLength == text.Length)
        {
          _editMM.Text = string.Empty;
          text = string.Empty;
        }
        // Checks the text that would result from the key. With "1" and the caret at the end,
        // typing 3 gives 13, which is over 12, so the key is swallowed. Every non-digit character
        // is swallowed as well.
        text = text.Insert(_editMM.SelectionStart, e.KeyChar.ToString());
        if (int.TryParse(text, out iData))
        {
          if (iData > 12)
          {
            e.Handled = true;
            return;
          }
        }
      }
      else
      {
        e.Handled = true;
      }
    }

    private void _editDD_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (_readOnly)
      {
        e.Handled = true;
        return;
      }
      if (Char.IsDigit(e.KeyChar))
      {
        string text = _editDD.Text;

        int iData = 0;
        if (_editDD.SelectionLength == text.Length)
        {
          _editDD.Text = string.Empty;
          text = string.Empty;
        }

        text = text.Insert(_editDD.SelectionStart, e.KeyChar.ToString());
        if (int.TryParse(text, out iData))
        {
          // The limit is the Range.Max that MonthEndFix set when the day box was entered. In
          // April, typing 1 after "3" gives 31, which is over 30, so it is rejected.
          if (iData > _editDD.Range.Max)
          {
            e.Handled = true;
            return;
          }
        }
      }
      else
      {
        e.Handled = true;
      }
    }
    #endregion

    #region イベント
    private void _labelYY_TextChanged(object sender, EventArgs e)
    {
      // Changing a label's caption changes its width, so the whole layout is measured and placed
      // again.
      RePaintControl();
    }

    private void _labelMM_TextChanged(object sender, EventArgs e)
    {
      RePaintControl();
    }

    private void _labelDD_TextChanged(object sender, EventArgs e)
    {
      RePaintControl();
    }

    private void _editYY_Enter(object sender, EventArgs e)
    {
      _editYY.FocusMessage = _focusMessage;
    }

    private void _editMM_Enter(object sender, EventArgs e)
    {
      _editMM.FocusMessage = _focusMessage;
    }

    private void _editDD_Enter(object sender, EventArgs e)
    {
      _editDD.FocusMessage = _focusMessage;
      // Sets the day limit from the current year and month before any digit is typed, because
      // _editDD_KeyPress depends on it.
      MonthEndFix(); 
    }

    private void _editYY_Validated(object sender, EventArgs e)
    {
      // A changed year can change February's length, so the day limit and day value are checked
      // again.
      MonthEndFix();
    }

    private void _editMM_Validated(object sender, EventArgs e)
    {
      MonthEndFix();
    }

    private void _editYY_TextChanged(object sender, EventArgs e)
    {
      if(_editYY.Focused)
      {
        // Focus moves on automatically once the box holds IntegralCount characters, such as two
        // digits with "YY". The Focused test keeps writes from code from moving focus.
        if (_editYY.Text.Length == _editYY.IntegralCount && _editMM.Visible)
        {
          _editMM.Focus();
        }
      }
      // Each box edit raises the composite TextChanged unless the Text setter is running and will
      // raise one event itself.
      if (!_textTextChangedStop)
      {
        OnTextChanged(new EventArgs());
      }
    }

    private void _editMM_TextChanged(object sender, EventArgs e)
    {
      if(_editMM.Focused)
      {
        if (_editMM.Text.Length == _editMM.IntegralCount && _editDD.Visible)
        {
          _editDD.Focus();
        }
      }
      if (!_textTextChangedStop)
      {
        OnTextChanged(new EventArgs());
      }
    }

    private void _editDD_TextChanged(object sender, EventArgs e)
    {
      if (!_textTextChangedStop)
      {
        OnTextChanged(new EventArgs());
      }
    }
    #endregion

    #region 変更イベント

    /// <summary>
    /// テキストが変更された時のイベント
    /// </summary>
    protected new void OnTextChanged(EventArgs e)
    {
      // Hides Control.OnTextChanged and raises only the TextChanged event declared in this class.
      if (TextChanged != null)
      {
        TextChanged(this, e);
      }
    }

    /// <summary>
    /// DateTimeValueが変更された時のイベント
    /// </summary>
    protected void OnDateTimeValueChanged(EventArgs e)
    {
      if (DateTimeValueChanged != null)
      {
        DateTimeValueChanged(this, e);
      }
    }
    #endregion

    DatePicker _datePicker;

    /// <summary>
    /// 右クリックで日付選択画面を表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _mouseRight_Click(object sender, MouseEventArgs e)
    {
      // Wired to MouseDown on all three boxes, so a right button press on any box opens the date
      // picker.
      if (e.Button == MouseButtons.Right)
      {
        ShowDatePickerForm();
      }
    }

    /// <summary>
    /// 日付選択画面を表示
    /// </summary>
    void ShowDatePickerForm()
    {
      // Does nothing when the control is not on a form. An open picker is shown again instead of
      // creating a second one.
      if (this.ParentForm != null)
      {
        if (_datePicker != null && _datePicker.IsDisposed == false)
        {
          _datePicker.Show();
        }
        else
        {
          // The new picker is owned by the parent form. OnLeave disposes it and Escape in any box
          // closes it.
          _datePicker = new DatePicker(this);
          _datePicker.Show(this.ParentForm);
        }
      }
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label _labelGen;
    /// <summary>
    /// The year box's IntegralCount and MaxLength switch between 2 and 4 with Format. The Year,
    /// IsNull and GetYyyyMmDdText rules branch on IntegralCount.
    /// </summary>
    private NorlanexNumericTextBox _editYY;
    private System.Windows.Forms.Label _labelYY;
    private NorlanexNumericTextBox _editMM;
    private System.Windows.Forms.Label _labelMM;
    private NorlanexNumericTextBox _editDD;
    /// <summary>
    /// Hidden box used only to measure the two-digit width in RePaintControl. The month and day
    /// boxes, and the two-digit year box, take their width from it.
    /// </summary>
    private NorlanexNumericTextBox _baseEdit;
    /// <summary>
    /// Hidden AutoSize label that RePaintControl fills with each caption in turn to measure how
    /// wide that caption's label must be.
    /// </summary>
    private System.Windows.Forms.Label _baseLabel;
    private System.Windows.Forms.Label _labelDD;

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
		{
      this._labelGen = new System.Windows.Forms.Label();
      this._labelYY = new System.Windows.Forms.Label();
      this._labelMM = new System.Windows.Forms.Label();
      this._labelDD = new System.Windows.Forms.Label();
      this._baseLabel = new System.Windows.Forms.Label();
      this._editYY = new Norlanex.Win.Controls.NorlanexNumericTextBox();
      this._editMM = new Norlanex.Win.Controls.NorlanexNumericTextBox();
      this._editDD = new Norlanex.Win.Controls.NorlanexNumericTextBox();
      this._baseEdit = new Norlanex.Win.Controls.NorlanexNumericTextBox();
      this.SuspendLayout();
      //
      //_labelGen
      //
      this._labelGen.Location = new System.Drawing.Point(0, 4);
      this._labelGen.Name = "_labelGen";
      this._labelGen.Size = new System.Drawing.Size(35, 13);
      this._labelGen.TabIndex = 6;
      this._labelGen.Text = "平成";
      this._labelGen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._labelGen.Visible = false;
      //
      //_labelYY TextChanged
      //
      this._labelYY.Location = new System.Drawing.Point(20, 4);
      this._labelYY.Name = "_labelYY";
      this._labelYY.Size = new System.Drawing.Size(17, 13);
      this._labelYY.TabIndex = 1;
      this._labelYY.Text = "年";
      this._labelYY.TextChanged += new System.EventHandler(this._labelYY_TextChanged);
      //
      //_labelMM TextChanged
      //
      this._labelMM.Location = new System.Drawing.Point(57, 4);
      this._labelMM.Name = "_labelMM";
      this._labelMM.Size = new System.Drawing.Size(17, 13);
      this._labelMM.TabIndex = 3;
      this._labelMM.Text = "月";
      this._labelMM.TextChanged += new System.EventHandler(this._labelMM_TextChanged);
      //
      //_labelDD TextChanged
      //
      this._labelDD.Location = new System.Drawing.Point(94, 4);
      this._labelDD.Name = "_labelDD";
      this._labelDD.Size = new System.Drawing.Size(17, 13);
      this._labelDD.TabIndex = 5;
      this._labelDD.Text = "日";
      this._labelDD.TextChanged += new System.EventHandler(this._labelDD_TextChanged);
      //
      //_baseLabel
      //
      this._baseLabel.AutoSize = true;
      this._baseLabel.Location = new System.Drawing.Point(116, 4);
      this._baseLabel.Name = "_baseLabel";
      this._baseLabel.Size = new System.Drawing.Size(21, 13);
      this._baseLabel.TabIndex = 8;
      this._baseLabel.Text = "**";
      this._baseLabel.Visible = false;
      //
      //_editYY 
      //
      this._editYY.DecimalDigits = 0;
      this._editYY.Delimiter = '\0';
      this._editYY.Delimits = false;
      this._editYY.Fid = 0;
      this._editYY.FidFocusMaps.Cr = 0;
      this._editYY.FidFocusMaps.Down = 0;
      this._editYY.FidFocusMaps.Left = 0;
      this._editYY.FidFocusMaps.Right = 0;
      this._editYY.FidFocusMaps.Up = 0;
      this._editYY.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
      this._editYY.FocusMessage.InputMessage = "";
      this._editYY.Format = "#\0##0";
      this._editYY.IntegralCount = 2;
      this._editYY.Location = new System.Drawing.Point(0, 1);
      this._editYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this._editYY.MinusDisplay = false;
      this._editYY.Name = "_editYY";
      this._editYY.Range.Max = 9999;
      this._editYY.Range.Min = 0;
      this._editYY.RangeCheck = true;
      this._editYY.Size = new System.Drawing.Size(20, 20);
      this._editYY.TabIndex = 0;
      this._editYY.TabStop = false;
      this._editYY.UserData.Int1 = 0;
      this._editYY.UserData.Int2 = 0;
      this._editYY.UserData.Str1 = "";
      this._editYY.UserData.Str2 = "";
      this._editYY.Value = null;
      this._editYY.WordWrap = false;
      this._editYY.TextChanged += new System.EventHandler(this._editYY_TextChanged);
      this._editYY.Enter += new System.EventHandler(this._editYY_Enter);
      this._editYY.KeyDown += new System.Windows.Forms.KeyEventHandler(this._editYY_KeyDown);
      this._editYY.Leave += new System.EventHandler(this._editYY_Leave);
      this._editYY.MouseDown += new System.Windows.Forms.MouseEventHandler(this._mouseRight_Click);
      this._editYY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._editYY_PreviewKeyDown);
      this._editYY.Validated += new System.EventHandler(this._editYY_Validated);
      //
      //_editMM 
      //
      this._editMM.DecimalDigits = 0;
      this._editMM.Delimiter = '\0';
      this._editMM.Delimits = false;
      this._editMM.Fid = 0;
      this._editMM.FidFocusMaps.Cr = 0;
      this._editMM.FidFocusMaps.Down = 0;
      this._editMM.FidFocusMaps.Left = 0;
      this._editMM.FidFocusMaps.Right = 0;
      this._editMM.FidFocusMaps.Up = 0;
      this._editMM.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
      this._editMM.FocusMessage.InputMessage = "";
      this._editMM.Format = "#\0##0";
      this._editMM.IntegralCount = 2;
      this._editMM.Location = new System.Drawing.Point(37, 1);
      this._editMM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this._editMM.MinusDisplay = false;
      this._editMM.Name = "_editMM";
      this._editMM.Range.Max = 12;
      this._editMM.Range.Min = 0;
      this._editMM.RangeCheck = true;
      this._editMM.Size = new System.Drawing.Size(20, 20);
      this._editMM.TabIndex = 2;
      this._editMM.TabStop = false;
      this._editMM.UserData.Int1 = 0;
      this._editMM.UserData.Int2 = 0;
      this._editMM.UserData.Str1 = "";
      this._editMM.UserData.Str2 = "";
      this._editMM.Value = null;
      this._editMM.WordWrap = false;
      this._editMM.ZeroDisplay = false;      
      this._editMM.TextChanged += new System.EventHandler(this._editMM_TextChanged);
      this._editMM.Enter += new System.EventHandler(this._editMM_Enter);
      this._editMM.KeyDown += new System.Windows.Forms.KeyEventHandler(this._editMM_KeyDown);
      this._editMM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._editMM_KeyPress);
      this._editMM.Leave += new System.EventHandler(this._editMM_Leave);
      this._editMM.MouseDown += new System.Windows.Forms.MouseEventHandler(this._mouseRight_Click);
      this._editMM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._editMM_PreviewKeyDown);
      this._editMM.Validated += new System.EventHandler(this._editMM_Validated);
      //
      //_editDD 
      //
      this._editDD.DecimalDigits = 0;
      this._editDD.Delimiter = '\0';
      this._editDD.Delimits = false;
      this._editDD.Fid = 0;
      this._editDD.FidFocusMaps.Cr = 0;
      this._editDD.FidFocusMaps.Down = 0;
      this._editDD.FidFocusMaps.Left = 0;
      this._editDD.FidFocusMaps.Right = 0;
      this._editDD.FidFocusMaps.Up = 0;
      this._editDD.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
      this._editDD.FocusMessage.InputMessage = "";
      this._editDD.Format = "#\0##0";
      this._editDD.IntegralCount = 2;
      this._editDD.Location = new System.Drawing.Point(74, 1);
      this._editDD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this._editDD.MinusDisplay = false;
      this._editDD.Name = "_editDD";
      this._editDD.Range.Max = 31;
      this._editDD.Range.Min = 0;
      this._editDD.RangeCheck = true;
      this._editDD.Size = new System.Drawing.Size(20, 20);
      this._editDD.TabIndex = 4;
      this._editDD.TabStop = false;
      this._editDD.UserData.Int1 = 0;
      this._editDD.UserData.Int2 = 0;
      this._editDD.UserData.Str1 = "";
      this._editDD.UserData.Str2 = "";
      this._editDD.Value = null;
      this._editDD.WordWrap = false;
      this._editDD.ZeroDisplay = false;
      this._editDD.TextChanged += new System.EventHandler(this._editDD_TextChanged);
      this._editDD.Enter += new System.EventHandler(this._editDD_Enter);
      this._editDD.KeyDown += new System.Windows.Forms.KeyEventHandler(this._editDD_KeyDown);
      this._editDD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._editDD_KeyPress);
      this._editDD.Leave += new System.EventHandler(this._editDD_Leave);
      this._editDD.MouseDown += new System.Windows.Forms.MouseEventHandler(this._mouseRight_Click);
      this._editDD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this._editDD_PreviewKeyDown);
      //
      //_baseEdit 
      //
      this._baseEdit.DecimalDigits = 0;
      this._baseEdit.Delimiter = '\0';
      this._baseEdit.Delimits = false;
      this._baseEdit.DisabledBackColor = System.Drawing.SystemColors.Window;
      this._baseEdit.Fid = 0;
      this._baseEdit.FidFocusMaps.Cr = 0;
      this._baseEdit.FidFocusMaps.Down = 0;
      this._baseEdit.FidFocusMaps.Left = 0;
      this._baseEdit.FidFocusMaps.Right = 0;
      this._baseEdit.FidFocusMaps.Up = 0;
      this._baseEdit.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
      this._baseEdit.FocusedBackColor = System.Drawing.SystemColors.Window;
      this._baseEdit.FocusMessage.InputMessage = "";
      this._baseEdit.Format = "#\0##0";
      this._baseEdit.IntegralCount = 2;
      this._baseEdit.Location = new System.Drawing.Point(36, 1);
      this._baseEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this._baseEdit.Name = "_baseEdit";
      this._baseEdit.Range.Max = 31;
      this._baseEdit.Range.Min = 0;
      this._baseEdit.RangeCheck = true;
      this._baseEdit.Size = new System.Drawing.Size(19, 20);
      this._baseEdit.TabIndex = 7;
      this._baseEdit.TabStop = false;
      this._baseEdit.UserData.Int1 = 0;
      this._baseEdit.UserData.Int2 = 0;
      this._baseEdit.UserData.Str1 = "";
      this._baseEdit.UserData.Str2 = "";
      this._baseEdit.Value = null;
      this._baseEdit.Visible = false;
      this._baseEdit.WordWrap = false;
      this._baseEdit.ZeroDisplay = false;
      //
      //NorlanexDateTextBox Contorols
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.Controls.Add(this._editYY);
      this.Controls.Add(this._editMM);
      this.Controls.Add(this._editDD);
      this.Controls.Add(this._labelGen);
      this.Controls.Add(this._labelYY);
      this.Controls.Add(this._labelMM);
      this.Controls.Add(this._labelDD);
      this.Controls.Add(this._baseLabel);
      this.Controls.Add(this._baseEdit);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ForeColor = System.Drawing.SystemColors.WindowText;
      this.Name = "NorlanexDateTextBox";
      this.Size = new System.Drawing.Size(140, 25);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
