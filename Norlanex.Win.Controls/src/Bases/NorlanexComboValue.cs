/*
 * Represents an item with an integer key, a string value and a tag of any object type. Each setter
 * stores the new value only when it differs from the current one, then raises PropertyChanged. The
 * PropertyName in that event is the label passed in, such as "Key更新", and not the bare property
 * name, so handlers must match on those labels. The key defaults to 0 and the value to an empty
 * string, while the tag starts out null.
 */
using System;
using System.ComponentModel;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    ///NorlanexComboxクラスで使用するItemクラスです。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ToolboxItem(false)]
    public class NorlanexComboValue : INorlanexItemCollections, System.ComponentModel.INotifyPropertyChanged
    {
        #region PublicEvents

        /// <summary>
        /// PropertyChangedイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexComboValue()
        {
        }
        /// <summary>
        /// This constructor writes the fields directly, so no PropertyChanged event is raised while
        /// the item is being built.
        /// </summary>
        public NorlanexComboValue(int key,string value)
        {
            _itemKey = key;
            _itemValue = value;
        }

        #endregion

        #region PrivateRegion

        /// <summary>
        /// Key
        /// </summary>
        int _itemKey = 0;

        /// <summary>
        /// Value
        /// </summary>
        string _itemValue = "";

        /// <summary>
        /// Tag
        /// </summary>
        object _itemTag;
 
        #endregion


        #region PublicProperty

        /// <summary>
        /// ポリモーフィズムメソッド
        /// INorlanexItemValueValue
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Items(Value)を示します。")]
        [Category("データ")]
        [DefaultValue("")]
        public string Value
        {
            get
            {
                return _itemValue;
            }
            set
            {
                // String != compares text, so assigning the same text again leaves the item
                // unchanged and raises no event.
                if (_itemValue != value)
                {
                    _itemValue = value;
                    NotifyPropertyChanged("Value更新");
                }
            }
        }

        /// <summary>
        /// ポリモーフィズムメソッド
        /// INorlanexItemValueKey
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Itemsを識別する為のKeyを示します。")]
        [Category("データ")]
        [DefaultValue(0)]
        public int Key
        {
            get
            {
                return _itemKey;
            }
            set
            {
                // The event fires only on an actual change, for example from 0 to 3, and not when
                // 3 is assigned a second time.
                if (_itemKey != value)
                {
                    _itemKey = value;
                    NotifyPropertyChanged("Key更新");
                }
            }
        }


        /// <summary>
        /// ポリモーフィズムメソッド
        /// INorlanexItemValueTag
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Items(Tag)を示します。")]
        [Category("データ")]
        [DefaultValue("")]
        public object Tag
        {
            get
            {
                return _itemTag;
            }
            set
            {
                // For object, != compares references, so assigning a new box holding the same
                // number, such as 5 again, still counts as a change and raises the event.
                if (_itemTag != value)
                {
                    _itemTag = value;
                    NotifyPropertyChanged("Tag更新");
                }
            }
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// INotifyPropertyChanged 実装メソッド
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            // With no subscribers the change is simply stored and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
