/*
 * Extends Panel with two separate behaviours: a click on the panel itself moves focus to a chosen
 * child, and painting layers a rounded gradient, a highlight band, an icon and a bottom line. A
 * click runs OnClick and then FirstFocus, which tries ClickFirstControl or the first descendant
 * whose Fid equals ClickFirstFid. If that fails, it falls back to a depth-first search, and
 * CanFocusEx decides which controls qualify. OnPaint draws the layers in a fixed order, and each
 * helper reads the shared appearance fields. The appearance setters and OnResize call Invalidate,
 * so any change repaints the whole surface.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Norlanex.Win.Controls
{
    public class NorlanexPanel : System.Windows.Forms.Panel
    {
        #region <フィールド宣言>
        /// <summary>
        /// フォーカスされた際に反応する一番優先のコントロール。
        /// </summary>
        private Control _firstControl = null;
        /// <summary>
        /// フォーカスされた際に反応する一番優先のFid。
        /// </summary>
        private int _firstFid = 0;
        /// <summary>
        /// 優先フォーカスの指定方法。
        /// </summary>
        private ClickFirstType _firstType = ClickFirstType.None;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion


        #region <プロパティ宣言>
        /// <summary>
        /// フォーカスされた際に反応する一番優先のコントロールを設定、取得します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Panel上に配置されたControl中でフォーカスを最初に受取るControlを設定/取得します。"), DefaultValue(null), Category("フォーカス制御")]
        public Control ClickFirstControl
        {
            get
            {
                return this._firstControl;
            }
            // Stored without checks, and it need not be a child of this panel. FirstFocus uses it
            // only when ClickFirstType is Control and CanFocusEx accepts it at click time.
            set
            {
                this._firstControl = value;
            }
        }

        /// <summary>
        /// フォーカスされた際に反応する一番優先のFidを設定、取得します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Panel上に配置されたControl中でフォーカスを最初に受取るFidを設定/取得します。"), DefaultValue(0), Category("フォーカス制御")]
        public int ClickFirstFid
        {
            get
            {
                return this._firstFid;
            }
            // Compared with the Fid of controls that implement INorlanexCanFocusCtrls. Only
            // controls without children of their own can match, and the first match in depth-first
            // order wins.
            set
            {
                this._firstFid = value;
            }
        }

        /// <summary>
        /// フォーカス優先タイプを設定、取得します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Panel上に配置されたControl中でフォーカスを受取る優先タイプを設定/取得します。"), DefaultValue(typeof(ClickFirstType), "None"), Category("フォーカス制御")]
        public ClickFirstType ClickFirstType
        {
            get
            {
                return this._firstType;
            }
            // None turns click focusing off. Control and Fid try their own target first, and any
            // other value goes straight to the fallback search in FirstFocus.
            set
            {
                this._firstType = value;
            }
        }

        #endregion


        #region <追加プロパティEx>
        /// <summary>
        /// グラデーションを使用する。
        /// </summary>
        private bool _useGradation = false;
        /// グラデーションを使用するかを取得、変更。
        #region グラデーションを使用する。
        /// <summary>
        /// パネルの背景グラデーションを使用するかを取得、変更する。
        /// </summary>
        [Description("パネルの背景グラデーションを使用するかを取得または設定します。")]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("グラデーション設定")]
        public bool UseGradation
        {
            get
            {
                return _useGradation;
            }
            set
            {
                // Repaints only on a real change, so reassigning the current value costs nothing;
                // the appearance setters below follow the same pattern.
                if (_useGradation != value)
                {
                    _useGradation = value;
                    Invalidate();
                }
            }
        }
        #endregion
        /// <summary>
        /// グラデーションのベース色を取得、変更。
        /// </summary>
        #region [プロパティ] グラデーションのベース色
        /// <summary>
        /// グラデーションのベース色を設定、取得します。
        /// </summary>
        /// <remarks>名称：GradientBaseColor</remarks>
        [Description("グラデーションのベース色を設定、取得します。")]
        [DefaultValue(typeof(Color), "Black")]
        [Category("グラデーション設定")]
        public Color GradientBaseColor
        {
            get
            {
                return _gradientbaseColor;
            }
            set
            {
                // Color equality also compares names, so Color.Black and Color.FromArgb(0, 0, 0)
                // count as different and still trigger a repaint.
                if (_gradientbaseColor != value)
                {
                    _gradientbaseColor = value;
                    Invalidate();
                }
            }
        }

        // 色
        private Color _gradientbaseColor = Color.Black;
        #endregion
        /// <summary>
        /// グラデーションのベース色に上塗りする背景色を取得、変更。
        /// </summary>
        #region [プロパティ] グラデーションのベース色に上塗りする背景色
        /// <summary>
        /// グラデーションのベース色に上塗りする背景色を設定、取得します。
        /// </summary>
        /// <remarks>名称：GradientBackColor</remarks>
        [Description("グラデーションのベース色に上塗りする背景色を設定、取得します。")]
        [DefaultValue(typeof(SystemColors), "Control")]
        [Category("グラデーション設定")]
        public Color GradientBackColor
        {
            get
            {
                return _gradientBackColor;
            }
            set
            {
                if (_gradientBackColor != value)
                {
                    _gradientBackColor = value;
                    Invalidate();
                }
            }
        }

        // 色
        private Color _gradientBackColor = SystemColors.Control;
        #endregion
        /// <summary>
        /// ハイライトグラデーション用色を取得、変更。
        /// </summary>
        #region [プロパティ] ハイライトグラデーション用色
        /// <summary>
        /// グラデーション用のハイライト色を取得または設定します。
        /// </summary>
        [Description("グラデーション用のハイライト色を取得または設定します。")]
        [DefaultValue(typeof(Color), "White")]
        [Category("グラデーション設定")]
        public Color HighlightColor
        {
            get
            {
                return _highlightColor;
            }
            set
            {
                if (_highlightColor != value)
                {
                    _highlightColor = value;
                    Invalidate();
                }
            }
        }

        // ハイライト色
        private Color _highlightColor = Color.White;
        #endregion
        /// <summary>
        /// ハイライトモードを取得、変更。
        /// </summary>
        #region [プロパティ] ハイライトモード
        /// <summary>
        /// 背景色の上にハイライトグラデーションを適用します。
        /// </summary>
        [Description("背景色の上にハイライトグラデーションを適用します。")]
        [DefaultValue(ButtonHighLightMode.Full)]
        [Category("グラデーション設定")]
        public ButtonHighLightMode HighLightMode
        {
            get
            {
                return _highLightMode;
            }
            set
            {
                if (_highLightMode != value)
                {
                    _highLightMode = value;
                    Invalidate();
                }
            }
        }

        // ハイライトモード
        private ButtonHighLightMode _highLightMode = ButtonHighLightMode.Full;
        /// <summary>
        /// None skips DrawHighlight entirely, Half limits the band to half the panel along the
        /// gradient axis, and Full covers the whole panel.
        /// </summary>
        public enum ButtonHighLightMode
        {
            /// <summary>ハイライトを使用しません。</summary>
            None,
            /// <summary>コントロールの半分までハイライトを適用します。</summary>
            Half,
            /// <summary>コントロール全体にハイライトを適用します。</summary>
            Full
        }
        #endregion
        /// <summary>
        /// グラデーション向きを取得、変更。
        /// </summary>
        #region [プロパティ] グラデーション向き
        /// <summary>
        /// ハイライトグラデーションの描画方向を取得または設定します。
        /// </summary>
        [Description("ハイライトグラデーションの描画方向を取得または設定します。")]
        [DefaultValue(GradientDirectionMode.TopToBottom)]
        [Category("グラデーション設定")]
        public GradientDirectionMode GradientDirection
        {
            get
            {
                return _gradientDirection;
            }
            set
            {
                if (_gradientDirection != value)
                {
                    _gradientDirection = value;
                    Invalidate();
                }
            }
        }

        private GradientDirectionMode _gradientDirection = GradientDirectionMode.TopToBottom;
        /// <summary>
        /// Picks the axis of the highlight and its bright end. The side named first gets alpha 150
        /// and the far side alpha 50, and with Half the band also sits on the side named first.
        /// </summary>
        public enum GradientDirectionMode
        {
            TopToBottom,
            BottomToTop,
            LeftToRight,
            RightToLeft
        }
        #endregion

        /// <summary>
        /// 角の半径
        /// </summary>
        private int _curvature = 1;
        #region シェイプ
        /// <summary>
        /// コントロール境界線の角半径を取得、変更します。角を丸くしない場合は「0」を設定してください。
        /// </summary>
        [Description("コントロール境界線の角半径を取得または設定します。")]
        [DefaultValue(1)]
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        [Category("表示")]
        public int Curvature
        {
            get
            {
                return _curvature;
            }
            // Used as the corner radius by CreateRoundRectangle for the background, and as the
            // Bezier offset by RoundRect for the clip and highlight paths; 0 gives square corners.
            // Browsable(false) keeps it out of the property grid, so it is changed from code.
            set
            {
                if (_curvature != value)
                {
                    _curvature = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #endregion

        #region <背景画像>
        /// <summary>
        /// 背景画像
        /// </summary>
        private Image _backgroundIcon = null;

        /// <summary>
        /// 背景画像の配置位置
        /// </summary>
        private ContentAlignment _backgroundIconAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// 背景画像のサイズ
        /// </summary>
        private Size _backgroundIconSize = new Size(24, 24);

        /// <summary>
        /// 背景に表示する画像のを取得、変更。
        /// </summary>
        #region [プロパティ] 背景画像
        /// <summary> 背景に表示する画像を設定、取得します。</summary>
        [Description("背景に表示する画像を設定、取得します。")]
        [DefaultValue(null)]
        [Category("表示")]
        public Image BackgroundIcon
        {
            get
            {
                return _backgroundIcon;
            }
            set
            {
                // Image has no equality operator, so this is a reference comparison: a different
                // Image object repaints even if it shows the same picture.
                if (_backgroundIcon != value)
                {
                    _backgroundIcon = value;
                    Invalidate();
                }
            }
        }
        #endregion
        /// <summary>
        /// 背景画像の配置位置を取得、変更。
        /// </summary>
        #region [プロパティ] 背景画像
        /// <summary> 背景画像の表示位置を設定、取得します。</summary>
        [Description("背景画像の表示位置を設定、取得します。")]
        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        [Category("表示")]
        public ContentAlignment BackgroundIconAlign
        {
            get
            {
                return _backgroundIconAlign;
            }
            set
            {
                if (_backgroundIconAlign != value)
                {
                    _backgroundIconAlign = value;
                    Invalidate();
                }
            }
        }
        #endregion
        /// <summary>
        /// 背景画像のサイズを取得、変更。
        /// </summary>
        #region [プロパティ] 背景画像
        /// <summary> 背景画像のサイズを設定、取得します。</summary>
        [Description("背景画像の表示位置を設定、取得します。")]
        [DefaultValue(typeof(Size), "24, 24")]
        [Category("表示")]
        public Size BackgroundIconSize
        {
            get
            {
                return _backgroundIconSize;
            }
            // DrawImage stretches the icon to this size whatever the image's own dimensions, and
            // DrawBackgroundIcon also uses it to compute the icon's position.
            set
            {
                if (_backgroundIconSize != value)
                {
                    _backgroundIconSize = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #endregion

        #region <下線>
        /// <summary>
        /// 下線
        /// </summary>
        private Color _bottomLineColor = Color.White;
        
        /// <summary>
        /// Height in pixels of the bottom band. OnPaint draws the line only when this is above 0,
        /// so the default 0 hides it whatever BottomLineColor is.
        /// </summary>
        private int _bottomLineSize = 0;

        /// <summary>
        /// パネル下線色を取得、変更。
        /// </summary>
        #region [プロパティ] パネル下線色
        /// <summary>
        /// パネル下線色を取得または設定します。
        /// </summary>
        [Description("パネル下の線色を取得または設定します。")]
        [DefaultValue(typeof(Color), "White")]
        [Category("表示")]
        public Color BottomLineColor
        {
            get
            {
                return _bottomLineColor;
            }

            set
            {
                if (_bottomLineColor != value)
                {
                    _bottomLineColor = value;
                    Invalidate();
                }
            }
        }
        #endregion
        /// <summary>
        /// パネル下線サイズを取得、変更する。
        /// </summary>
        #region [プロパティ] パネル下線サイズ
        /// <summary>
        /// パネル下線サイズを取得または設定します。
        /// </summary>
        [Description("パネル下の線サイズを取得または設定します。")]
        [DefaultValue(0)]
        [Category("表示")]
        public int BottomLineSize
        {
            get
            {
                return _bottomLineSize;
            }
            set
            {
                if (_bottomLineSize != value)
                {
                    _bottomLineSize = value;
                    Invalidate();
                }
            }
        }
        #endregion
        #endregion
        
        #region <コンストラクタ>
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexPanel()
        {
            // Creates the components container that Dispose later releases.
            InitializeComponent();

            // OnPaint redraws every layer on each Invalidate, including each resize, so double
            // buffering composes the layers off-screen before they reach the screen.
            DoubleBuffered = true;
        }
        #endregion

        #region <イベント ハンドラ>
        /// <summary>
        /// パネル上でクリックした場合に、優先フォーカスを入力する。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Called first, so Click handlers run before focus is moved.
            base.OnClick(e);

            // デザイン時は処理しない。
            if (DesignMode)
                return;

            // 使用可能か。
            if (this.Enabled == false)
                return;

            // パネル上にある Control にフォーカスを移動している場合は対象外とする。
            foreach (Control ctrl in this.Controls)
            {
                // Only direct children are checked. If one of them already holds focus, the click
                // leaves focus where it is.
                if (ctrl != null && ctrl.Focused == true)
                {
                    return;
                }
            }


            // Reached only at run time, on an enabled panel with no focused direct child.
            this.FirstFocus(this.ClickFirstType);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // 描画前の品質設定
            Graphics g = e.Graphics;
            // These settings stay on e.Graphics, so Paint handlers called through base.OnPaint
            // draw with them too. Antialiasing smooths the rounded paths, and bicubic
            // interpolation smooths the scaled icon.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            
            #region <Background>
            // With the gradient on, the panel paints its own background and then calls
            // base.OnPaint to raise the Paint event. With it off, the standard BackColor painting runs.
            if (this._useGradation)
            {
                DrawBackground(g);
                // The highlight is translucent and relies on the color filled beneath it, so it
                // must follow DrawBackground; HighLightMode None skips it.
                if (this._highLightMode != ButtonHighLightMode.None)
                {
                    DrawHighlight(g);
                }
                base.OnPaint(e);
            }
            else
            {
                // 親のイベント->背景色描画
                base.OnPaint(e);
            }
            #endregion

            #region <背景画像>
            // Drawn after base.OnPaint, so the icon sits above whatever Paint handlers drew.
            if (this._backgroundIcon != null)
            {
                DrawBackgroundIcon(g);
            }
            #endregion

            #region <下線>
            if (this._bottomLineSize > 0)
            {
                // Drawn last, over the background, highlight and icon.
                DrawBottomLine(g);
            }
            #endregion
        }

        protected override void OnResize(EventArgs eventargs) 
		{      
			base.OnResize(eventargs);
            // Icon placement, the Half highlight band and the bottom line all depend on Width and
            // Height, so a size change redraws everything.
            Invalidate();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 指定のコントロールにフォーカスを移動できるかどうか。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool CanFocusEx(Control target)
        {
            // A null target yields false, which lets FirstFocus pass ClickFirstControl and search
            // results in without its own null check.
            if (target == null)
                return false;

            // NorlanexBaseTextBox qualifies even when TabStop is false. Every other control must also
            // be a tab stop.
            if (target is Bases.NorlanexBaseTextBox)
            {
                if (target.Enabled == true && target.Visible == true && target.CanFocus == true)
                    return true;
            }
            else
            {
                if (target.Enabled == true && target.Visible == true && target.CanFocus == true && target.TabStop == true)
                    return true;
            }


            return false;
        }

        /// <summary>
        /// フォーカスを移動できるコントロールを取得する。
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        private Control GetFocusControl(Control owner)
        {
            // Searches depth-first in Controls order, and the first focusable leaf wins. A control
            // with children is searched into but never returned itself. If a container holds no
            // candidate, the loop moves on to its next sibling; for example, a GroupBox holding
            // only a disabled TextBox, followed by a Button, yields the Button.
            Control ctrl = null;

            // 子供を伺う。
            if (owner.HasChildren == true)
            {
                foreach (Control c in owner.Controls)
                {
                    if (c.HasChildren == true)
                    {
                        // A null result keeps ctrl null and the loop continues with the next
                        // sibling; a hit ends the whole search.
                        ctrl = this.GetFocusControl(c);
                        if (ctrl != null)
                            break;
                    }
                    else if (this.CanFocusEx(c) == true)
                    {
                        ctrl = c;
                        break;
                    }
                }
            }
            else if (this.CanFocusEx(owner) == true)
            {
                // Reached only when owner has no children, that is, when the search itself was
                // started on a leaf.
                ctrl = owner;
            }

            return ctrl;
        }

        /// <summary>
        /// 指定のFid番号のコントロールを取得する。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        private Control GetFidControl(Control owner, int fid)
        {
            // Same depth-first walk as GetFocusControl, but leaves match by Fid alone, without
            // CanFocusEx. A control with children is searched into and never matched, even if it
            // implements INorlanexCanFocusCtrls. With duplicate Fids, the first one in the walk is
            // returned.
            Control ctrl = null;

            // 子供を伺う。
            if (owner.HasChildren == true)
            {
                foreach (Control c in owner.Controls)
                {
                    if (c.HasChildren == true)
                    {
                        ctrl = this.GetFidControl(c, fid);
                        if (ctrl != null)
                            break;
                    }
                    else if (c is Interfaces.INorlanexCanFocusCtrls && ((Interfaces.INorlanexCanFocusCtrls)c).Fid == fid)
                    {
                        ctrl = c;
                        break;
                    }
                }
            }
            else if (owner is Interfaces.INorlanexCanFocusCtrls && ((Interfaces.INorlanexCanFocusCtrls)owner).Fid == fid)
            {
                ctrl = owner;
            }

            return ctrl;
        }

        /// <summary>
        /// 優先フォーカスを制御する。
        /// </summary>
        /// <param name="type"></param>
        private void FirstFocus(ClickFirstType type)
        {
            Control targetCtrl = null;

            // 直接指定の場合。
            if (type == ClickFirstType.Control && CanFocusEx(this.ClickFirstControl) == true)
            {
                this.ClickFirstControl.Focus();
                return;
            }
            else if (type == ClickFirstType.Fid)
            {
                Control ctrl = null;
                // Each direct child's subtree is searched in order until one contains the Fid.
                foreach (Control c in this.Controls)
                {
                    ctrl = this.GetFidControl(c, this.ClickFirstFid);
                    // The first match decides. If it cannot take focus, break stops the search
                    // without trying another control with the same Fid, and targetCtrl stays null
                    // so the fallback runs.
                    if (ctrl != null)
                    {
                        // Fidの存在は確認したが、フォーカスができなかった。
                        if (this.CanFocusEx(ctrl) == false)
                            break;

                        targetCtrl = ctrl;
                        break;
                    }
                }

                if (targetCtrl != null)
                {
                    targetCtrl.Focus();
                    return;
                }
            }

            Control ctrlCan = null;
            // パネル上のコントロールをフォーカスしていない(選択性もの)。
            if (type != ClickFirstType.None)
            {
                // Fallback for every type except None. It walks direct children from the highest
                // index down, while GetFocusControl walks each subtree forward; for example, with
                // children [A, B], B's subtree is tried before A's.
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                {
                    ctrlCan = this.GetFocusControl(this.Controls[i]);
                    // ctrlCan is null when a subtree has no candidate, and CanFocusEx turns that
                    // into false, so the loop moves on.
                    if (CanFocusEx(ctrlCan) == true)
                    {
                        targetCtrl = ctrlCan;
                        break;
                    }
                }
            }

            // If no control qualifies, focus stays where it was.
            if (targetCtrl != null)
            {
                targetCtrl.Focus();
            }
        }
        #endregion

        #region シェイプ範囲のPathを取得する。

        /// <summary>
        /// RoundRect を取得する。
        /// </summary>
        /// <param name="r"></param>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="r3"></param>
        /// <param name="r4"></param>
        /// <returns></returns>
        GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            // Corners r1 to r4 go clockwise from top-left. Each corner is a cubic Bezier from a
            // point r along one edge to a point r along the other, with the corner itself as the
            // first control point, so the rounding is approximate rather than circular. With r = 0
            // each curve collapses to the corner point, giving a plain rectangle; for example, r1
            // = 5 at (0,0) starts the top edge at (5,0).
            float x = r.X;
            float y = r.Y;
            float w = r.Width;
            float h = r.Height;
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddBezier(x, y + r1, x, y, x + r1, y, x + r1, y);
            gp.AddLine(x + r1, y, x + w - r2, y);
            gp.AddBezier(x + w - r2, y, x + w, y, x + w, y + r2, x + w, y + r2);
            gp.AddLine(x + w, y + r2, x + w, y + h - r3);
            gp.AddBezier(x + w, y + h - r3, x + w, y + h, x + w - r3, y + h, x + w - r3, y + h);
            gp.AddLine(x + w - r3, y + h, x + r4, y + h);
            gp.AddBezier(x + r4, y + h, x, y + h, x, y + h - r4, x, y + h - r4);
            gp.AddLine(x, y + h - r4, x, y + r1);
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// RoundRect を取得する。
        /// </summary>
        /// <param name="r"></param>
        /// <param name="corner"></param>
        /// <returns></returns>
        GraphicsPath RoundRect(RectangleF r, float corner)
        {
            // Applies the same radius to all four corners. Callers pass integer Rectangles, which
            // convert to RectangleF implicitly.
            return RoundRect(r, corner, corner, corner, corner);
        }

        /// <summary>
        /// CreateRoundRectangle を取得する。
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            // Shifting left by one doubles the radius into the side of the arc's bounding square.
            // Radius 1 gives 2, so the top-left arc fits in (l, t, 2, 2) and the top line runs
            // from l+1 to l+w-1.
            int r2 = radius << 1;

            path.StartFigure();
            // With radius 0 the arcs are skipped and the lines meet at the corners, giving square
            // corners. Unlike RoundRect, the corners here are true quarter-circle arcs.
            if (r2 > 0) path.AddArc(l, t, r2, r2, 180, 90);
            path.AddLine(l + radius, t, l + w - radius, t);
            if (r2 > 0) path.AddArc(l + w - r2, t, r2, r2, 270, 90);
            path.AddLine(l + w, t + radius, l + w, t + h - radius);
            if (r2 > 0) path.AddArc(l + w - r2, t + h - r2, r2, r2, 0, 90);
            path.AddLine(l + w - radius, t + h, l + radius, t + h);
            if (r2 > 0) path.AddArc(l, t + h - r2, r2, r2, 90, 90);
            path.AddLine(l, t + h - radius, l, t + radius);
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Clip範囲を設定する。
        /// </summary>
        /// <param name="g"></param>
        private void SetClip(Graphics g)
        {
            Rectangle baseRect = this.ClientRectangle;
            // Moves the rectangle in by 1 on the left and top and shrinks it by 3, so its right
            // and bottom edges lie 2 pixels inside. For example, a 100×50 client area gives (1, 1,
            // 97, 47).
            baseRect.X += 1;
            baseRect.Y += 1;
            baseRect.Width -= 3;
            baseRect.Height -= 3;

            using (GraphicsPath basePath = RoundRect(baseRect, this.Curvature))
            {
                g.SetClip(basePath);
            }
        }

        #endregion

        #region グラデーション
        /// <summary>
        /// グラデーションで背景色を塗る。
        /// </summary>
        /// <param name="g"></param>
        private void DrawBackground(Graphics g)
        {
            // Alpha for the overlay: 127 of 255 lets roughly half of GradientBaseColor show
            // through GradientBackColor.
            int alpha = 127;

            Rectangle gdRect = this.ClientRectangle;
            // Subtracting 1 puts the path's right and bottom edges on the last pixel column and
            // row, for example x = 99 for a panel 100 wide.
            gdRect.Width -= 1;
            gdRect.Height -= 1;

            using (GraphicsPath path = CreateRoundRectangle(gdRect, this.Curvature))
            {
                using (SolidBrush brush = new SolidBrush(this._gradientbaseColor))
                {
                    // The base fill comes first, and the translucent fill of the same path below
                    // blends over it.
                    g.FillPath(brush, path);
                }
            
                this.SetClip(g);
                g.ResetClip();
            
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, _gradientBackColor)))
                {
                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// Panelをハイライトする。
        /// </summary>
        private void DrawHighlight(Graphics g)
        {
            //--- 矩形座標計算
            int sx = 0;
            // The band starts as the whole panel. Half then halves the extent along the
            // direction's axis with integer division, and the reverse directions push the band to
            // the far side. For example, Height 45 with BottomToTop and Half gives cy = 22 and sy
            // = 23, so the band covers rows 23 to 44.
            int sy = 0;
            int cx = this.Width;
            int cy = this.Height;
            switch (this._gradientDirection)
            {
                case GradientDirectionMode.TopToBottom: // 上から下に伸びる
                case GradientDirectionMode.BottomToTop: // 下から上に伸びる
                    if (this._highLightMode == ButtonHighLightMode.Half)
                    {
                        cy /= 2;
                    }
                    if (this._gradientDirection == GradientDirectionMode.BottomToTop)
                    {
                        sy = this.Height - cy;
                    }
                    break;

                case GradientDirectionMode.LeftToRight: // 左から右
                case GradientDirectionMode.RightToLeft: // 右から左
                    if (this._highLightMode == ButtonHighLightMode.Half)
                    {
                        cx /= 2;
                    }
                    if (this._gradientDirection == GradientDirectionMode.RightToLeft)
                    {
                        sx = this.Width - cx;
                    }
                    break;
            }
            Rectangle gdRect = new Rectangle(sx, sy, cx, cy);

            //--- グラデーションブラシとパス作成
            int d1 = 150;
            // Start and end alphas: the side named first keeps 150 and the other drops to 150 / 3
            // = 50. Vertical mode runs the first color from the top and Horizontal from the left,
            // which is why BottomToTop and RightToLeft shrink d1 instead of d2.
            int d2 = 150;
            LinearGradientMode lgmode = LinearGradientMode.Vertical;
            switch (this._gradientDirection)
            {
                case GradientDirectionMode.TopToBottom: //上から下に伸びる
                    lgmode = LinearGradientMode.Vertical;
                    d2 /= 3;
                    break;
                case GradientDirectionMode.BottomToTop: // 下から上に伸びる
                    lgmode = LinearGradientMode.Vertical;
                    d1 /= 3;
                    break;

                case GradientDirectionMode.LeftToRight: // 左から右
                    lgmode = LinearGradientMode.Horizontal;
                    d2 /= 3;
                    break;
                case GradientDirectionMode.RightToLeft: // 右から左
                    lgmode = LinearGradientMode.Horizontal;
                    d1 /= 3;
                    break;
            }

            // Only the top two corners are rounded, because r3 and r4 are 0, whichever direction
            // or half the band uses.
            using (GraphicsPath path = RoundRect(gdRect, this.Curvature, this.Curvature, 0, 0))
            {
                // The brush spans the path's bounds, so the fade runs exactly across the band.
                // Both colors take HighlightColor's RGB with the computed alphas.
                using (LinearGradientBrush brush = new LinearGradientBrush(path.GetBounds(), Color.FromArgb(d1, this._highlightColor), Color.FromArgb(d2, this._highlightColor), lgmode))
                {
                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// 背景画像の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawBackgroundIcon(Graphics g)
        {
            // Repeats OnPaint's null check, so a call without an icon draws nothing.
            if (this.BackgroundIcon == null)
            {
                return;
            }

            int x = 0;
            int y = 0;
            int w = this.BackgroundIconSize.Width;
            int h = this.BackgroundIconSize.Height;
            // An 8-pixel margin from the panel edge applies on any axis that is not centered.
            int d = 8;
            switch (this.BackgroundIconAlign)
            {
                case ContentAlignment.TopLeft:
                    x = d;
                    y = d;
                    break;

                case ContentAlignment.TopCenter:
                    // Centering uses integer halves: Width 101 with a 24-pixel icon gives 50 - 12
                    // = 38.
                    x = (this.Width / 2) - (this.BackgroundIconSize.Width / 2);
                    y = d;
                    break;

                case ContentAlignment.TopRight:
                    // Right alignment keeps the margin on the right: Width 200 with a 24-pixel
                    // icon gives x = 168.
                    x = this.Width - d - this.BackgroundIconSize.Width;
                    y = d;
                    break;

                case ContentAlignment.MiddleLeft:
                    x = d;
                    y = (this.Height / 2) - (this.BackgroundIconSize.Height / 2);
                    break;

                case ContentAlignment.MiddleCenter:
                    x = (this.Width / 2) - (this.BackgroundIconSize.Width / 2);
                    y = (this.Height / 2) - (this.BackgroundIconSize.Height / 2);
                    break;

                case ContentAlignment.MiddleRight:
                    x = this.Width - d - this.BackgroundIconSize.Width;
                    y = (this.Height / 2) - (this.BackgroundIconSize.Height / 2);
                    break;

                case ContentAlignment.BottomLeft:
                    x = d;
                    y = this.Height - d - this.BackgroundIconSize.Height;
                    break;

                case ContentAlignment.BottomCenter:
                    x = (this.Width / 2) - (this.BackgroundIconSize.Width / 2);
                    y = this.Height - d - this.BackgroundIconSize.Height;
                    break;

                case ContentAlignment.BottomRight:
                    x = this.Width - d - this.BackgroundIconSize.Width;
                    y = this.Height - d - this.BackgroundIconSize.Height;
                    break;
            }

            Rectangle rectOrg = new Rectangle(x, y, w, h);
            
            // DrawImage stretches the image to w × h, using the bicubic interpolation set at the
            // start of OnPaint.
            g.DrawImage(this.BackgroundIcon, rectOrg);
        }

        /// <summary>
        /// 下線の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawBottomLine(Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(this._bottomLineColor))
            {
                // Fills a band BottomLineSize pixels tall, flush with the bottom edge and across
                // the full width. For example, Height 50 with size 3 covers rows 47 to 49.
                g.FillRectangle(brush, 0, this.ClientRectangle.Height - this._bottomLineSize, this.Width, this._bottomLineSize);
            }
        }
        #endregion

        #region <Dispose>
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container from InitializeComponent, then base.Dispose runs
            // for the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region <InitializeComponent>
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
