/*
 * Keeps the pattern setting button in step with the tab the user is on, and releases the form's
 * designer components when it is disposed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Norlanex.Data;
using Norlanex.Extensions;
using Norlanex.Win.Controls;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App
{
	/// <summary>
	/// SearchConditionDialog の概要の説明です。
	/// </summary>
	public partial class SearchConditionDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Each tab has its own pattern combo box, so the button state is worked out again from
        /// whichever one is now visible.
        /// </summary>
        private void tabControlSearchCondition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControlSearchCondition.SelectedTab == tabPageBasic)
            {
                // Only index 0 disables the button; no selection (index -1) still enables it.
                if (comboBoxSelectPattern.SelectedIndex == 0)
                {
                    buttonPatternSetting.Enabled = false;
                }
                else
                {
                    buttonPatternSetting.Enabled = true;
                }
            }
            else
            {
                if (comboBoxSelectPatternEx.SelectedIndex == 0)
                {
                    buttonPatternSetting.Enabled = false;
                }
                else
                {
                    buttonPatternSetting.Enabled = true;
                }
            }
        }
    
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes components only on an explicit Dispose call, not from the finalizer.
			if( (components != null) && disposing == true)
			{
				components.Dispose();
			}
			// Runs whether or not components existed, so the form's own handles are always
			// released.
			base.Dispose( disposing );
		}
	}
}
