/*
 * Holds the start, middle and end colors of a gradient plus a gradient size in pixels, shown as an
 * expandable group in the property grid. Each property setter stores its value and then raises
 * ChangeEventHandler, so an owner can react to edits. The ShouldSerialize and Reset method pairs
 * follow the designer naming convention: a value is written out only when it differs from its
 * readonly default, and Reset puts the default back without raising the change event. The
 * constructor builds its defaults through those Reset methods, so the DefaultValue attributes and
 * the default fields must name the same colors and size.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Norlanex.Win.Controls
{
    /// <summary>グラデーションの描画設定を表します。</summary>
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class NorlanexGradientProperties
    {
        #region 変数定義
        /// <summary>既定のグラデーション開始色を定義します。</summary>
        private readonly Color _COLOR_START = Color.FromArgb(228, 238, 247);
        /// <summary>既定のグラデーション中間色を定義します。</summary>
        private readonly Color _COLOR_MIDDLE = Color.DimGray;
        /// <summary>既定のグラデーション終了色を定義します。</summary>
        private readonly Color _COLOR_END = Color.FromArgb(78, 88, 97);
        /// <summary>既定のグラデーションのサイズを定義します。</summary>
        private const byte _GRADIENT_SIZE = 4;
        /// <summary>グラデーションの色の数を定義します。</summary>
        private const byte _COLOR_COUNT = 4;
        /// <summary>
        /// Backing fields: the setters write them and then notify, while the Reset methods write
        /// them directly with no notification.
        /// </summary>
        private Color _startColor;
        private Color _middleColor;
        private Color _endColor;
        private byte _gradientSize;
        /// <summary>プロパティの値が変更されたときに発生します。</summary>
        public event EventHandler ChangeEventHandler;
        #endregion

        #region コンストラクタ
        /// <summary>インスタンスを初期化します。</summary>
        public NorlanexGradientProperties()
        {
            // Calling the Reset methods here gives one source of defaults, and because they skip
            // OnChange, building an instance raises no change event.
            ResetStartColor();
            ResetMiddleColor();
            ResetEndColor();
            ResetGradientSize();
        }
        #endregion

        #region プロパティ
        /// <summary>グラデーションの色の数を取得します。</summary>
        [Browsable(false)]
        public byte ColorCount
        {
            get
            {
                // Fixed at 4 whatever colors are set, and Browsable(false) keeps it out of the
                // property grid.
                return _COLOR_COUNT;
            }
        }

        /// <summary>グラデーションの開始色を取得または設定します。</summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof (Color), "228, 238, 247")]
        [Description("グラデーションの開始色")]
        public Color StartColor
        {
            get
            {
                return _startColor;
            }
            set
            {
                // There is no equality check, so assigning the color already held still raises the
                // change event.
                _startColor = value;
                OnChange(EventArgs.Empty);
            }
        }

        /// <summary>グラデーションの中間色を取得または設定します。</summary>
        [NotifyParentProperty(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(typeof (Color), "DimGray")]
        [Description("グラデーションの中間色")]
        public Color MiddleColor
        {
            get
            {
                return _middleColor;
            }
            set
            {
                _middleColor = value;
                OnChange(EventArgs.Empty);
            }
        }

        /// <summary>グラデーションの終了色を取得または設定します。</summary>
        [NotifyParentProperty(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(typeof (Color), "78, 88, 97")]
        [Description("グラデーションの終了色")]
        public Color EndColor
        {
            get
            {
                return _endColor;
            }
            set
            {
                _endColor = value;
                OnChange(EventArgs.Empty);
            }
        }

        /// <summary>グラデーションの領域を取得または設定します。</summary>
        [Description("開始、終了グラデーションのサイズ(ピクセル単位)")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(_GRADIENT_SIZE)]
        [NotifyParentProperty(true)]
        public byte GradientSize
        {
            get
            {
                return _gradientSize;
            }
            set
            {
                // Any byte from 0 to 255 is stored without a range check, and the change event
                // follows as with the colors.
                _gradientSize = value;
                OnChange(EventArgs.Empty);
            }
        }
        #endregion

        #region 関数プロシージャ
        /// <summary>ChangeEventHandler イベントを発生させます。</summary>
        /// <param name="e">　 イベントのデータを格納している EventArgs。</param>
        protected virtual void OnChange(EventArgs e)
        {
            // With no subscriber, a setter only stores its value and nothing else happens.
            if (ChangeEventHandler != null)
            {
                ChangeEventHandler(this, e);
            }
        }

        /// <summary>グラデーションの開始色で対象プロパティがシリアル化される必要のある値を含んでいるかを表す値を返します。</summary>
        public bool ShouldSerializeStartColor()
        {
            // System.Drawing Color equality also compares whether a color is named, so a value
            // made with FromArgb counts as different from a named default of the same ARGB and
            // would still be serialized.
            return _startColor != _COLOR_START;
        }

        /// <summary>グラデーションの中間色で対象プロパティがシリアル化される必要のある値を含んでいるかを表す値を返します。</summary>
        public bool ShouldSerializeMiddleColor()
        {
            return _middleColor != _COLOR_MIDDLE;
        }

        /// <summary>グラデーションの終了色で対象プロパティがシリアル化される必要のある値を含んでいるかを表す値を返します。</summary>
        public bool ShouldSerializeEndColor()
        {
            return _endColor != _COLOR_END;
        }

        /// <summary>既定の領域で対象プロパティがシリアル化される必要のある値を含んでいるかを表す値を返します。</summary>
        public bool ShouldSerializeGradientSize()
        {
            // With the default of 4, a GradientSize of 6 returns true and is written out, while 4
            // returns false and is omitted.
            return _gradientSize != _GRADIENT_SIZE;
        }

        /// <summary>グラデーションの開始色を初期値にリセットします。</summary>
        public void ResetStartColor()
        {
            // No event is raised, so a listener is not told when the designer resets this
            // property.
            _startColor = _COLOR_START;
        }

        /// <summary>グラデーションの中間色を初期値にリセットします。</summary>
        public void ResetMiddleColor()
        {
            _middleColor = _COLOR_MIDDLE;
        }

        /// <summary>グラデーションの終了色を初期値にリセットします。</summary>
        public void ResetEndColor()
        {
            _endColor = _COLOR_END;
        }

        /// <summary>グラデーションの領域を初期値にリセットします。</summary>
        public void ResetGradientSize()
        {
            _gradientSize = _GRADIENT_SIZE;
        }
        #endregion
    }
}
