/*
 * Provides a label whose base background stays transparent and which paints its own fill, border
 * and rounded outline before the Label text. Property setters store values and invalidate; the
 * label also invalidates when its colour list raises Changed or the gradient settings raise
 * ChangeEventHandler, so all drawing happens in OnPaint. OnPaint picks a plain rectangle or a
 * rounded path by Curvature, fills it with a solid BackColor or a brush from GetGradientBrush,
 * strokes the border, then calls base.OnPaint for the text. GetGradientBrush builds the blend from
 * either the evenly spaced colour list or start, middle and end colours with fixed-width edge
 * bands.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// NorlanexLabelクラス
	/// </summary>
	[ToolboxItem(true)]
	public class NorlanexLabel : Label
	{

		//Labelクラスとの違い
		/*
		1.背景色属性を透過の設定にしてある。
		 */

        #region メンバ変数

        private NorlanexBorderStyle _borderStyle;
        /// <summary>
        /// Used by this class's own border drawing for Solid and dashed styles; FixedSingle and
        /// Fixed3D are drawn by the base Label border instead.
        /// </summary>
        private Color _borderColor = System.Drawing.SystemColors.ControlDark;
        private int _borderWidth;
        private NorlanexGradientMode _gradientMode = NorlanexGradientMode.None;
        private NorlanexColorCollections _gradientColors;
        /// <summary>
        /// Kept apart from base.BackColor, which the constructor sets to Transparent; the fills in
        /// OnPaint read this value through the BackColor property below.
        /// </summary>
        private Color _backColor = System.Drawing.SystemColors.Control;
        /// <summary>
        /// 0 selects the rectangular branch of OnPaint; a positive value is used as the width and
        /// height of each corner arc's bounding box.
        /// </summary>
        private int _curvature = 0;
        /// <summary>
        /// The default CustomGradient takes the blend from _gradientColors, while NorlanexGradient
        /// takes it from _norlanexGradient.
        /// </summary>
        private DesignModeProperties _GradientDesignMode = DesignModeProperties.CustomGradient;
        private NorlanexGradientProperties _norlanexGradient;
        private System.ComponentModel.IContainer components;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// BorderColorプロパティを取得または設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(SystemColors), "ControlDark")]
        [Description("境界線の色を設定します。（BorderStyleがNoneの場合のみ動作）")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }

            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 枠線の種類を取得または設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(NorlanexBorderStyle), "None")]
        [Description("コントロールの境界線スタイルを取得または設定します。")]
        public NorlanexBorderStyle BorderStyle
        {
            get
            {
                return _borderStyle;
            }

            set
            {
                if (_borderStyle != value)
                {
                    _borderStyle = value;
                    // Only FixedSingle and Fixed3D are handed to the base Label border, and they
                    // reset the curvature because the base border is always square. Every other
                    // style turns the base border off so OnPaint can draw it.
                    switch (_borderStyle)
                    {
                        case NorlanexBorderStyle.FixedSingle:
                            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                            _curvature = 0;
                            break;
                        case NorlanexBorderStyle.Fixed3D:
                            base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                            _curvature = 0;
                            break;
                        default:
                            base.BorderStyle = System.Windows.Forms.BorderStyle.None;
                            break;
                    }

                    // Choosing None also clears the width, so the BorderWidth > 0 checks in
                    // OnPaint agree with the style.
                    if (_borderStyle == NorlanexBorderStyle.None)
                    {
                        _borderWidth = 0;
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        ///BorderWidthプロパティを取得または設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(0)]
        [Description("コントロールの境界線の幅を取得または設定します。")]
        public int BorderWidth
        {
            get
            {
                return _borderWidth;
            }

            set
            {
                _borderWidth = value;
                // A width of 0 goes through the BorderStyle setter. Example: Solid with width 3,
                // then set 0, gives style None and width 0. If the style is already None that
                // setter does nothing, and only this method's Invalidate runs.
                if (_borderWidth == 0)
                {
                    BorderStyle = NorlanexBorderStyle.None;
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// グラデーションモードを取得または設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(NorlanexGradientMode.None)]
        [Description("グラデーションの描画方法を設定します。")]
        public NorlanexGradientMode GradientMode
        {
            get
            {
                return _gradientMode;
            }

            set
            {
                // Any value other than None makes OnPaint take a gradient branch, and the value
                // also picks the brush direction in ConvertToLinearGradientMode.
                _gradientMode = value;
                this.Invalidate();
            }

        }
        /// <summary>
        /// グラデーションのカラーを取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("グラデーションカラーを設定します。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexColorCollections GradientColors
        {
            get
            {
                // Only a getter: the designer adds colours into this existing collection, and its
                // Changed event is the only way edits reach the label.
                return _gradientColors;
            }

        }
        /// <summary>
        /// 曲率の取得または設定を行います。
        /// </summary>
        [Category("表示")]
        [DefaultValue(0)]
        [Description("コントロールの境界線の角の半径を取得または設定します。")]
        public int Curvature
        {
            get
            {
                return _curvature;
            }

            set
            {
                // A nonzero curvature changes FixedSingle or Fixed3D to Solid so the rounded
                // branch of OnPaint draws the outline. The field is written directly, so the
                // BorderStyle setter's switch and its base border update do not run here.
                if (value != 0 && (_borderStyle == NorlanexBorderStyle.FixedSingle || _borderStyle == NorlanexBorderStyle.Fixed3D))
                {
                    _borderStyle = NorlanexBorderStyle.Solid;
                }
                _curvature = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 背景色を取得または設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(Color), "Control")]
        [Description("コントロールの背景色です。")]
        public new Color BackColor
        {
            get
            {
                // On a rounded label, an Empty colour falls back to the parent's background, or to
                // Control.DefaultBackColor when there is no parent, so the fill outside the
                // rounded corners' look matches its surroundings.
                if (Curvature > 0)
                {
                    if (_backColor != Color.Empty)
                    {
                        return _backColor;
                    }
                    else
                    {
                        if (Parent != null)
                        {
                            return Parent.BackColor;
                        }
                        else
                        {
                            return Control.DefaultBackColor;
                        }
                    }

                }
                else
                {
                    // On a square label the stored value is returned as it is, even Color.Empty.
                    return _backColor;
                }

            }
            set
            {
                _backColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// グラデーションの描画モードを取得または設定します。
        /// </summary>
        [Category("表示")]
        [DefaultValue(DesignModeProperties.CustomGradient)]
        [Description("グラデーションの描画モードを設定します。")]
        public DesignModeProperties GradientDesignMode
        {
            get
            {
                return this._GradientDesignMode;
            }
            set
            {
                this._GradientDesignMode = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// GradientDesignModeがAbleGradientの場合のグラデーションカラーを取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("DesignModeプロパティがAbleGradientの場合のグラデーションカラーを設定します。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public NorlanexGradientProperties NorlanexGradient
        {
            get
            {
                return this._norlanexGradient;
            }
            
            set
            {
                this._norlanexGradient = value;
            }
        }

        /// <summary>
        /// ShouldSerializeNorlanexGradient
        /// </summary>
        public virtual bool ShouldSerializeNorlanexGradient()
        {
            // This follows the designer's ShouldSerialize and Reset naming pattern. NorlanexGradient
            // is written only when at least one of its four parts asks to be.
            return
                this._norlanexGradient.ShouldSerializeStartColor() ||
                this._norlanexGradient.ShouldSerializeMiddleColor() ||
                this._norlanexGradient.ShouldSerializeEndColor() ||
                this._norlanexGradient.ShouldSerializeGradientSize();
        }

        /// <summary>
        /// ResetNorlanexGradient
        /// </summary>
        public virtual void ResetNorlanexGradient()
        {
            // Resets the same four parts that ShouldSerializeNorlanexGradient checks.
            this._norlanexGradient.ResetStartColor();
            this._norlanexGradient.ResetMiddleColor();
            this._norlanexGradient.ResetEndColor();
            this._norlanexGradient.ResetGradientSize();
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexLabel()
        {
            // Creates the components container that Dispose releases.
            InitializeComponent();

            //背景が透過になっている設定
            base.BackColor = System.Drawing.Color.Transparent;
            // 枠線は無しにしておく
            base.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // グラデーションの色のコレクション作成
            this._gradientColors = new NorlanexColorCollections();
            // Any change to the colour list or to NorlanexGradient only invalidates, so the next paint
            // picks it up. Both objects live as long as the label, and the handlers are never
            // removed.
            this._gradientColors.Changed += new EventHandler<NorlanexColorCollectionsChangedEventArgs>(ChangedHandler);
            //グラデーションカスタムのプロパティ設定
            this._norlanexGradient = new NorlanexGradientProperties();
            this._norlanexGradient.ChangeEventHandler += new EventHandler(NorlanexGradientChangedHandler);
        }

        /// <summary>
        /// InitLayout
        /// </summary>
        protected override void InitLayout()
        {
            //コントロールが作成され配置されていたときに呼び出します
            base.InitLayout();
        }

        #region private ハンドル

        /// <summary>
        /// ChangedHandler
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void ChangedHandler(Object source, NorlanexColorCollectionsChangedEventArgs e)
        {
            // Every change type (add, replace, remove, clear) just invalidates; the blend is
            // rebuilt from the whole list on the next paint.
            this.Invalidate();
        }

        /// <summary>
        /// NorlanexGradientChangedHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NorlanexGradientChangedHandler(Object sender, EventArgs e)
        {
            // Any change in the gradient settings just marks the label for repaint;
            // GetGradientBrush reads the current values then.
            this.Invalidate();
        }

        #endregion

        #region OnPaintBackGround

        /// <summary>
        /// 背景の描画方法
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //背景を描画する
            base.OnPaintBackground(pevent);
        }

        #endregion

        #region OnPaint

        /// <summary>
        /// コントロールの再描画
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            //曲率＝＝0ならば長方形の描画
            if (this.Curvature == 0)
            {
                #region 背景描画

                //グラデーション描画モード！＝None
                if (this._gradientMode != NorlanexGradientMode.None)
                {
                    // Custom mode needs at least two colours for a blend. With fewer, nothing is
                    // filled and the transparent base background shows through. Because && binds
                    // tighter than ||, NorlanexGradient mode always fills.
                    if (_GradientDesignMode == DesignModeProperties.CustomGradient && _gradientColors.Count > 1 || _GradientDesignMode == DesignModeProperties.NorlanexGradient)
                    {
                        // The brush covers the whole control from (0, 0) to Width by Height, not
                        // just ClientRectangle, and is disposed after each fill.
                        using (LinearGradientBrush lgb = GetGradientBrush(new RectangleF(0, 0, Width, Height)))
                        {
                            pe.Graphics.FillRectangle(lgb, new RectangleF(0, 0, Width, Height));                            
                        }
                    }                    
                }
                else
                {
                    // BackColor here is the property of this class, not the transparent base
                    // value.
                    using (SolidBrush sb = new SolidBrush(this.BackColor))
                    {
                        pe.Graphics.FillRectangle(sb, ClientRectangle);
                    }
                }


                // Only Solid and the dashed styles are stroked here; None draws nothing and the
                // two fixed styles come from the base border.
                if (this.BorderStyle != NorlanexBorderStyle.None && this.BorderStyle != NorlanexBorderStyle.FixedSingle && this.BorderStyle != NorlanexBorderStyle.Fixed3D)
                {
                    if (BorderWidth > 0)
                    {
                        using (Pen p = new Pen(this._borderColor, this._borderWidth))
                        {
                            p.DashStyle = ConvertToDashStyle(this.BorderStyle);

                            Rectangle rect = ClientRectangle;
                            // Same half-width inset as the rounded branch. Example: width 4 on a
                            // 120x30 client gives (2, 2, 116, 26), so the 4-pixel stroke fills x 0
                            // to 4 on the left.
                            rect.X = rect.X + Convert.ToInt32(System.Decimal.Floor(Convert.ToDecimal(this.BorderWidth / 2)));
                            rect.Y = rect.Y + Convert.ToInt32(System.Decimal.Floor(Convert.ToDecimal(this.BorderWidth / 2)));
                            rect.Width = rect.Width - this.BorderWidth;
                            rect.Height = rect.Height - this.BorderWidth;
                            pe.Graphics.DrawRectangle(p, rect);

                        }
                    }
                }

                #endregion

                // Called after the background and border so the label text is drawn on top of
                // them.
                base.OnPaint(pe);
            }
            else if (Curvature > 0)//曲率が0よりも大きい場合は、角丸の描画
            {
                #region 背景描画

                if (BorderStyle == NorlanexBorderStyle.FixedSingle && BorderStyle == NorlanexBorderStyle.Fixed3D)
                {
                    base.OnPaint(pe);
                }
                else
                {
                    // A local copy so the None case can swap the colour without changing
                    // BorderColor.
                    Color borderColor = this._borderColor;
                    if (this.BorderStyle == NorlanexBorderStyle.None)
                    {
                        // With no border style the outline is drawn in the fill colour, so the
                        // rounded edge gets smoothed without a visible line.
                        borderColor = this.BackColor;
                    }
                    // The pen width is BorderWidth, which is 0 when BorderStyle is None.
                    using (Pen borderPen = new Pen(borderColor, this._borderWidth))
                    {
                        borderPen.DashStyle = ConvertToDashStyle(this.BorderStyle);
                        Rectangle rect = ClientRectangle;
                        rect.X = rect.X + Convert.ToInt32(System.Decimal.Floor(Convert.ToDecimal(this.BorderWidth / 2)));
                        rect.Y = rect.Y + Convert.ToInt32(System.Decimal.Floor(Convert.ToDecimal(this.BorderWidth / 2)));
                        rect.Width = rect.Width - this.BorderWidth;
                        rect.Height = rect.Height - this.BorderWidth;
                        // The arc box is clamped to the inset rectangle. Example: Curvature 50 on
                        // a 95x35 rectangle gives arcs 50 wide and 35 high, so the short sides
                        // become fully round.
                        int width = this._curvature;
                        if (this._curvature > rect.Width)
                        {
                            width = rect.Width;
                        }
                        int height = this._curvature;
                        if (this._curvature > rect.Height)
                        {
                            height = rect.Height;
                        }
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // The arcs run clockwise from the top-right corner: top-right from
                            // 270°, bottom-right from 0°, bottom-left from 90°, top-left from
                            // 180°. Each sweeps 90°, and GraphicsPath joins them with the straight
                            // edges.
                            path.StartFigure();
                            path.AddArc(rect.Right - width, rect.Top, width, height, 270, 90);
                            path.AddArc(rect.Right - width, rect.Bottom - height, width, height, 0, 90);
                            path.AddArc(rect.Left, rect.Bottom - height, width, height, 90, 90);
                            path.AddArc(rect.Left, rect.Top, width, height, 180, 90);
                            path.CloseFigure();
                            if (this._gradientMode != NorlanexGradientMode.None)
                            {
                                if (_GradientDesignMode == DesignModeProperties.CustomGradient && _gradientColors.Count > 1 || _GradientDesignMode == DesignModeProperties.NorlanexGradient)
                                {
                                    // The brush spans the full control while the path is inset, so
                                    // the blend lines up with the square-cornered gradient in the
                                    // other branch.
                                    using (LinearGradientBrush brush = GetGradientBrush(new RectangleF(0, 0, Width, Height)))
                                    {
                                        pe.Graphics.FillPath(brush, path);
                                    }
                                }                                
                            }
                            else
                            {
                                using (SolidBrush sb = new SolidBrush(this.BackColor))
                                {
                                    pe.Graphics.FillPath(sb, path);
                                }
                            }

                            // Anti-aliasing is turned on only for the outline stroke and the
                            // caller's mode is put back, so the fill and the base text drawing
                            // keep the original mode.
                            SmoothingMode origSM = pe.Graphics.SmoothingMode;
                            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            pe.Graphics.DrawPath(borderPen, path);
                            pe.Graphics.SmoothingMode = origSM;
                        }
                    }
                }

                #endregion

                // Text is drawn last, over the rounded fill and outline.
                base.OnPaint(pe);
            }
        }

        #endregion

        #region プライベートメソッド


        /// <summary>
        /// ブラシ作成メソッド
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private LinearGradientBrush GetGradientBrush(RectangleF rect)
        {
            
            // The two white colours only satisfy the constructor; the InterpolationColors set
            // below replace them.
            LinearGradientBrush lgb = new LinearGradientBrush(rect, Color.White, Color.White, ConvertToLinearGradientMode(this._gradientMode));
                
            ColorBlend c = new ColorBlend();
            if (_GradientDesignMode == DesignModeProperties.CustomGradient)
            {
                // One position and one colour per list entry. OnPaint calls this only when the
                // list has at least two colours, which keeps the division below from being by
                // zero.
                c.Positions = new float[this._gradientColors.Count];
                c.Colors = new Color[this._gradientColors.Count];

                // Stops are evenly spaced. Example: 4 colours give per = 1/3, so positions 0,
                // 0.333, 0.667, 1.
                float per = 1 / (float)((float)this._gradientColors.Count - 1);
                float currentPercentage = 0;
                for (int i = 0; i <= this._gradientColors.Count - 1; i++)
                {
                    // The first and last stops are set to exactly 0 and 1, because a ColorBlend
                    // must start at 0 and end at 1, and adding per repeatedly can drift in float.
                    if (i == this._gradientColors.Count - 1)
                    {
                        c.Positions[i] = 1;
                    }
                    else if (i == 0)
                    {
                        c.Positions[i] = 0;
                    }
                    else
                    {
                        c.Positions[i] = currentPercentage;
                    }

                    c.Colors[i] = this._gradientColors[i];

                    currentPercentage = currentPercentage + per;
                }
            }
            else
            {
                // Both stay 0 if the mode matches no case below.
                float start = 0f;
                float end = 0f;

                switch (_gradientMode)
                {
                    case NorlanexGradientMode.Horizontal:
                        // GradientSize is turned into a fraction of the control's length on the
                        // blend axis. Example: GradientSize 20 on a 200-pixel-wide label gives
                        // start 0.1 and end 0.9, so the colour blends over the first and last 20
                        // pixels.
                        start = (float)this._norlanexGradient.GradientSize / (float)this.Width;
                        end = 1 - start;
                        break;
                    case NorlanexGradientMode.Vertical:
                        start = (float)this._norlanexGradient.GradientSize / (float)this.Height;
                        end = 1 - start;
                        break;
                    case NorlanexGradientMode.ForwardDiagonal:
                    case NorlanexGradientMode.BackwardDiagonal:
                        // Diagonal blends are measured along the control's diagonal. Example:
                        // 300x400 gives length 500, so GradientSize 50 gives start 0.1.
                        double length = Math.Sqrt(Math.Pow(this.Width, 2) + Math.Pow(this.Height, 2));
                        start = this._norlanexGradient.GradientSize / (float)length;
                        end = 1 - start;
                        break;
                }

                // Four stops: StartColor blends into MiddleColor by start, MiddleColor stays flat
                // until end, then blends into EndColor at 1.
                c.Positions = new float[] { 0, start, end, 1 };
                c.Colors = new Color[] { this._norlanexGradient.StartColor, this._norlanexGradient.MiddleColor, this._norlanexGradient.MiddleColor, this._norlanexGradient.EndColor };
            }

            // The caller owns the returned brush and disposes it with a using block.
            lgb.InterpolationColors = c;

            return lgb;
        }
        
        /// <summary>
        /// LinearGradientModeに変換
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private LinearGradientMode ConvertToLinearGradientMode(NorlanexGradientMode mode)
        {
            // Vertical is the result for any value not listed, including None.
            LinearGradientMode lgm = LinearGradientMode.Vertical;

            switch (mode)
            {
                case NorlanexGradientMode.Horizontal: 
                    lgm = LinearGradientMode.Horizontal;
                    break;
                case NorlanexGradientMode.Vertical:
                    lgm = LinearGradientMode.Vertical;
                    break;
                case NorlanexGradientMode.ForwardDiagonal:
                    lgm = LinearGradientMode.ForwardDiagonal;
                    break;
                case NorlanexGradientMode.BackwardDiagonal:
                    lgm = LinearGradientMode.BackwardDiagonal;
                    break;
            }

            return lgm;
        }

        /// <summary>
        /// DashStyleに変換
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private DashStyle ConvertToDashStyle(NorlanexBorderStyle style)
        {
            // This checks the current BorderStyle property, and callers pass that same value. The
            // subtraction relies on each dashed NorlanexBorderStyle value sitting exactly three above
            // the matching DashStyle value, so reordering either enum changes the dash pattern.
            if ((this.BorderStyle == NorlanexBorderStyle.None || this.BorderStyle == NorlanexBorderStyle.FixedSingle || this.BorderStyle == NorlanexBorderStyle.Fixed3D))
            {   
                return (DashStyle)style;
            }
            else
            {
                return (DashStyle)((int)style - 3);
            }
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

	/// <summary>
	/// NorlanexColorCollections
	/// </summary>
	public class NorlanexColorCollections : System.Collections.ObjectModel.Collection<Color>
	{
		/// <summary>
		/// 変更イベント
		/// </summary>
		public event EventHandler<NorlanexColorCollectionsChangedEventArgs> Changed;

		/// <summary>
		/// コレクションの要素の挿入を処理する
		/// </summary>
		/// <param name="index"></param>
		/// <param name="newItem"></param>
		protected override void InsertItem(int index, Color newItem)
		{
			//基本設定で挿入処理をしている。
			base.InsertItem(index, newItem);

			// The handler is copied to a local before the null check so that an unsubscription
			// between the check and the call cannot leave a null delegate to invoke.
			EventHandler<NorlanexColorCollectionsChangedEventArgs> e = Changed;
			if (e != null)
			{
				e(this, new NorlanexColorCollectionsChangedEventArgs(NorlanexColorCollectionsChangeType.Added));
			}
		}

		/// <summary>
		/// コレクションの要素の置換を処理する
		/// </summary>
		/// <param name="index"></param>
		/// <param name="newItem"></param>
		protected override void SetItem(int index, Color newItem)
		{
			Color oldColor = this.Items[index];

			base.SetItem(index, newItem);

			EventHandler<NorlanexColorCollectionsChangedEventArgs> e = Changed;
			if (e != null)
			{
				e(this, new NorlanexColorCollectionsChangedEventArgs(NorlanexColorCollectionsChangeType.Replaced));
			}
		}

		/// <summary>
		/// コレクションの要素の削除を処理する
		/// </summary>
		/// <param name="index"></param>
		protected override void RemoveItem(int index)
		{
			Color oldColor = this.Items[index];

			base.RemoveItem(index);

			EventHandler<NorlanexColorCollectionsChangedEventArgs> e = Changed;
			if (e != null)
			{
				e(this, new NorlanexColorCollectionsChangedEventArgs(NorlanexColorCollectionsChangeType.Removed));
			}
		}

		/// <summary>
		/// コレクションのすべての要素の削除を処理する。
		/// </summary>
		protected override void ClearItems()
		{
			// Cleared is raised even when the collection was already empty, so a clear always
			// causes one repaint of a subscribed label.
			base.ClearItems();

			EventHandler<NorlanexColorCollectionsChangedEventArgs> e = Changed;
			if (e != null)
			{
				e(this, new NorlanexColorCollectionsChangedEventArgs(NorlanexColorCollectionsChangeType.Cleared));
			}
		}
	}

	/// <summary>
	/// NorlanexColorCollectionChangeクライベント実装デザイン
	/// </summary>
	public class NorlanexColorCollectionsChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Set only by the constructor, so a handler can read which kind of edit happened but
		/// cannot change it.
		/// </summary>
		public readonly NorlanexColorCollectionsChangeType ChangeType;

		public NorlanexColorCollectionsChangedEventArgs(NorlanexColorCollectionsChangeType change)
		{
			ChangeType = change;
		}
	}
}
