/*
 * Draws a rounded, layered button as a WinForms user control that can also close a dialog the way
 * a Button does. Each property setter stores its value and repaints only when the value changes.
 * OnPaint then draws, in order, the base fill, back image, tinted button fill, highlight gradient,
 * image, text, glow and inner stroke, taking colors from Get* helpers that pick the disabled,
 * selected or normal variant. Mouse, focus and Space-key handlers set a private None/Hover/Pressed
 * state and start or stop two timers, whose ticks raise or lower the glow alpha and repaint. A
 * click, whether from the mouse, the Space key or PerformClick, copies DialogResult to the parent
 * form before raising Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Norlanex.Win.Controls {
    [ToolboxItem(true)]
    [DefaultEvent("Click")]
    public class NorlanexMenuButton : UserControl, IButtonControl  {
        /// <summary>
        /// The enter and leave handlers always stop one timer before starting the other, so only
        /// one fade runs at a time; both tick every _FADE_INTERVAL milliseconds.
        /// </summary>
        private Timer _fadeIn = new Timer();
        private Timer _fadeOut = new Timer();
        /// <summary>
        /// Used twice: as the timer interval in milliseconds (set in the constructor) and as the
        /// alpha step added or removed on each fade tick.
        /// </summary>
        private const int _FADE_INTERVAL = 30;

        /// <summary>
        /// OnKeyUp sets this just before calling OnMouseUp, so that OnMouseUp raises Click for a
        /// Space press; OnMouseUp clears it again after raising Click.
        /// </summary>
        private bool _calledbykey;
        /// <summary>
        /// With Flat style, the None state makes DrawBackground, DrawHighlight and the stroke
        /// methods return without drawing anything.
        /// </summary>
        private State _buttonState;
        /// <summary>
        /// Kept in 0..255 by the tick handlers and used as the alpha of the glow brush's center
        /// color; OnMouseDown and the Flat branches set it directly.
        /// </summary>
        private int _glowAlpha;

        private NorlanexUserData _userData;
        #region Member
        private string      _text;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Each color comes in three variants (normal, selected, disabled). The Get* helpers choose
        /// between them, with Enabled checked before Selected.
        /// </summary>
        private Color       _foreColor = Color.White;
        private Color       _selectedForeColor = Color.Black;
        private Color       _disableForeColor = Color.LightGray;

        private Image       _image;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// DrawImage scales the image to this size whatever its own pixel size is.
        /// </summary>
        private Size        _imageSize = new Size(24, 24);

        private Color       _highlightColor = Color.White;
        private Color       _selectedHighlightColor = Color.White;
        private Color       _disableHighlightColor = Color.White;

        private Color       _buttonColor = Color.Black;
        private Color       _selectedButtonColor = Color.Yellow;
        private Color       _diableButtonColor = Color.Silver;

        private Color       _baseColor = Color.Black;
        private Color       _selectedBaseColor = Color.YellowGreen;
        private Color       _disableBaseColor = Color.DimGray;

        /// <summary>
        /// CreateRoundRectangle uses this value as an arc radius, so each arc spans twice this
        /// value. RoundRect uses it as the corner length for the highlight, the clip and the
        /// control Region.
        /// </summary>
        private int         _curvature = 8;
        /// <summary>
        /// Only the RGB part is used; DrawGlow replaces the alpha with _glowAlpha at the center and
        /// with 0 at the edge.
        /// </summary>
        private Color       _glowColor = Color.FromArgb(141, 189, 255);
        private Image       _backImage;
        private Color _borderColor = Color.White;

        private ButtonHighLightMode _highLightMode = ButtonHighLightMode.Full;
        private ButtonHighLightMode _selectedHighLightMode = ButtonHighLightMode.Full;
        private ButtonHighLightMode _disableHighLightMode = ButtonHighLightMode.None;

        private bool        _selected;
        private bool        _useGlow;
        /// <summary>
        /// When true, this also shrinks the clip rectangle in SetClip to the inner stroke's
        /// rectangle, so the back image and the glow stay inside the stroke.
        /// </summary>
        private bool        _drawStroke;
        /// <summary>
        /// Sets the direction of the highlight gradient brush; Horizontal also swaps which end of
        /// the gradient is strong.
        /// </summary>
        private LinearGradientMode _gradientMode = LinearGradientMode.Vertical;
        private Style       _buttonStyle;

        #endregion

        #region Property
        [Category("表示")]
        [Description("The text that is displayed on the button.")]
        public string ButtonText {
            get { return _text; }
            set {
                if (_text != value) {
                    _text = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// StringFormatAlignment maps this value to a StringFormat. The text is laid out in a
        /// rectangle inset 8 pixels from each edge.
        /// </summary>
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Category("表示")]
        [Description("The alignment of the button text that is displayed on the control.")]
        public ContentAlignment TextAlign {
            get {
                return _textAlign;
            }
            set {
                if (_textAlign != value) {
                    _textAlign = value;
                    Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Category("色指定 - 通常")]
        [Description("The color with which the text is drawn.")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public override Color ForeColor {
            get { return _foreColor; }
            set {
                if (_foreColor != value) {
                    _foreColor = value;
                    Invalidate();
                }
            }
        }
        [Browsable(true)]
        [Category("色指定 - 選択時")]
        [Description("選択中の文字色を指定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public Color SelectedForeColor {
            get { return _selectedForeColor; }
            set {
                if (_selectedForeColor != value) {
                    _selectedForeColor = value;
                    Invalidate();
                }
            }
        }
        [Browsable(true)]
        [Category("色指定 - 非活性時")]
        [Description("非活性時の文字色を指定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "LightGray")]
        public Color DisableForeColor {
            get { return _disableForeColor; }
            set {
                if (_disableForeColor != value) {
                    _disableForeColor = value;
                    Invalidate();
                }
            }
        }


        [Category("Image")]
        [Description("The image displayed on the button that is used to help the user identifyit's function if the text is ambiguous.")]
        [DefaultValue(null)]
        public Image Image {
            get { return _image; }
            set {
                if (_image != value) {
                    _image = value;
                    Invalidate();
                }
            }
        }
        [Category("Image")]
        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        [Description("The alignment of the image in relation to the button.")]
        public ContentAlignment ImageAlign {
            get {
                return _imageAlign;
            }
            set {
                if (_imageAlign != value) {
                    _imageAlign = value;
                    Invalidate();
                }
            }
        }
        [Category("Image")]
        [Description("The size of the image to be displayed on thebutton. This property defaults to 24x24.")]
        [DefaultValue(typeof(Size), "24, 24")]
        public Size ImageSize {
            get {
                return _imageSize;
            }
            set {
                if (_imageSize != value) {
                    _imageSize = value;
                    Invalidate();
                }
            }
        }


        [Browsable(true)]
        [Category("色指定 - 通常")]
        [Description("ボタンのハイライト色を取得または設定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public Color HighlightColor {
            get { return _highlightColor; }
            set {
                if (_highlightColor != value) {
                    _highlightColor = value;
                    Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Category("色指定 - 選択時")]
        [Description("ボタン選択時のハイライト色を取得または設定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public Color SelectedHighlightColor {

            get { return _selectedHighlightColor; }
            set {
                if (_selectedHighlightColor != value) {
                    _selectedHighlightColor = value;
                    Invalidate();
                }
            }
        }
        [Browsable(true)]
        [Category("色指定 - 非活性時")]
        [Description("ボタン非活性時のハイライト色を取得または設定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public Color DisableHighlightColor {
            get { return _disableHighlightColor; }
            set {
                if (_disableHighlightColor != value) {
                    _disableHighlightColor = value;
                    Invalidate();
                }
            }
        }

        [Category("色指定 - 通常")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [Description("The bottom color of the button that will be drawn over the base color.")]
        public Color ButtonColor {
            get { return _buttonColor; }
            set {
                if (_buttonColor != value) {
                    _buttonColor = value;
                    Invalidate();
                }
            }
        }

        [Category("色指定 - 選択時")]
        [Description("ボタン選択時に表示する色を指定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "Yellow")]
        public Color SelectedButtonColor {
            get { return _selectedButtonColor;}
            set {
                if (_selectedButtonColor != value) {
                    _selectedButtonColor = value;
                    Invalidate();
                }
            }
        }
        [Category("色指定 - 非活性時")]
        [Description("ボタン非活性時に表示する色を指定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "Silver")]
        public Color DiableButtonColor {
            get { return _diableButtonColor; }
            set {
                if (_diableButtonColor != value) {
                    _diableButtonColor = value;
                    Invalidate();
                }
            }
        }

        [Category("色指定 - 通常")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [Description("The backing color that the rest ofthe button is drawn. For a glassier effect set this property to Transparent.")]
        public Color BaseColor {
            get { return _baseColor; }
            set {
                if (_baseColor != value) {
                    _baseColor = value;
                    Invalidate();
                }
            }
        }
        [Category("色指定 - 選択時")]
        [Description("ボタン選択時のベース色を指定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "YellowGreen")]
        public Color SelectedBaseColor {
            get { return _selectedBaseColor;}
            set {
                if (_selectedBaseColor != value) {
                    _selectedBaseColor = value;
                    Invalidate();
                }
            }
        }
        [Category("色指定 - 非活性時")]
        [Description("ボタン非活性時のベース色を指定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "DimGray")]
        public Color DiableBaseColor {
            get { return _disableBaseColor; }
            set {
                if (_disableBaseColor != value) {
                    _disableBaseColor = value;
                    Invalidate();
                }
            }
        }

        [Category("表示")]
        [DefaultValue(typeof(Style), "Default")]
        [Description("Sets whether the button background is drawn while the mouse is outside of the client area.")]
        public Style ButtonStyle {
            get { return _buttonStyle; }
            set {
                if (_buttonStyle != value) {
                    _buttonStyle = value;
                    Invalidate();
                }

            }
        }
        [Category("表示")]
        [DefaultValue(8)]
        [Description("コントロール境界線の角半径を取得または設定します。")]
        public int Curvature {
            get { return _curvature; }
            set {
                if (_curvature != value) {
                    _curvature = value;
                    Invalidate();
                }
            }
        }
        [Category("表示")]
        [Description("マウスホバー時の光効果を取得または設定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "141,189,255")]
        public Color GlowColor {
            get { return _glowColor; }
            set {
                if (_glowColor != value) {
                    _glowColor = value;
                    Invalidate();
                }
            }
        }
        [Category("表示")]
        [Description("背景用イメージ画像を取得または設定します。")]
        [DefaultValue(null)]
        public Image BackImage {
            get { return _backImage; }
            set {
                if (_backImage != value) {
                    _backImage = value;
                    Invalidate();
                }
            }
        }

        [Category("表示")]
        [Description("ボタンの外枠色を取得または設定します。")]
        [DefaultValue(typeof(System.Drawing.Color), "White")]
        public Color BorderColor {
            get { return _borderColor; }
            set {
                if (_borderColor != value) {
                    _borderColor = value;
                    this.Invalidate();
                }
            }
        }
        [Category("データ")]
        [Description("ユーザが自由に利用できる領域")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexUserData UserData {
            get { return this._userData; }
            set {
                this._userData = value;
            }

        }
        [Category("色指定 - 通常")]
        [Description("背景色の上にハイライトグラデーションを適用します。")]
        [DefaultValue(ButtonHighLightMode.None)]
        public ButtonHighLightMode HighLightMode {
            get { return _highLightMode; }
            set {
                if (_highLightMode != value) {
                    _highLightMode = value;
                    Invalidate();
                }
            }
        }
        [Category("色指定 - 選択時")]
        [Description("選択時のハイライトグラデーションを指定します。")]
        [DefaultValue(ButtonHighLightMode.None)]
        public ButtonHighLightMode SelectedHighLightMode {
            get { return _selectedHighLightMode; }
            set {
                if (_selectedHighLightMode != value) {
                    _selectedHighLightMode = value;
                    Invalidate();
                }
            }
        }
        [Category("色指定 - 非活性時")]
        [Description("非活性時のハイライトグラデーションを指定します。")]
        [DefaultValue(ButtonHighLightMode.None)]
        public ButtonHighLightMode DisableHighLightMode {
            get { return _disableHighLightMode; }
            set {
                if (_disableHighLightMode != value) {
                    _disableHighLightMode = value;
                    Invalidate();
                }
            }
        }


        [Category("表示")]
        [Description("ボタンが選択中かどうかを示します。")]
        [DefaultValue(false)]
        public bool Selected {
            get { return _selected; }
            set {
                if (_selected != value) {
                    _selected = value;
                    Invalidate();
                }
            }
        }
	    [Category("表示")]
        [Description("マウスホバー時の光を表示するかを示します。")]
        [DefaultValue(false)]
        public bool UseGlow {
            get { return _useGlow; }
            set {
                if (_useGlow != value) {
                    _useGlow = value;
                    Invalidate();
                }
            }
        }
        [Category("表示")]
        [Description("グラデーションの方向を取得、または設定します。")]
        [DefaultValue(LinearGradientMode.Vertical)]
        public LinearGradientMode GradientMode {
            get { return _gradientMode; }
            set {
                if (_gradientMode != value) {
                    _gradientMode = value;
                    Invalidate();
                }
            }
        }

        [Category("表示")]
        [Description("外側の線を描画するかを示します")]
        [DefaultValue(false)]
        public bool DrawStroke {
            get { return _drawStroke; }
            set {
                if (_drawStroke != value) {
                    _drawStroke = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region Enum
        /// <summary>
        /// Height of the highlight band: None draws no band, Half covers the top half, Full covers
        /// the whole height.
        /// </summary>
        public enum ButtonHighLightMode {
            None,
            Half,
            Full
        }
        /// <summary>
        /// Hover covers both mouse-over and keyboard focus; Pressed covers a left mouse press and a
        /// held Space key.
        /// </summary>
        private enum State {
            None,
            Hover,
            Pressed
        }
        public enum Style {
            Default,
            Flat
        }
        #endregion

        /// <summary>
        /// InitializeComponent runs first, so the components container exists before anything else
        /// is set up.
        /// </summary>
        public NorlanexMenuButton() {
            InitializeComponent();
            this._userData = new NorlanexUserData();
            _fadeIn.Tick += new EventHandler(_fadeIn_Tick);
            _fadeOut.Tick += new EventHandler(_fadeOut_Tick);

            // Painting happens only in OnPaint, into an off-screen buffer, so the repeated
            // repaints during a fade do not flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Every layer's size depends on Width and Height, so a resize must repaint the whole
            // control.
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Lets the control take focus, which the focus handlers and the Space-key handling
            // depend on.
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            // This must come after SupportsTransparentBackColor is enabled; WinForms rejects a
            // transparent BackColor on a control without that style.
            BackColor = Color.Transparent;
            _fadeIn.Interval = _FADE_INTERVAL;
            _fadeOut.Interval = _FADE_INTERVAL;
        }
        #region DrawMethod
        /// <summary>
        /// Builds a closed path whose corners are Bezier curves with the rectangle's corner as both
        /// control points. r1 to r4 are the top-left, top-right, bottom-right and bottom-left
        /// corner lengths. For example, with r=(0,0,100,40) and r1=8, the path starts at (0,8),
        /// curves toward (0,0) and ends the curve at (8,0). A length of 0 collapses that curve to a
        /// point, giving a square corner.
        /// </summary>
        private GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4) {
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
        /// Uses the same corner length for all four corners.
        /// </summary>
        private GraphicsPath RoundRect(RectangleF r, float corner) {
            return RoundRect(r, corner, corner, corner, corner);
        }
        /// <summary>
        /// Builds a rounded rectangle from circular arcs joined by straight lines. For example,
        /// with (0,0,99,39) and radius 8, the top-left arc fits in the square (0,0,16,16) from 180°
        /// sweeping 90°, and the top line runs from (8,0) to (91,0). A radius of 0 skips all the
        /// arcs and leaves a plain rectangle.
        /// </summary>
        private static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius) {
            GraphicsPath roundedRect = new GraphicsPath();
            int x = rectangle.Left;
            int y = rectangle.Top;
            int width = rectangle.Width;
            int height = rectangle.Height;
            // Shifting left by one doubles the radius to give the width and height of each arc's
            // square.
            int diameter = radius << 1;
            roundedRect.StartFigure();
            if (diameter > 0) {
                roundedRect.AddArc(x, y, diameter, diameter, 180, 90);
            }
            roundedRect.AddLine(x + radius, y, x + width - radius, y);	//top line
            if (diameter > 0) {
                roundedRect.AddArc((x + width) - diameter, y, diameter, diameter, 270, 90);
            }
            roundedRect.AddLine(x + width, y + radius, x + width, (y + height) - radius);	//Right line
            if (diameter > 0) {
                roundedRect.AddArc((x + width) - diameter, (y + height) - diameter, diameter, diameter, 0, 90);
            }
            roundedRect.AddLine((x + width) - radius, y + height, x + radius, y + height);	//Bottom line
            if (diameter > 0) {
                roundedRect.AddArc(x, (y + height) - diameter, diameter, diameter, 90, 90);
            }
            roundedRect.AddLine(x, (y + height) - radius, x, y + radius);		//left line
            roundedRect.CloseFigure();
            return roundedRect;
        }
        /// <summary>
        /// The first switch sets the vertical placement (LineAlignment) and the second sets the
        /// horizontal placement (Alignment). BottomRight, for example, gives Far and Far. A value
        /// outside the nine named alignments leaves both at StringFormat's default of Near.
        /// </summary>
        private StringFormat StringFormatAlignment(ContentAlignment textalign) {
            StringFormat sf = new StringFormat();
            switch (textalign) {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    sf.LineAlignment = StringAlignment.Near; break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    sf.LineAlignment = StringAlignment.Center; break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    sf.LineAlignment = StringAlignment.Far; break;
            }
            switch (textalign) {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near; break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    sf.Alignment = StringAlignment.Center; break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far; break;
            }
            return sf;
        }

        /// <summary>
        /// Draws a one-pixel rounded border in GetButtonColor around the whole client area.
        /// </summary>
        private void DrawOuterStroke(Graphics g) {
            if (this.ButtonStyle == Style.Flat && this._buttonState == State.None) {
                return;
            }
            Rectangle rBorder = this.ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom edges at Width-1 and Height-1, the
            // last visible pixels; at full size that edge would fall just outside the control.
            rBorder.Width -= 1;
            rBorder.Height -= 1;

            using (GraphicsPath sPath = CreateRoundRectangle(rBorder, Curvature)) {
                using (Pen border = new Pen(GetButtonColor())) {
                    g.DrawPath(border, sPath);
                }
            }
        }
        /// <summary>
        /// Draws a BorderColor border one pixel inside the outer edge. For a control 100 wide, the
        /// rectangle spans x=1 to x=98. SetClip uses the same rectangle when DrawStroke is on.
        /// </summary>
        private void DrawInnerStroke(Graphics g) {
            if (this.ButtonStyle == Style.Flat && this._buttonState == State.None) {
                return;
            }

            Rectangle rBorder = this.ClientRectangle;
            rBorder.X += 1;
            rBorder.Y += 1;
            rBorder.Width -= 3;
            rBorder.Height -= 3;

            using (GraphicsPath sPath = CreateRoundRectangle(rBorder, Curvature)) {
                using (Pen border = new Pen(BorderColor)) {
                    g.DrawPath(border, sPath);
                }
            }
        }
        /// <summary>
        /// Paints three layers in the same rounded path: the base color, then the back image
        /// clipped to that shape, then ButtonColor at reduced alpha.
        /// </summary>
        private void DrawBackground(Graphics g) {
            if (this.ButtonStyle == Style.Flat && this._buttonState == State.None) {
                return;
            }

            // A stronger tint while pressed makes the press visible. At 127, a yellow tint over a
            // black base gives roughly (127,127,0); at 204 it comes closer to full yellow.
            int alpha = (_buttonState == State.Pressed) ? 204 : 127;
            Rectangle rBorder = this.ClientRectangle;
            rBorder.Width -= 1;
            rBorder.Height -= 1;
            using (GraphicsPath sPath = CreateRoundRectangle(rBorder, Curvature)) {
                using (SolidBrush br = new SolidBrush(this.GetButtonBaseColor())) {
                    g.FillPath(br, sPath);
                }
                // A plain DrawImage cannot be restricted to a path, so a rounded clip is set
                // around the image and removed right afterwards.
                SetClip(g);
                if (this.BackImage != null) {
                    // Stretched over the full client rectangle; the clip trims the corners.
                    g.DrawImage(this.BackImage, this.ClientRectangle);
                }
                g.ResetClip();
                using (SolidBrush br = new SolidBrush(Color.FromArgb(alpha, GetButtonColor()))) {
                    g.FillPath(br, sPath);
                }
            }
        }
        /// <summary>
        /// Draws a band starting at the top with rounded top corners and square bottom corners,
        /// filled with a gradient from the highlight color at one alpha to a third of that alpha.
        /// </summary>
        private void DrawHighlight(Graphics g) {
            if (this.ButtonStyle == Style.Flat && this._buttonState == State.None) {
                return;
            }
            // Gives 60 and 20 while pressed, and 150 and 50 otherwise, so the band is dimmer
            // during a press. For example, Half mode on a 40-pixel-high control gives a band 20
            // pixels high.
            int alpha = (_buttonState == State.Pressed) ? 60 : 150;
            // With mode None the height stays 0; OnPaint does not call this method in that case.
            int highlightHight = 0;
            if (GetHighLightMode() == ButtonHighLightMode.Full) {
                highlightHight = this.Height;
            } else if (GetHighLightMode() == ButtonHighLightMode.Half) {
                highlightHight = this.Height / 2;
            }
            Rectangle hrect = new Rectangle(0, 0, this.Width, highlightHight);
            Color colorFullHighLight = Color.FromArgb(alpha, this.GetHighlightColor());
            Color colorWhiteHighLight = Color.FromArgb(alpha / 3, this.GetHighlightColor());
            // LinearGradientBrush puts its first color at the top for Vertical and at the left for
            // Horizontal. The swap puts the weak end on the left, so in both directions the fade
            // runs away from a different edge. The diagonal modes keep the unswapped order.
            if (this._gradientMode == LinearGradientMode.Horizontal) {
                colorFullHighLight = Color.FromArgb(alpha / 3, this.GetHighlightColor());
                colorWhiteHighLight = Color.FromArgb(alpha, this.GetHighlightColor());
            }

            using (GraphicsPath gpath = RoundRect(hrect, this.Curvature, this.Curvature, 0.0f, 0.0f)) {
                using (LinearGradientBrush lbrush = new LinearGradientBrush(gpath.GetBounds(), colorFullHighLight, colorWhiteHighLight, _gradientMode)) {
                    g.FillPath(lbrush, gpath);
                }
            }
        }
        /// <summary>
        /// Fills an ellipse that is wider than the control and whose top sits just above
        /// mid-height, so mainly its upper half shows as a glow rising from the bottom. For a
        /// 100×40 control the ellipse is (-5,10,111,51). The brush goes from _glowAlpha at the
        /// center to fully transparent at the edge.
        /// </summary>
        private void DrawGlow(Graphics g) {
            if (_buttonState == State.Pressed) {
                return;
            }
            SetClip(g);
            using (GraphicsPath gp = new GraphicsPath()) {
                gp.AddEllipse(-5, (this.Height / 2) - 10, this.Width + 11, this.Height + 11);
                using (PathGradientBrush br = new PathGradientBrush(gp)) {
                    br.CenterColor = Color.FromArgb(this._glowAlpha, this.GlowColor);
                    br.SurroundColors = new Color[] { Color.FromArgb(0, this.GlowColor) };
                    g.FillPath(br, gp);
                }
            }
            g.ResetClip();
        }
        /// <summary>
        /// For a 100×40 control the text rectangle is (8,8,83,23): an 8-pixel margin on each side,
        /// less one more pixel.
        /// </summary>
        private void DrawText(Graphics g) {

            StringFormat sf = StringFormatAlignment(this.TextAlign);
            int offset = 8;
            Rectangle rText = new Rectangle(offset, offset, this.Width - offset * 2 - 1, this.Height - offset * 2 - 1);
            if (this.ButtonText != null) {
                // The search string is the literal four characters backslash, r, backslash, n, not
                // a real line break. This lets text typed into a single-line property field still
                // break onto several lines.
                g.DrawString(this.ButtonText.Replace("\\r\\n", System.Environment.NewLine), this.Font, new SolidBrush(this.GetForeColor()), rText, sf);
            }
        }
        /// <summary>
        /// Places the image with an 8-pixel margin from the chosen edges, or centered by halving,
        /// using integer division. For example, with a 100×40 control, a 24×24 image and
        /// MiddleCenter, x = 50 - 12 = 38 and y = 20 - 12 = 8.
        /// </summary>
        private void DrawImage(Graphics g) {
            if (Image == null) {
                return;
            }
            int x = 0;
            int y = 0;
            int imgX = ImageSize.Width;
            int imgY = ImageSize.Height;
            int offset = 8;
            // An ImageAlign value outside the nine named alignments leaves the image at (0,0).
            switch (ImageAlign) {
                case ContentAlignment.TopLeft:
                    x = offset;
                    y = offset;
                    break;
                case ContentAlignment.TopCenter:
                    x = this.Width / 2 - ImageSize.Width / 2;
                    y = offset;
                    break;
                case ContentAlignment.TopRight:
                    x = this.Width - offset - ImageSize.Width;
                    y = offset;
                    break;
                case ContentAlignment.MiddleLeft:
                    x = offset;
                    y = this.Height / 2 - ImageSize.Height / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    x = this.Width / 2 - ImageSize.Width / 2;
                    y = this.Height / 2 - ImageSize.Height / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    x = this.Width - offset - ImageSize.Width;
                    y = this.Height / 2 - ImageSize.Height / 2;
                    break;
                case ContentAlignment.BottomLeft:
                    x = offset;
                    y = this.Height - offset - ImageSize.Height;
                    break;
                case ContentAlignment.BottomCenter:
                    x = this.Width / 2 - ImageSize.Width / 2;
                    y = this.Height - offset - ImageSize.Height;
                    break;
                case ContentAlignment.BottomRight:
                    x = this.Width - offset - ImageSize.Width;
                    y = this.Height - offset - ImageSize.Height;
                    break;
            }
            Rectangle rImg = new Rectangle(x, y, imgX, imgY);
            g.DrawImage(this.Image, rImg);

        }
        /// <summary>
        /// The clip follows the inner stroke's rectangle when strokes are drawn and the full client
        /// area otherwise. Its corners are RoundRect's Bezier corners of length Curvature.
        /// </summary>
        private void SetClip(Graphics g) {
            Rectangle rClip = this.ClientRectangle;
            if (this._drawStroke) {
                rClip.X += 1;
                rClip.Y += 1;
                rClip.Width -= 3;
                rClip.Height -= 3;
            }
            using (GraphicsPath sPath = RoundRect(rClip, this.Curvature)) {
                g.SetClip(sPath);
            }
        }

        /// <summary>
        /// Disabled takes priority over Selected, so a disabled, selected button shows the disabled
        /// color. DrawBackground uses the result for its tint and DrawOuterStroke for its pen.
        /// </summary>
        private Color GetButtonColor() {
            Color ret = Color.Empty;
            if (this.Enabled) {
                if (this._selected) {
                    ret = this._selectedButtonColor;
                } else {
                    ret = this._buttonColor;
                }
            } else {
                ret = this._diableButtonColor;
            }
            return ret;
        }
        /// <summary>
        /// Same priority order; DrawText uses the result for its brush.
        /// </summary>
        private Color GetForeColor() {
            Color ret = Color.Empty;
            if (this.Enabled) {
                if (this._selected) {
                    ret = this._selectedForeColor;
                } else {
                    ret = this._foreColor;
                }
            } else {
                ret = this._disableForeColor;
            }
            return ret;
        }
        /// <summary>
        /// Same priority order; DrawBackground uses the result for the bottom fill.
        /// </summary>
        private Color GetButtonBaseColor() {
            Color ret = Color.Empty;
            if (this.Enabled) {
                if (this._selected) {
                    ret = this._selectedBaseColor;
                } else {
                    ret = this._baseColor;
                }
            } else {
                ret = this._disableBaseColor;
            }
            return ret;
        }
        /// <summary>
        /// Same priority order; DrawHighlight uses the result for both ends of its gradient.
        /// </summary>
        private Color GetHighlightColor() {
            Color ret = Color.Empty;
            if (this.Enabled) {
                if (this._selected) {
                    ret = this._selectedHighlightColor;
                } else {
                    ret = this._highlightColor;
                }
            } else {
                ret = this._disableHighlightColor;
            }
            return ret;
        }
        /// <summary>
        /// Same priority order; OnPaint uses the result to skip the highlight, and DrawHighlight
        /// uses it to size the band.
        /// </summary>
        private ButtonHighLightMode GetHighLightMode() {
            ButtonHighLightMode ret = ButtonHighLightMode.None;
            if (this.Enabled) {
                if (this._selected) {
                    ret = this._selectedHighLightMode;
                } else {
                    ret = this._highLightMode;
                }
            } else {
                ret = this._disableHighLightMode;
            }
            return ret;
        }
        #endregion

        #region ActionMethod
        /// <summary>
        /// Later layers cover earlier ones. The glow is drawn after the text, so it washes over the
        /// text; the inner stroke is drawn last, so it sits on top of everything.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe) {
            // Anti-aliasing smooths the curved edges, and bicubic interpolation smooths images
            // scaled to ImageSize or the client size.
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            this.DrawBackground(pe.Graphics);
            if (this.GetHighLightMode() != ButtonHighLightMode.None) {
                this.DrawHighlight(pe.Graphics);
            }
            this.DrawImage(pe.Graphics);
            this.DrawText(pe.Graphics);
            if (this._useGlow && !this._selected) {
                this.DrawGlow(pe.Graphics);
            }
            if (this._drawStroke) {
                this.DrawInnerStroke(pe.Graphics);
            }

        }

        /// <summary>
        /// Sets the window Region to a rounded shape, so pixels outside the corners are neither
        /// drawn nor clickable. For a 100×40 control the shape is (-1,-1,102,42), one pixel larger
        /// on every side than the client area.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            Rectangle rRegion = this.ClientRectangle;
            rRegion.X -= 1;
            rRegion.Y -= 1;
            rRegion.Width += 2;
            rRegion.Height += 2;
            using (GraphicsPath sPath = RoundRect(rRegion, Curvature, Curvature, Curvature, Curvature)) {
                this.Region = new Region(sPath);
            } //using
        }
        /// <summary>
        /// Shared by mouse enter and got-focus. The fade-in continues from the current alpha, so a
        /// fade that was going out reverses from where it was.
        /// </summary>
        private void MouseEnterIvent(object sender, EventArgs e) {
            _buttonState = State.Hover;
            _fadeOut.Stop();
            _fadeIn.Start(); 
        }
        /// <summary>
        /// Shared by mouse leave and lost-focus. Flat style drops the glow to 0 at once; the
        /// fade-out tick would zero it anyway.
        /// </summary>
        private void MouseLeaveIvent(object sender,EventArgs e) {
            _buttonState = State.None;
            if (_buttonStyle == Style.Flat) { 
                _glowAlpha = 0; 
            }
            _fadeIn.Stop();
            _fadeOut.Start(); 
        }
        /// <summary>
        /// Keyboard focus gets the same hover state and glow as the mouse pointer.
        /// </summary>
        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            MouseEnterIvent(this, e);
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            MouseLeaveIvent(this, e);
        }
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            MouseEnterIvent(this, e);
        }
        /// <summary>
        /// Leaving with the mouse resets the state to None even if the control still has focus.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            MouseLeaveIvent(this, e);
        }

        /// <summary>
        /// Only the left button presses. Both timers are stopped so no fade tick overwrites the
        /// pressed state. Flat style keeps the glow alpha it has.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) {
                this._buttonState = State.Pressed;
                if (this._buttonStyle != Style.Flat) {
                    // DrawGlow draws nothing while Pressed. This full alpha shows once the release
                    // returns the state to Hover, since both timers are stopped and nothing lowers
                    // it.
                    this._glowAlpha = 255;
                }
                _fadeIn.Stop();
                _fadeOut.Stop();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Stopping both timers here freezes _glowAlpha at whatever the press left it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left) {
                this._buttonState = State.Hover;
                _fadeIn.Stop();
                _fadeOut.Stop();
                this.Invalidate();
                // After a real mouse release the flag is false and nothing is raised here.
                if (this._calledbykey) {
                    this.OnClick(EventArgs.Empty);
                    this._calledbykey = false;
                }
            }
        }
        /// <summary>
        /// Space acts as a left press at (0,0), with the same pressed look as a mouse press.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space) {
                MouseEventArgs ev = new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0);
                this.OnMouseDown(ev);
            }
        }
        protected override void OnKeyUp(KeyEventArgs e) {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space) {
                MouseEventArgs ev = new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0);
                // Must be set before OnMouseUp, which reads the flag to raise Click and then
                // clears it.
                this._calledbykey = true;
                this.OnMouseUp(ev);
                // Ends the hover look after the key press. Because this calls the override, it
                // also raises the MouseLeave event for any subscriber.
                this.OnMouseLeave(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The glow steps up by _FADE_INTERVAL each tick and is capped at 255. From 0 it goes 30,
        /// 60, … 240, then 240 + 30 ≥ 255 sets 255 and stops the timer: nine ticks of 30 ms, about
        /// 270 ms. In Flat style the alpha is set to 255 first, so the fade ends at 255 on the
        /// first tick without a gradual rise.
        /// </summary>
        void _fadeIn_Tick(object sender, EventArgs e) {
            if (this.ButtonStyle == Style.Flat) {
                this._glowAlpha = 255;
            } 
            if (this._glowAlpha + _FADE_INTERVAL >= 255) {
                this._glowAlpha = 255;
                this._fadeIn.Stop();
            } else {
                this._glowAlpha += _FADE_INTERVAL;
            }
            this.Invalidate();
        }
        /// <summary>
        /// Lowers the glow by _FADE_INTERVAL per tick and floors it at 0. From 255 it goes 225,
        /// 195, … 15, then 15 - 30 ≤ 0 sets 0 and stops the timer. From 120 it goes 90, 60, then
        /// stops at 0.
        /// </summary>
        void _fadeOut_Tick(object sender, EventArgs e) {
            if (this.ButtonStyle == Style.Flat) {
                this._glowAlpha = 0;
            }

            if (this._glowAlpha - _FADE_INTERVAL <= 0) {
                this._glowAlpha = 0;
                this._fadeOut.Stop();
            } else {
                this._glowAlpha -= _FADE_INTERVAL;
            }
            this.Invalidate();
        }
        #endregion

        private DialogResult _dialogResult;
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult {
            get {
                return _dialogResult;
            }
            set {
                if (this._dialogResult != value && Enum.IsDefined(typeof(DialogResult), value)) {
                    this._dialogResult = value;
                }
            }
        }
        /// <summary>
        /// As with a Button, a click hands DialogResult to the parent form, which closes a modal
        /// dialog with that result.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            // With no parent form, only Click is raised. A value of None is still copied, and a
            // modal form does not close on None.
            Form form = this.FindForm();
            if (form != null) {
                form.DialogResult = this.DialogResult;
            }
            base.OnClick(e);
        }
        #region IButtonControls メンバ
        public void NotifyDefault(bool value) {
        }
        /// <summary>
        /// Goes straight to OnClick: it copies DialogResult and raises Click without changing the
        /// pressed state or the glow.
        /// </summary>
        public void PerformClick() {
            this.OnClick(EventArgs.Empty);
        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The container is disposed only when called from Dispose, not from a finalizer; the base
        /// class then does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
