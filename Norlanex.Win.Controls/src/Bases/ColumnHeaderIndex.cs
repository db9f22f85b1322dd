/*
 * Gives fixed zero-based indexes, 0 through 17, to 18 named columns, so code can address a column
 * by name instead of by a literal number.
 */
namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    /// コレクション インデックスを定義する列挙値
    /// </summary>
    public enum ColumnHeaderIndex
    {
        Name = 0,
        OldName = 1,
        Fid = 2,
        TabIndex = 3,
        Parent = 4,
        ParentTabIndex = 5,
        /// <summary>
        /// Cr through Up take indexes 6 to 10, the same order as FidComboValue's 0 to 4, shifted by
        /// six.
        /// </summary>
        Cr = 6,
        Down = 7,
        Left = 8,
        Right = 9,
        Up = 10,
        FocusType = 11,
        InputMessage = 12,
        Int1 = 13,
        Int2 = 14,
        Str1 = 15,
        Str2 = 16,
        ControlType = 17,
    }
}
