/*
 * All three members are plain settable ints, so nothing in this contract makes Value equal
 * CheckedValue or UncheckedValue, or makes those two differ.
 */
namespace Norlanex.Win.Controls.Interfaces
{
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// チェックボックスのように、チェックした時の値、チェックが外れた時の
    /// 値、現在の値を持つインターフェースです
    /// </summary>
    ///-----------------------------------------------------------------------------
    public interface INorlanexCheckBoxCtrls
    {
        int CheckedValue { get; set; }

        int UncheckedValue { get; set; }

        int Value { get; set; }
    }
}
