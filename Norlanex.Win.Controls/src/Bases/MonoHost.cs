using System;
using System.Windows.Forms;

namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    /// Tells whether the controls run on Mono's Windows Forms, whose MaskedTextBox and
    /// DataGridViewTextBoxCell differ from the .NET Framework ones that the controls were written
    /// for (see NorlanexBaseMaskedTextBox.Mono.cs and the Norlanex DataGridView cells).
    /// </summary>
    public static class MonoHost
    {
        /// <summary>Mono上で動作しているか</summary>
        public static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Stands in for DataGridViewTextBoxCell.InitializeEditingControl under Mono. Mono's version
        /// puts its own shared TextBox in place of the control that the grid made from the cell's
        /// EditType, and Mono's DataGridView hands the grid and row to the editing control only
        /// after this step. This hands them over first, as the .NET Framework DataGridView does; the
        /// grid then sets the value and style itself.
        /// </summary>
        internal static void InitializeEditingControl(DataGridViewCell cell, int rowIndex)
        {
            IDataGridViewEditingControl ctl = cell.DataGridView.EditingControl as IDataGridViewEditingControl;
            if (ctl != null)
            {
                ctl.EditingControlDataGridView = cell.DataGridView;
                ctl.EditingControlRowIndex = rowIndex;
            }
        }
    }
}
