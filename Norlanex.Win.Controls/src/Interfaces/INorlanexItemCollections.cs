namespace Norlanex.Win.Controls.Interfaces
{
    public interface INorlanexItemCollections
    {
        /// <summary>
        /// Int key paired with a string value, as in INorlanexComboBox.
        /// </summary>
        int Key { get; set; }

        string Value { get; set; }

    }
}
