/*
 * Lets a caller decide, one item at a time, whether it passes a filter.
 */
namespace Norlanex.Win.Controls.Bases
{
    public interface IItemFilter<T>
    {
        bool Include(T item);
    }
}
