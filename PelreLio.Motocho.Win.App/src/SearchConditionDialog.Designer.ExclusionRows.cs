/*
 * Lays out repeated search rows 30 pixels apart; each control's Cr, Down and Right Fid point to
 * the next control, and its Left and Up Fid to the previous one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;

namespace PelreLio.Motocho.Win.App
{
	/// <summary>
	/// SearchConditionDialog の概要の説明です。
	/// </summary>
	public partial class SearchConditionDialog : System.Windows.Forms.Form
	{
		#region Windows フォーム デザイナで生成されたコード 
        private void InitializeComponentPart4()
        {
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue21 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue22 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue23 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue24 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue25 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue26 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			this.comboBoxTargetItem3Ex.ReadOnlyText = true;
			this.comboBoxTargetItem3Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem3Ex.TabIndex = 0;
			this.comboBoxTargetItem3Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem3Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem3Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			this.textBoxString3Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString3Ex.ConstUserData.Int1 = 3;
			this.textBoxString3Ex.ConstUserData.Int2 = 3;
			this.textBoxString3Ex.Fid = 5380;
			this.textBoxString3Ex.FidFocusMaps.Cr = 5410;
			this.textBoxString3Ex.FidFocusMaps.Down = 5410;
			this.textBoxString3Ex.FidFocusMaps.Left = 5330;
			this.textBoxString3Ex.FidFocusMaps.Right = 5410;
			this.textBoxString3Ex.FidFocusMaps.Up = 5330;
			this.textBoxString3Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString3Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString3Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString3Ex.Name = "textBoxString3Ex";
			this.textBoxString3Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString3Ex.TabIndex = 3;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.norlanexLabel5);
			this.panel14.Controls.Add(this.codeEditEnd4Ex);
			this.panel14.Controls.Add(this.codeEditStart4Ex);
			this.panel14.Controls.Add(this.comboBoxTargetItem4Ex);
			this.panel14.Controls.Add(this.textBoxString4Ex);
			this.panel14.Location = new System.Drawing.Point(3, 93);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(492, 24);
			this.panel14.TabIndex = 16;
			// 
			// norlanexLabel5
			// 
			this.norlanexLabel5.AutoSize = true;
			this.norlanexLabel5.BackColor = System.Drawing.Color.Transparent;
			this.norlanexLabel5.BorderColor = System.Drawing.Color.Transparent;
			this.norlanexLabel5.Location = new System.Drawing.Point(306, 4);
			this.norlanexLabel5.Name = "norlanexLabel5";
			this.norlanexLabel5.Size = new System.Drawing.Size(17, 12);
			this.norlanexLabel5.TabIndex = 11;
			this.norlanexLabel5.Text = "～";
			// 
			// codeEditEnd4Ex
			// 
			this.codeEditEnd4Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd4Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd4Ex.ConstUserData.Int2 = 4;
			this.codeEditEnd4Ex.Fid = 5430;
			this.codeEditEnd4Ex.FidFocusMaps.Cr = 5480;
			this.codeEditEnd4Ex.FidFocusMaps.Down = 5480;
			this.codeEditEnd4Ex.FidFocusMaps.Left = 5420;
			this.codeEditEnd4Ex.FidFocusMaps.Right = 5480;
			this.codeEditEnd4Ex.FidFocusMaps.Up = 5420;
			this.codeEditEnd4Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd4Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd4Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd4Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd4Ex.Name = "codeEditEnd4Ex";
			this.codeEditEnd4Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd4Ex.TabIndex = 2;
			this.codeEditEnd4Ex.WordWrap = false;
			this.codeEditEnd4Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart4Ex
			// 
			this.codeEditStart4Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart4Ex.ConstUserData.Int1 = 1;
			this.codeEditStart4Ex.ConstUserData.Int2 = 4;
			this.codeEditStart4Ex.Fid = 5420;
			this.codeEditStart4Ex.FidFocusMaps.Cr = 5430;
			this.codeEditStart4Ex.FidFocusMaps.Down = 5430;
			this.codeEditStart4Ex.FidFocusMaps.Left = 5410;
			this.codeEditStart4Ex.FidFocusMaps.Right = 5430;
			this.codeEditStart4Ex.FidFocusMaps.Up = 5410;
			this.codeEditStart4Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart4Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart4Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart4Ex.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart4Ex.Name = "codeEditStart4Ex";
			this.codeEditStart4Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart4Ex.TabIndex = 1;
			this.codeEditStart4Ex.WordWrap = false;
			this.codeEditStart4Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem4Ex
			// 
			this.comboBoxTargetItem4Ex.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem4Ex.ConstUserData.Int2 = 4;
			this.comboBoxTargetItem4Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem4Ex.Fid = 5410;
			this.comboBoxTargetItem4Ex.FidFocusMaps.Cr = 5420;
			this.comboBoxTargetItem4Ex.FidFocusMaps.Down = 5420;
			this.comboBoxTargetItem4Ex.FidFocusMaps.Left = 5380;
			this.comboBoxTargetItem4Ex.FidFocusMaps.Right = 5420;
			this.comboBoxTargetItem4Ex.FidFocusMaps.Up = 5380;
			this.comboBoxTargetItem4Ex.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem4Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue21.Tag = null;
			norlanexComboValue21.Value = "指定なし";
			this.comboBoxTargetItem4Ex.Items.Add(norlanexComboValue21);
			this.comboBoxTargetItem4Ex.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem4Ex.Name = "comboBoxTargetItem4Ex";
			this.comboBoxTargetItem4Ex.ReadOnlyText = true;
			this.comboBoxTargetItem4Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem4Ex.TabIndex = 0;
			this.comboBoxTargetItem4Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem4Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem4Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString4Ex
			// 
			this.textBoxString4Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString4Ex.ConstUserData.Int1 = 3;
			this.textBoxString4Ex.ConstUserData.Int2 = 4;
			this.textBoxString4Ex.Fid = 5480;
			this.textBoxString4Ex.FidFocusMaps.Cr = 5510;
			this.textBoxString4Ex.FidFocusMaps.Down = 5510;
			this.textBoxString4Ex.FidFocusMaps.Left = 5430;
			this.textBoxString4Ex.FidFocusMaps.Right = 5510;
			this.textBoxString4Ex.FidFocusMaps.Up = 5430;
			this.textBoxString4Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString4Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString4Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString4Ex.Name = "textBoxString4Ex";
			this.textBoxString4Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString4Ex.TabIndex = 3;
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.norlanexLabel6);
			this.panel15.Controls.Add(this.codeEditEnd5Ex);
			this.panel15.Controls.Add(this.codeEditStart5Ex);
			this.panel15.Controls.Add(this.comboBoxTargetItem5Ex);
			this.panel15.Controls.Add(this.textBoxString5Ex);
			this.panel15.Location = new System.Drawing.Point(3, 123);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(492, 24);
			this.panel15.TabIndex = 17;
			// 
			// norlanexLabel6
			// 
			this.norlanexLabel6.AutoSize = true;
			this.norlanexLabel6.BackColor = System.Drawing.Color.Transparent;
			this.norlanexLabel6.BorderColor = System.Drawing.Color.Transparent;
			this.norlanexLabel6.Location = new System.Drawing.Point(306, 4);
			this.norlanexLabel6.Name = "norlanexLabel6";
			this.norlanexLabel6.Size = new System.Drawing.Size(17, 12);
			this.norlanexLabel6.TabIndex = 11;
			this.norlanexLabel6.Text = "～";
			// 
			// codeEditEnd5Ex
			// 
			this.codeEditEnd5Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd5Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd5Ex.ConstUserData.Int2 = 5;
			this.codeEditEnd5Ex.Fid = 5530;
			this.codeEditEnd5Ex.FidFocusMaps.Cr = 5580;
			this.codeEditEnd5Ex.FidFocusMaps.Down = 5580;
			this.codeEditEnd5Ex.FidFocusMaps.Left = 5520;
			this.codeEditEnd5Ex.FidFocusMaps.Right = 5580;
			this.codeEditEnd5Ex.FidFocusMaps.Up = 5520;
			this.codeEditEnd5Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd5Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd5Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd5Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd5Ex.Name = "codeEditEnd5Ex";
			this.codeEditEnd5Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd5Ex.TabIndex = 2;
			this.codeEditEnd5Ex.WordWrap = false;
			this.codeEditEnd5Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart5Ex
			// 
			this.codeEditStart5Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart5Ex.ConstUserData.Int1 = 1;
			this.codeEditStart5Ex.ConstUserData.Int2 = 5;
			this.codeEditStart5Ex.Fid = 5520;
			this.codeEditStart5Ex.FidFocusMaps.Cr = 5530;
			this.codeEditStart5Ex.FidFocusMaps.Down = 5530;
			this.codeEditStart5Ex.FidFocusMaps.Left = 5510;
			this.codeEditStart5Ex.FidFocusMaps.Right = 5530;
			this.codeEditStart5Ex.FidFocusMaps.Up = 5510;
			this.codeEditStart5Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart5Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart5Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart5Ex.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart5Ex.Name = "codeEditStart5Ex";
			this.codeEditStart5Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart5Ex.TabIndex = 1;
			this.codeEditStart5Ex.WordWrap = false;
			this.codeEditStart5Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem5Ex
			// 
			this.comboBoxTargetItem5Ex.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem5Ex.ConstUserData.Int2 = 5;
			this.comboBoxTargetItem5Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem5Ex.Fid = 5510;
			this.comboBoxTargetItem5Ex.FidFocusMaps.Cr = 5520;
			this.comboBoxTargetItem5Ex.FidFocusMaps.Down = 5520;
			this.comboBoxTargetItem5Ex.FidFocusMaps.Left = 5480;
			this.comboBoxTargetItem5Ex.FidFocusMaps.Right = 5520;
			this.comboBoxTargetItem5Ex.FidFocusMaps.Up = 5480;
			this.comboBoxTargetItem5Ex.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem5Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue22.Tag = null;
			norlanexComboValue22.Value = "指定なし";
			this.comboBoxTargetItem5Ex.Items.Add(norlanexComboValue22);
			this.comboBoxTargetItem5Ex.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem5Ex.Name = "comboBoxTargetItem5Ex";
			this.comboBoxTargetItem5Ex.ReadOnlyText = true;
			this.comboBoxTargetItem5Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem5Ex.TabIndex = 0;
			this.comboBoxTargetItem5Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem5Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem5Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString5Ex
			// 
			this.textBoxString5Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString5Ex.ConstUserData.Int1 = 3;
			this.textBoxString5Ex.ConstUserData.Int2 = 5;
			this.textBoxString5Ex.Fid = 5580;
			this.textBoxString5Ex.FidFocusMaps.Cr = 5610;
			this.textBoxString5Ex.FidFocusMaps.Down = 5610;
			this.textBoxString5Ex.FidFocusMaps.Left = 5530;
			this.textBoxString5Ex.FidFocusMaps.Right = 5610;
			this.textBoxString5Ex.FidFocusMaps.Up = 5530;
			this.textBoxString5Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString5Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString5Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString5Ex.Name = "textBoxString5Ex";
			this.textBoxString5Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString5Ex.TabIndex = 3;
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.norlanexLabel7);
			this.panel16.Controls.Add(this.codeEditEnd6Ex);
			this.panel16.Controls.Add(this.codeEditStart6Ex);
			this.panel16.Controls.Add(this.comboBoxTargetItem6Ex);
			this.panel16.Controls.Add(this.textBoxString6Ex);
			this.panel16.Location = new System.Drawing.Point(3, 153);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(492, 24);
			this.panel16.TabIndex = 18;
			// 
			// norlanexLabel7
			// 
			this.norlanexLabel7.AutoSize = true;
			this.norlanexLabel7.BackColor = System.Drawing.Color.Transparent;
			this.norlanexLabel7.BorderColor = System.Drawing.Color.Transparent;
			this.norlanexLabel7.Location = new System.Drawing.Point(306, 4);
			this.norlanexLabel7.Name = "norlanexLabel7";
			this.norlanexLabel7.Size = new System.Drawing.Size(17, 12);
			this.norlanexLabel7.TabIndex = 11;
			this.norlanexLabel7.Text = "～";
			// 
			// codeEditEnd6Ex
			// 
			this.codeEditEnd6Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd6Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd6Ex.ConstUserData.Int2 = 6;
			this.codeEditEnd6Ex.Fid = 5630;
			this.codeEditEnd6Ex.FidFocusMaps.Cr = 5680;
			this.codeEditEnd6Ex.FidFocusMaps.Down = 5680;
			this.codeEditEnd6Ex.FidFocusMaps.Left = 5620;
			this.codeEditEnd6Ex.FidFocusMaps.Right = 5680;
			this.codeEditEnd6Ex.FidFocusMaps.Up = 5620;
			this.codeEditEnd6Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd6Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd6Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd6Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd6Ex.Name = "codeEditEnd6Ex";
			this.codeEditEnd6Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd6Ex.TabIndex = 2;
			this.codeEditEnd6Ex.WordWrap = false;
			this.codeEditEnd6Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart6Ex
			// 
			this.codeEditStart6Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart6Ex.ConstUserData.Int1 = 1;
			this.codeEditStart6Ex.ConstUserData.Int2 = 6;
			this.codeEditStart6Ex.Fid = 5620;
			this.codeEditStart6Ex.FidFocusMaps.Cr = 5630;
			this.codeEditStart6Ex.FidFocusMaps.Down = 5630;
			this.codeEditStart6Ex.FidFocusMaps.Left = 5610;
			this.codeEditStart6Ex.FidFocusMaps.Right = 5630;
			this.codeEditStart6Ex.FidFocusMaps.Up = 5610;
			this.codeEditStart6Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart6Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart6Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart6Ex.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart6Ex.Name = "codeEditStart6Ex";
			this.codeEditStart6Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart6Ex.TabIndex = 1;
			this.codeEditStart6Ex.WordWrap = false;
			this.codeEditStart6Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem6Ex
			// 
			this.comboBoxTargetItem6Ex.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem6Ex.ConstUserData.Int2 = 6;
			this.comboBoxTargetItem6Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem6Ex.Fid = 5610;
			this.comboBoxTargetItem6Ex.FidFocusMaps.Cr = 5620;
			this.comboBoxTargetItem6Ex.FidFocusMaps.Down = 5620;
			this.comboBoxTargetItem6Ex.FidFocusMaps.Left = 5580;
			this.comboBoxTargetItem6Ex.FidFocusMaps.Right = 5620;
			this.comboBoxTargetItem6Ex.FidFocusMaps.Up = 5580;
			this.comboBoxTargetItem6Ex.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem6Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue23.Tag = null;
			norlanexComboValue23.Value = "指定なし";
			this.comboBoxTargetItem6Ex.Items.Add(norlanexComboValue23);
			this.comboBoxTargetItem6Ex.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem6Ex.Name = "comboBoxTargetItem6Ex";
			this.comboBoxTargetItem6Ex.ReadOnlyText = true;
			this.comboBoxTargetItem6Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem6Ex.TabIndex = 0;
			this.comboBoxTargetItem6Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem6Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem6Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString6Ex
			// 
			this.textBoxString6Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString6Ex.ConstUserData.Int1 = 3;
			this.textBoxString6Ex.ConstUserData.Int2 = 6;
			this.textBoxString6Ex.Fid = 5680;
			this.textBoxString6Ex.FidFocusMaps.Cr = 5710;
			this.textBoxString6Ex.FidFocusMaps.Down = 5710;
			this.textBoxString6Ex.FidFocusMaps.Left = 5630;
			this.textBoxString6Ex.FidFocusMaps.Right = 5710;
			this.textBoxString6Ex.FidFocusMaps.Up = 5630;
			this.textBoxString6Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString6Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString6Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString6Ex.Name = "textBoxString6Ex";
			this.textBoxString6Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString6Ex.TabIndex = 3;
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.norlanexLabel8);
			this.panel17.Controls.Add(this.codeEditEnd7Ex);
			this.panel17.Controls.Add(this.codeEditStart7Ex);
			this.panel17.Controls.Add(this.comboBoxTargetItem7Ex);
			this.panel17.Controls.Add(this.textBoxString7Ex);
			this.panel17.Location = new System.Drawing.Point(3, 183);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(492, 24);
			this.panel17.TabIndex = 19;
			// 
			// norlanexLabel8
			// 
			this.norlanexLabel8.AutoSize = true;
			this.norlanexLabel8.BackColor = System.Drawing.Color.Transparent;
			this.norlanexLabel8.BorderColor = System.Drawing.Color.Transparent;
			this.norlanexLabel8.Location = new System.Drawing.Point(306, 4);
			this.norlanexLabel8.Name = "norlanexLabel8";
			this.norlanexLabel8.Size = new System.Drawing.Size(17, 12);
			this.norlanexLabel8.TabIndex = 11;
			this.norlanexLabel8.Text = "～";
			// 
			// codeEditEnd7Ex
			// 
			this.codeEditEnd7Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd7Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd7Ex.ConstUserData.Int2 = 7;
			this.codeEditEnd7Ex.Fid = 5730;
			this.codeEditEnd7Ex.FidFocusMaps.Cr = 5780;
			this.codeEditEnd7Ex.FidFocusMaps.Down = 5780;
			this.codeEditEnd7Ex.FidFocusMaps.Left = 5720;
			this.codeEditEnd7Ex.FidFocusMaps.Right = 5780;
			this.codeEditEnd7Ex.FidFocusMaps.Up = 5720;
			this.codeEditEnd7Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd7Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd7Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd7Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd7Ex.Name = "codeEditEnd7Ex";
			this.codeEditEnd7Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd7Ex.TabIndex = 2;
			this.codeEditEnd7Ex.WordWrap = false;
			this.codeEditEnd7Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart7Ex
			// 
			this.codeEditStart7Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart7Ex.ConstUserData.Int1 = 1;
			this.codeEditStart7Ex.ConstUserData.Int2 = 7;
			this.codeEditStart7Ex.Fid = 5720;
			this.codeEditStart7Ex.FidFocusMaps.Cr = 5730;
			this.codeEditStart7Ex.FidFocusMaps.Down = 5730;
			this.codeEditStart7Ex.FidFocusMaps.Left = 5710;
			this.codeEditStart7Ex.FidFocusMaps.Right = 5730;
			this.codeEditStart7Ex.FidFocusMaps.Up = 5710;
			this.codeEditStart7Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart7Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart7Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart7Ex.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart7Ex.Name = "codeEditStart7Ex";
			this.codeEditStart7Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart7Ex.TabIndex = 1;
			this.codeEditStart7Ex.WordWrap = false;
			this.codeEditStart7Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem7Ex
			// 
			this.comboBoxTargetItem7Ex.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem7Ex.ConstUserData.Int2 = 7;
			this.comboBoxTargetItem7Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem7Ex.Fid = 5710;
			this.comboBoxTargetItem7Ex.FidFocusMaps.Cr = 5720;
			this.comboBoxTargetItem7Ex.FidFocusMaps.Down = 5720;
			this.comboBoxTargetItem7Ex.FidFocusMaps.Left = 5680;
			this.comboBoxTargetItem7Ex.FidFocusMaps.Right = 5720;
			this.comboBoxTargetItem7Ex.FidFocusMaps.Up = 5680;
			this.comboBoxTargetItem7Ex.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem7Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue24.Tag = null;
			norlanexComboValue24.Value = "指定なし";
			this.comboBoxTargetItem7Ex.Items.Add(norlanexComboValue24);
			this.comboBoxTargetItem7Ex.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem7Ex.Name = "comboBoxTargetItem7Ex";
			this.comboBoxTargetItem7Ex.ReadOnlyText = true;
			this.comboBoxTargetItem7Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem7Ex.TabIndex = 0;
			this.comboBoxTargetItem7Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem7Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem7Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString7Ex
			// 
			this.textBoxString7Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString7Ex.ConstUserData.Int1 = 3;
			this.textBoxString7Ex.ConstUserData.Int2 = 7;
			this.textBoxString7Ex.Fid = 5780;
			this.textBoxString7Ex.FidFocusMaps.Cr = 5810;
			this.textBoxString7Ex.FidFocusMaps.Down = 5810;
			this.textBoxString7Ex.FidFocusMaps.Left = 5730;
			this.textBoxString7Ex.FidFocusMaps.Right = 5810;
			this.textBoxString7Ex.FidFocusMaps.Up = 5730;
			this.textBoxString7Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString7Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString7Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString7Ex.Name = "textBoxString7Ex";
			this.textBoxString7Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString7Ex.TabIndex = 3;
			// 
			// panel18
			// 
			this.panel18.Controls.Add(this.norlanexLabel9);
			this.panel18.Controls.Add(this.codeEditEnd8Ex);
			this.panel18.Controls.Add(this.codeEditStart8Ex);
			this.panel18.Controls.Add(this.comboBoxTargetItem8Ex);
			this.panel18.Controls.Add(this.textBoxString8Ex);
			this.panel18.Location = new System.Drawing.Point(3, 213);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(492, 24);
			this.panel18.TabIndex = 20;
			// 
			// norlanexLabel9
			// 
			this.norlanexLabel9.AutoSize = true;
			this.norlanexLabel9.BackColor = System.Drawing.Color.Transparent;
			this.norlanexLabel9.BorderColor = System.Drawing.Color.Transparent;
			this.norlanexLabel9.Location = new System.Drawing.Point(306, 4);
			this.norlanexLabel9.Name = "norlanexLabel9";
			this.norlanexLabel9.Size = new System.Drawing.Size(17, 12);
			this.norlanexLabel9.TabIndex = 11;
			this.norlanexLabel9.Text = "～";
			// 
			// codeEditEnd8Ex
			// 
			this.codeEditEnd8Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd8Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd8Ex.ConstUserData.Int2 = 8;
			this.codeEditEnd8Ex.Fid = 5830;
			this.codeEditEnd8Ex.FidFocusMaps.Cr = 5880;
			this.codeEditEnd8Ex.FidFocusMaps.Down = 5880;
			this.codeEditEnd8Ex.FidFocusMaps.Left = 5820;
			this.codeEditEnd8Ex.FidFocusMaps.Right = 5880;
			this.codeEditEnd8Ex.FidFocusMaps.Up = 5820;
			this.codeEditEnd8Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd8Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd8Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd8Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd8Ex.Name = "codeEditEnd8Ex";
			this.codeEditEnd8Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd8Ex.TabIndex = 2;
			this.codeEditEnd8Ex.WordWrap = false;
			this.codeEditEnd8Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart8Ex
			// 
			this.codeEditStart8Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart8Ex.ConstUserData.Int1 = 1;
			this.codeEditStart8Ex.ConstUserData.Int2 = 8;
			this.codeEditStart8Ex.Fid = 5820;
			this.codeEditStart8Ex.FidFocusMaps.Cr = 5830;
			this.codeEditStart8Ex.FidFocusMaps.Down = 5830;
			this.codeEditStart8Ex.FidFocusMaps.Left = 5810;
			this.codeEditStart8Ex.FidFocusMaps.Right = 5830;
			this.codeEditStart8Ex.FidFocusMaps.Up = 5810;
			this.codeEditStart8Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart8Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart8Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart8Ex.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart8Ex.Name = "codeEditStart8Ex";
			this.codeEditStart8Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart8Ex.TabIndex = 1;
			this.codeEditStart8Ex.WordWrap = false;
			this.codeEditStart8Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem8Ex
			// 
			this.comboBoxTargetItem8Ex.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem8Ex.ConstUserData.Int2 = 8;
			this.comboBoxTargetItem8Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem8Ex.Fid = 5810;
			this.comboBoxTargetItem8Ex.FidFocusMaps.Cr = 5820;
			this.comboBoxTargetItem8Ex.FidFocusMaps.Down = 5820;
			this.comboBoxTargetItem8Ex.FidFocusMaps.Left = 5780;
			this.comboBoxTargetItem8Ex.FidFocusMaps.Right = 5820;
			this.comboBoxTargetItem8Ex.FidFocusMaps.Up = 5780;
			this.comboBoxTargetItem8Ex.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem8Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue25.Tag = null;
			norlanexComboValue25.Value = "指定なし";
			this.comboBoxTargetItem8Ex.Items.Add(norlanexComboValue25);
			this.comboBoxTargetItem8Ex.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem8Ex.Name = "comboBoxTargetItem8Ex";
			this.comboBoxTargetItem8Ex.ReadOnlyText = true;
			this.comboBoxTargetItem8Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem8Ex.TabIndex = 0;
			this.comboBoxTargetItem8Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem8Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem8Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString8Ex
			// 
			this.textBoxString8Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString8Ex.ConstUserData.Int1 = 3;
			this.textBoxString8Ex.ConstUserData.Int2 = 8;
			this.textBoxString8Ex.Fid = 5880;
			this.textBoxString8Ex.FidFocusMaps.Cr = 5910;
			this.textBoxString8Ex.FidFocusMaps.Down = 5910;
			this.textBoxString8Ex.FidFocusMaps.Left = 5830;
			this.textBoxString8Ex.FidFocusMaps.Right = 5910;
			this.textBoxString8Ex.FidFocusMaps.Up = 5830;
			this.textBoxString8Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString8Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString8Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString8Ex.Name = "textBoxString8Ex";
			this.textBoxString8Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString8Ex.TabIndex = 3;
			// 
			// panel19
			// 
			this.panel19.Controls.Add(this.norlanexLabel10);
			this.panel19.Controls.Add(this.codeEditEnd9Ex);
			this.panel19.Controls.Add(this.codeEditStart9Ex);
			this.panel19.Controls.Add(this.comboBoxTargetItem9Ex);
			this.panel19.Controls.Add(this.textBoxString9Ex);
			this.panel19.Location = new System.Drawing.Point(3, 243);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(492, 24);
			this.panel19.TabIndex = 21;
			// 
			// norlanexLabel10
			// 
			this.norlanexLabel10.AutoSize = true;
			this.norlanexLabel10.BackColor = System.Drawing.Color.Transparent;
			this.norlanexLabel10.BorderColor = System.Drawing.Color.Transparent;
			this.norlanexLabel10.Location = new System.Drawing.Point(306, 4);
			this.norlanexLabel10.Name = "norlanexLabel10";
			this.norlanexLabel10.Size = new System.Drawing.Size(17, 12);
			this.norlanexLabel10.TabIndex = 11;
			this.norlanexLabel10.Text = "～";
			// 
			// codeEditEnd9Ex
			// 
			this.codeEditEnd9Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd9Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd9Ex.ConstUserData.Int2 = 9;
			this.codeEditEnd9Ex.Fid = 5930;
			this.codeEditEnd9Ex.FidFocusMaps.Cr = 5980;
			this.codeEditEnd9Ex.FidFocusMaps.Down = 5980;
			this.codeEditEnd9Ex.FidFocusMaps.Left = 5920;
			this.codeEditEnd9Ex.FidFocusMaps.Right = 5980;
			this.codeEditEnd9Ex.FidFocusMaps.Up = 5920;
			this.codeEditEnd9Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd9Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd9Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd9Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd9Ex.Name = "codeEditEnd9Ex";
			this.codeEditEnd9Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd9Ex.TabIndex = 2;
			this.codeEditEnd9Ex.WordWrap = false;
			this.codeEditEnd9Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart9Ex
			// 
			this.codeEditStart9Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart9Ex.ConstUserData.Int1 = 1;
			this.codeEditStart9Ex.ConstUserData.Int2 = 9;
			this.codeEditStart9Ex.Fid = 5920;
			this.codeEditStart9Ex.FidFocusMaps.Cr = 5930;
			this.codeEditStart9Ex.FidFocusMaps.Down = 5930;
			this.codeEditStart9Ex.FidFocusMaps.Left = 5910;
			this.codeEditStart9Ex.FidFocusMaps.Right = 5930;
			this.codeEditStart9Ex.FidFocusMaps.Up = 5910;
			this.codeEditStart9Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart9Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart9Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart9Ex.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart9Ex.Name = "codeEditStart9Ex";
			this.codeEditStart9Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart9Ex.TabIndex = 1;
			this.codeEditStart9Ex.WordWrap = false;
			this.codeEditStart9Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem9Ex
			// 
			this.comboBoxTargetItem9Ex.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem9Ex.ConstUserData.Int2 = 9;
			this.comboBoxTargetItem9Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem9Ex.Fid = 5910;
			this.comboBoxTargetItem9Ex.FidFocusMaps.Cr = 5920;
			this.comboBoxTargetItem9Ex.FidFocusMaps.Down = 5920;
			this.comboBoxTargetItem9Ex.FidFocusMaps.Left = 5880;
			this.comboBoxTargetItem9Ex.FidFocusMaps.Right = 5920;
			this.comboBoxTargetItem9Ex.FidFocusMaps.Up = 5880;
			this.comboBoxTargetItem9Ex.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem9Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue26.Tag = null;
			norlanexComboValue26.Value = "指定なし";
			this.comboBoxTargetItem9Ex.Items.Add(norlanexComboValue26);
			this.comboBoxTargetItem9Ex.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem9Ex.Name = "comboBoxTargetItem9Ex";
			this.comboBoxTargetItem9Ex.ReadOnlyText = true;
			this.comboBoxTargetItem9Ex.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem9Ex.TabIndex = 0;
			this.comboBoxTargetItem9Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem9Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem9Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString9Ex
			// 
			this.textBoxString9Ex.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString9Ex.ConstUserData.Int1 = 3;
			this.textBoxString9Ex.ConstUserData.Int2 = 9;
			this.textBoxString9Ex.Fid = 5980;
			this.textBoxString9Ex.FidFocusMaps.Cr = 6010;
			this.textBoxString9Ex.FidFocusMaps.Down = 6010;
			this.textBoxString9Ex.FidFocusMaps.Left = 5930;
			this.textBoxString9Ex.FidFocusMaps.Right = 6010;
			this.textBoxString9Ex.FidFocusMaps.Up = 5930;
			this.textBoxString9Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString9Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString9Ex.Location = new System.Drawing.Point(167, 0);
			this.textBoxString9Ex.Name = "textBoxString9Ex";
			this.textBoxString9Ex.Size = new System.Drawing.Size(295, 19);
			this.textBoxString9Ex.TabIndex = 3;
			// 
			// panel20
			// 
			this.panel20.Controls.Add(this.codeEditEnd10Ex);
			this.panel20.Controls.Add(this.norlanexLabel11);
			this.panel20.Controls.Add(this.codeEditStart10Ex);
			this.panel20.Controls.Add(this.comboBoxTargetItem10Ex);
			this.panel20.Controls.Add(this.textBoxString10Ex);
			this.panel20.Location = new System.Drawing.Point(3, 273);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(492, 24);
			this.panel20.TabIndex = 22;
			// 
			// codeEditEnd10Ex
			// 
			this.codeEditEnd10Ex.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd10Ex.ConstUserData.Int1 = 2;
			this.codeEditEnd10Ex.ConstUserData.Int2 = 10;
			this.codeEditEnd10Ex.Enabled = false;
			this.codeEditEnd10Ex.Fid = 6030;
			this.codeEditEnd10Ex.FidFocusMaps.Cr = 6080;
			this.codeEditEnd10Ex.FidFocusMaps.Down = 6080;
			this.codeEditEnd10Ex.FidFocusMaps.Left = 6020;
			this.codeEditEnd10Ex.FidFocusMaps.Right = 6080;
			this.codeEditEnd10Ex.FidFocusMaps.Up = 6020;
			this.codeEditEnd10Ex.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd10Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd10Ex.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd10Ex.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd10Ex.Name = "codeEditEnd10Ex";
			this.codeEditEnd10Ex.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd10Ex.TabIndex = 2;
			this.codeEditEnd10Ex.WordWrap = false;
		}
        #endregion
	}
}
