/*
 * Numbers the five directions Cr, Down, Left, Right and Up from 0 to 4.
 */
namespace Norlanex.Win.Controls.Bases
{
    public enum FidComboValue
    {
        Cr = 0,
        Down = 1,
        Left = 2,
        Right = 3,
        Up = 4,
    }
}
