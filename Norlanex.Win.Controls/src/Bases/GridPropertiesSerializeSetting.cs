/*
 * Holds five flags that choose which column settings (header text, width, display index,
 * visibility and frozen state) are loaded and saved, and the designer shows them as one expandable
 * property. The parameterless constructor applies the defaults through Reset, while the bool
 * constructor sets every flag to one value through reflection. ShouldSerialize builds a fresh
 * default instance and compares against it with the overloaded ==. The == and != operators, both
 * Equals overloads and GetHashCode all work over the same five flags.
 */
using System.ComponentModel;
using System.Reflection;
namespace Norlanex.Win.Controls.Bases
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridPropertiesSerializeSetting
    {

        /// <summary>
        /// These starting values match both Reset and each property's DefaultValue attribute, so a
        /// new instance counts as default.
        /// </summary>
        bool _headerText=false;
        bool _width=true;
        bool _displayIndex=false;
        bool _visible=true;
        bool _frozen=true;
            

        [Description("ヘッダーテキスト（列タイトル）を読み込み・保存するかを取得・設定します。")]
        [DefaultValue(false)]
        public bool HeaderText {
            get { return _headerText; }
            set { _headerText = value; }
        }

        [Description("列幅を読み込み・保存するかを取得・設定します。")]
        [DefaultValue(true)]
        public bool Width {
            get { return _width; }
            set { _width = value; }
        }

        [Description("表示インデックスを読み込み・保存するかを取得・設定します。")]
        [DefaultValue(false)]
        public bool DisplayIndex {
            get { return _displayIndex; }
            set { _displayIndex = value; }
        }
        [Description("列の表示・非表示を読み込み・保存するかを取得・設定します。")]
        [DefaultValue(true)]
        public bool Visible {
            get { return _visible; }
            set { _visible = value; }
        }

        [Description("水平方向の列固定設定を読み込み・保存するかを取得・設定します。")]
        [DefaultValue(true)]
        public bool Frozen {
            get { return _frozen; }
            set { _frozen = value; }
        }
        
        public GridPropertiesSerializeSetting() {
            Reset();
        }

        /// <summary>
        /// For example, new GridPropertiesSerializeSetting(false) clears all five flags, and
        /// passing true sets them all.
        /// </summary>
        public GridPropertiesSerializeSetting(bool value) {
            SetAllValues(value);
        }

        public void Reset() {
            _headerText = false;
            _width = true;
            _displayIndex = false;
            _visible = true;
            _frozen = true;
        }

        /// <summary>
        /// Returns true as soon as any flag differs from the defaults; for example, setting Width
        /// to false makes == fail, so the setting is serialized.
        /// </summary>
        public bool ShouldSerialize() {
            return !(this == new GridPropertiesSerializeSetting());
        }

        public void SetAllValues(bool value) {
            // Only public bool properties with a setter are written, and this includes any that a
            // derived type declares.
            PropertyInfo[] _infos = GetType().GetProperties();
            foreach (PropertyInfo _prop in _infos) {
                if (_prop.PropertyType == typeof(bool)) {
                    if (_prop.CanWrite)
                        _prop.SetValue(this, value, null);
                }
            }
        }

        /// <summary>
        /// Member-wise comparison of the five flags, not reference identity; ShouldSerialize
        /// depends on this.
        /// </summary>
        public static bool operator ==(GridPropertiesSerializeSetting p1, GridPropertiesSerializeSetting p2)
        {
            return p1.HeaderText == p2.HeaderText && p1.DisplayIndex == p2.DisplayIndex && p1.Frozen == p2.Frozen && p1.Width == p2.Width && p1.Visible == p2.Visible;
        }

        public static bool operator !=(GridPropertiesSerializeSetting p1, GridPropertiesSerializeSetting p2)
        {
            return p1.HeaderText != p2.HeaderText || p1.DisplayIndex != p2.DisplayIndex || p1.Frozen != p2.Frozen || p1.Width != p2.Width || p1.Visible != p2.Visible;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            GridPropertiesSerializeSetting _obj = obj as GridPropertiesSerializeSetting;
            // The cast to object makes this null test a reference check instead of a call to the
            // overloaded ==.
            if ((object)_obj == null) return false;
            return _headerText == _obj.HeaderText && _displayIndex == _obj.DisplayIndex && _frozen == _obj.Frozen && _width == _obj.Width && _visible == _obj.Visible;
        }

        /// <summary>
        /// GridPropertiesSerializeSetting同士の比較。
        /// </summary>
        public bool Equals(GridPropertiesSerializeSetting g)
        {
            // Same reference-only null check as above, which keeps the overloaded == from being
            // called with null.
            if ((object)g == null) return false;
            return _headerText == g.HeaderText && _displayIndex == g.DisplayIndex && _frozen == g.Frozen && _width == g.Width && _visible == g.Visible ;
        }

        /// <summary>
        /// Hashes the same five flags that Equals compares, so equal settings always produce equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return _headerText.GetHashCode() ^ _displayIndex.GetHashCode() ^ _frozen.GetHashCode() ^ _width.GetHashCode() ^ _visible.GetHashCode();
        }
    }
}
