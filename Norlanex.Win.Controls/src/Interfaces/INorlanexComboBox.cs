namespace Norlanex.Win.Controls.Interfaces
{
    public interface INorlanexComboBox
    {
        /// <summary>
        /// SelectedKey and SelectedValue parallel Key and Value of INorlanexItemCollections.
        /// </summary>
        int SelectedKey { get; set; }

        string SelectedValue { get; set; }

    }
}
