/*
 * Groups twelve function-key action settings, one per key F1 to F12, behind read-only properties
 * and an index lookup. Each NorlanexAction is created once with the owning object and never
 * replaced, so callers and the designer always edit the same instances. Content serialization on
 * each property makes the designer write the nested settings of each action, not a new object.
 * GetAction maps a zero-based button index onto the same fields, so code that reacts to a click by
 * index can find the settings for that key.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexActionクラスをまとめる。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NorlanexActions
    {
        #region メンバ変数

        /// <summary>
        /// Created eagerly and never reassigned, because every property below has only a getter; a
        /// caller holding a reference always sees later edits to that key's settings.
        /// </summary>
        private NorlanexAction _f1 = new NorlanexAction();
        private NorlanexAction _f2 = new NorlanexAction();
        private NorlanexAction _f3 = new NorlanexAction();
        private NorlanexAction _f4 = new NorlanexAction();
        private NorlanexAction _f5 = new NorlanexAction();
        private NorlanexAction _f6 = new NorlanexAction();
        private NorlanexAction _f7 = new NorlanexAction();
        private NorlanexAction _f8 = new NorlanexAction();
        private NorlanexAction _f9 = new NorlanexAction();
        private NorlanexAction _f10 = new NorlanexAction();
        private NorlanexAction _f11 = new NorlanexAction();
        private NorlanexAction _f12 = new NorlanexAction();

        #endregion

        #region パブリックプロパティ


        /// <summary>
        /// Action1
        /// </summary>
        [Category("機能ボタン")]
        [Description("F1ボタンの動作設定")]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public NorlanexAction F01
        {
            // Only a getter: the designer fills the existing F01 instance through its properties
            // rather than assigning a new object, which is what
            // DesignerSerializationVisibility.Content relies on.
            get
            {
                return _f1;
            }
        }

        /// <summary>
        /// Action2
        /// </summary>
        [Category("機能ボタン")]
        [Description("F2ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F02
        {
            get
            {
                return _f2;
            }
        }

        /// <summary>
        /// Action3
        /// </summary>
        [Category("機能ボタン")]
        [Description("F3ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F03
        {
            get
            {
                return _f3;
            }
        }

        /// <summary>
        /// Action4
        /// </summary>
        [Category("機能ボタン")]
        [Description("F4ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F04
        {
            get
            {
                return _f4;
            }
        }

        /// <summary>
        /// Action5
        /// </summary>
        [Category("機能ボタン")]
        [Description("F5ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F05
        {
            get
            {
                return _f5;
            }
        }

        /// <summary>
        /// Action6
        /// </summary>
        [Category("機能ボタン")]
        [Description("F6ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F06
        {
            get
            {
                return _f6;
            }
        }

        /// <summary>
        /// Action7
        /// </summary>
        [Category("機能ボタン")]
        [Description("F7ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F07
        {
            get
            {
                return _f7;
            }
        }

        /// <summary>
        /// Action8
        /// </summary>
        [Category("機能ボタン")]
        [Description("F8ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F08
        {
            get
            {
                return _f8;
            }
        }

        /// <summary>
        /// Action9
        /// </summary>
        [Category("機能ボタン")]
        [Description("F9ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F09
        {
            get
            {
                return _f9;
            }
        }

        /// <summary>
        /// Action10
        /// </summary>
        [Category("機能ボタン")]
        [Description("F10ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F10
        {
            get
            {
                return _f10;
            }
        }

        /// <summary>
        /// Action11
        /// </summary>
        [Category("機能ボタン")]
        [Description("F11ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F11
        {
            get
            {
                return _f11;
            }
        }

        /// <summary>
        /// Action12
        /// </summary>
        [Category("機能ボタン")]
        [Description("F12ボタンの動作設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexAction F12
        {
            get
            {
                return _f12;
            }
        }

        #endregion


        /// <summary>
        /// 指定したインデックスを元に指定したインデックスのアクションを取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>インデックスから指定したアクション</returns>
        public NorlanexAction GetAction(int index)
        {
            // Stays null for any index outside 0 to 11, so callers get null rather than an
            // exception and must check for it.
            NorlanexAction action = null;
            
            // Index is zero-based and one below the key number: 0 gives F01, 9 gives F10, 11 gives
            // F12, while 12 or -1 match no case.
            switch (index)
            {
                case 0:
                    action = _f1;
                    break;
                case 1:
                    action = _f2;
                    break;
                case 2:
                    action = _f3;
                    break;
                case 3:
                    action = _f4;
                    break;
                case 4:
                    action = _f5;
                    break;
                case 5:
                    action = _f6;
                    break;
                case 6:
                    action = _f7;
                    break;
                case 7:
                    action = _f8;
                    break;
                case 8:
                    action = _f9;
                    break;
                case 9:
                    action = _f10;
                    break;
                case 10:
                    action = _f11;
                    break;
                case 11:
                    action = _f12;
                    break;
            }

            // The returned object is the stored instance itself, so changes made through it also
            // show through the F01 to F12 properties.
            return action;
        }     

    }
}
