/*
 * Names four kinds of change to a colour collection: add, remove, replace, clear.
 */
namespace Norlanex.Win.Controls
{
    public enum NorlanexColorCollectionsChangeType
    {
        Added,
        Removed,
        Replaced,
        Cleared
    }
}
