/*
 * Configures rows 2 to 8 of the search-condition dialog. Each row is a panel holding a target-item
 * combo, a start and an end code editor joined by a wave-dash label, and a free-text box laid over
 * the same span as the two editors. Every input gets a Fid and a FidFocusMaps table: Cr, Down and
 * Right name the next field, and Left and Up name the previous one, so keyboard movement runs
 * combo, start, end, text box, then the next row's combo. All rows share the same event handlers,
 * and ConstUserData gives each control its row in Int2 and, for the three inputs, its field in
 * Int1. The method only sets properties on control fields and adds them to panels, so those fields
 * must already be instantiated before it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Types;
using Norlanex.Data;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Utilities;
using DataView = System.Data.DataView;

namespace PelreLio.Motocho.Win.App {
	/// <summary>
	/// 検索条件ダイアログ
	/// </summary>
	public partial class SearchConditionDialog : System.Windows.Forms.Form {
		/// <summary>
		/// Apart from the seven local placeholder items, this method creates nothing: every this.*
		/// control is dereferenced directly and would throw if it were still null. The locals stay
		/// in use after the method returns because each one is held by a combo's Items collection.
		/// Each block finishes one control before the next begins, and rows are handled in
		/// ascending order from 2 to 8.
		/// </summary>
		private void InitializeComponentPart2 () {
			// There is one placeholder item per combo. norlanexComboValue1 belongs to row 2 and
			// norlanexComboValue7 to row 8, so each local's number is one below its row.
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue3 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue4 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue5 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue6 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue7 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			// 
			// codeEditEnd2
			// 
			this.codeEditEnd2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd2.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd2.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd2.Name = "codeEditEnd2";
			this.codeEditEnd2.Size = new System.Drawing.Size(132, 19);
			// TabIndex values count from 0 inside each panel: combo 0, start 1, end 2, text 3. The
			// panels' own TabIndex then orders the rows, because WinForms scopes tab order to the
			// containing control.
			this.codeEditEnd2.TabIndex = 2;
			this.codeEditEnd2.WordWrap = false;
			// Edit_SearchDialogBySpace is the single handler for this event on every start and end
			// editor in every row. Anything it does for a particular row or field has to be worked
			// out from the sender, for example through its ConstUserData, or from state shared by
			// the form.
			this.codeEditEnd2.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart2
			// 
			this.codeEditStart2.BackColor = System.Drawing.SystemColors.Window;
			// Across all rows Int1 follows one pattern, 1 on the start editor, 2 on the end editor
			// and 3 on the text box, while Int2 is the row number, here 2. A control moved to
			// another row needs both values changed.
			this.codeEditStart2.ConstUserData.Int1 = 1;
			this.codeEditStart2.ConstUserData.Int2 = 2;
			// Fids follow row × 100 plus a field offset of 10 for the combo, 20 for the start
			// editor, 30 for the end editor and 80 for the text box; here 2 × 100 + 20 = 220.
			this.codeEditStart2.Fid = 220;
			// Every control in this method sets Cr, Down and Right to the same forward Fid and
			// Left and Up to the same backward Fid. Here that is forward to the end editor at 230
			// and back to the combo at 210. Renumbering one Fid means updating the maps of both
			// its neighbours, or the chain breaks.
			this.codeEditStart2.FidFocusMaps.Cr = 230;
			this.codeEditStart2.FidFocusMaps.Down = 230;
			this.codeEditStart2.FidFocusMaps.Left = 210;
			this.codeEditStart2.FidFocusMaps.Right = 230;
			this.codeEditStart2.FidFocusMaps.Up = 210;
			this.codeEditStart2.ForeColor = System.Drawing.SystemColors.WindowText;
			// NoControl leaves the input method as the user left it. The text boxes instead use
			// Hiragana, which switches the IME into Hiragana input when they take focus.
			this.codeEditStart2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart2.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			// The start editor begins at x 167, eight pixels past the right edge of the 159-pixel
			// combo at x 0.
			this.codeEditStart2.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart2.Name = "codeEditStart2";
			this.codeEditStart2.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart2.TabIndex = 1;
			this.codeEditStart2.WordWrap = false;
			this.codeEditStart2.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem2
			// 
			this.comboBoxTargetItem2.BackColor = System.Drawing.SystemColors.Window;
			// Combos set Int2 to their row but leave Int1 unset, unlike the three input fields of
			// the row, which each carry a field number in Int1.
			this.comboBoxTargetItem2.ConstUserData.Int2 = 2;
			// Every combo here pairs DropDown style with ReadOnlyText = true further down; a new
			// row should set both the same way.
			this.comboBoxTargetItem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem2.Fid = 210;
			this.comboBoxTargetItem2.FidFocusMaps.Cr = 220;
			this.comboBoxTargetItem2.FidFocusMaps.Down = 220;
			// 180 is the Fid the row pattern gives row 1's text box (1 × 100 + 80), so moving back
			// from this combo crosses into the row above.
			this.comboBoxTargetItem2.FidFocusMaps.Left = 180;
			this.comboBoxTargetItem2.FidFocusMaps.Right = 220;
			this.comboBoxTargetItem2.FidFocusMaps.Up = 180;
			this.comboBoxTargetItem2.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem2.ForeColor = System.Drawing.SystemColors.WindowText;
			// The placeholder's Tag is null while its Value holds the visible text 指定なし ("not
			// specified"), so any code reading the selected item's Tag must expect null for this
			// entry.
			norlanexComboValue1.Tag = null;
			norlanexComboValue1.Value = "指定なし";
			// This is the only item added to the combo here, so it sits at index 0.
			this.comboBoxTargetItem2.Items.Add(norlanexComboValue1);
			this.comboBoxTargetItem2.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem2.Name = "comboBoxTargetItem2";
			this.comboBoxTargetItem2.ReadOnlyText = true;
			this.comboBoxTargetItem2.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem2.TabIndex = 0;
			// All three combo handlers are attached only after the item and the other properties
			// are set, so nothing done above can reach them. The same three methods serve the
			// combo of every row.
			this.comboBoxTargetItem2.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem2.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString2
			// 
			this.textBoxString2.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString2.ConstUserData.Int1 = 3;
			this.textBoxString2.ConstUserData.Int2 = 2;
			// 280 = 2 × 100 + 80. Left and Up return to the end editor at 230, and Cr, Down and
			// Right go on to row 3's combo at 310, which is how focus leaves row 2.
			this.textBoxString2.Fid = 280;
			this.textBoxString2.FidFocusMaps.Cr = 310;
			this.textBoxString2.FidFocusMaps.Down = 310;
			this.textBoxString2.FidFocusMaps.Left = 230;
			this.textBoxString2.FidFocusMaps.Right = 310;
			this.textBoxString2.FidFocusMaps.Up = 230;
			this.textBoxString2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			// The text box starts at x 167 like the start editor, and with width 295 it ends at
			// 462, the end editor's right edge. It therefore covers the whole span of both code
			// editors and the dash between them.
			this.textBoxString2.Location = new System.Drawing.Point(167, 0);
			this.textBoxString2.Name = "textBoxString2";
			this.textBoxString2.Size = new System.Drawing.Size(295, 19);
			this.textBoxString2.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelWaveDash3);
			this.panel3.Controls.Add(this.codeEditEnd3);
			this.panel3.Controls.Add(this.codeEditStart3);
			this.panel3.Controls.Add(this.comboBoxTargetItem3);
			this.panel3.Controls.Add(this.textBoxString3);
			// Panels step down 30 pixels per row: row n is at y = 30 × n − 27, here 30 × 3 − 27 =
			// 63. With a height of 24 that leaves 6 pixels between rows.
			this.panel3.Location = new System.Drawing.Point(3, 63);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(492, 24);
			// A panel's TabIndex equals its row number, so tabbing between panels follows rows top
			// to bottom.
			this.panel3.TabIndex = 3;
			// 
			// labelWaveDash3
			// 
			this.labelWaveDash3.AutoSize = true;
			this.labelWaveDash3.BackColor = System.Drawing.Color.Transparent;
			this.labelWaveDash3.BorderColor = System.Drawing.Color.Transparent;
			// x 306 puts the dash between the start editor's right edge at 299 and the end editor
			// at 330. y 4 roughly centres its 12-pixel height against the 19-pixel editors, since
			// (19 − 12) / 2 = 3.5.
			this.labelWaveDash3.Location = new System.Drawing.Point(306, 4);
			this.labelWaveDash3.Name = "labelWaveDash3";
			this.labelWaveDash3.Size = new System.Drawing.Size(17, 12);
			// 11 is above the inputs' 0 to 3, so the label never comes between them in the panel's
			// tab order.
			this.labelWaveDash3.TabIndex = 11;
			// The wave dash between the start and end editors reads as a from–to range, which
			// matches their Int1 values 1 and 2.
			this.labelWaveDash3.Text = "～";
			// 
			// codeEditEnd3
			// 
			this.codeEditEnd3.BackColor = System.Drawing.SystemColors.Window;
			// Int1 2 marks the end editor of the row, and Int2 3 gives row 3.
			this.codeEditEnd3.ConstUserData.Int1 = 2;
			this.codeEditEnd3.ConstUserData.Int2 = 3;
			this.codeEditEnd3.Fid = 330;
			// From the end editor, focus goes to the row's text box at 380, not straight to the
			// next combo, even though the text box shares the editors' screen span.
			this.codeEditEnd3.FidFocusMaps.Cr = 380;
			this.codeEditEnd3.FidFocusMaps.Down = 380;
			this.codeEditEnd3.FidFocusMaps.Left = 320;
			this.codeEditEnd3.FidFocusMaps.Right = 380;
			this.codeEditEnd3.FidFocusMaps.Up = 320;
			this.codeEditEnd3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd3.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd3.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd3.Name = "codeEditEnd3";
			this.codeEditEnd3.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd3.TabIndex = 2;
			this.codeEditEnd3.WordWrap = false;
			this.codeEditEnd3.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart3
			// 
			this.codeEditStart3.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart3.ConstUserData.Int1 = 1;
			this.codeEditStart3.ConstUserData.Int2 = 3;
			// 320 lies between the combo at 310 and the end editor at 330, and the maps below link
			// it to both, following the pattern used in every row.
			this.codeEditStart3.Fid = 320;
			this.codeEditStart3.FidFocusMaps.Cr = 330;
			this.codeEditStart3.FidFocusMaps.Down = 330;
			this.codeEditStart3.FidFocusMaps.Left = 310;
			this.codeEditStart3.FidFocusMaps.Right = 330;
			this.codeEditStart3.FidFocusMaps.Up = 310;
			this.codeEditStart3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart3.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart3.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart3.Name = "codeEditStart3";
			this.codeEditStart3.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart3.TabIndex = 1;
			this.codeEditStart3.WordWrap = false;
			this.codeEditStart3.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem3
			// 
			this.comboBoxTargetItem3.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem3.ConstUserData.Int2 = 3;
			this.comboBoxTargetItem3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem3.Fid = 310;
			this.comboBoxTargetItem3.FidFocusMaps.Cr = 320;
			this.comboBoxTargetItem3.FidFocusMaps.Down = 320;
			// Row 3's combo goes back to 280, row 2's text box, which mirrors textBoxString2's
			// forward link to 310. Each pair of rows is joined by two matching entries like these.
			this.comboBoxTargetItem3.FidFocusMaps.Left = 280;
			this.comboBoxTargetItem3.FidFocusMaps.Right = 320;
			this.comboBoxTargetItem3.FidFocusMaps.Up = 280;
			this.comboBoxTargetItem3.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem3.ForeColor = System.Drawing.SystemColors.WindowText;
			// norlanexComboValue2 is row 3's own placeholder. Every combo gets a separate instance, so
			// changing Tag or Value on one row's entry leaves the other rows alone.
			norlanexComboValue2.Tag = null;
			norlanexComboValue2.Value = "指定なし";
			this.comboBoxTargetItem3.Items.Add(norlanexComboValue2);
			this.comboBoxTargetItem3.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem3.Name = "comboBoxTargetItem3";
			this.comboBoxTargetItem3.ReadOnlyText = true;
			this.comboBoxTargetItem3.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem3.TabIndex = 0;
			this.comboBoxTargetItem3.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem3.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString3
			// 
			this.textBoxString3.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString3.ConstUserData.Int1 = 3;
			this.textBoxString3.ConstUserData.Int2 = 3;
			// 380 = 3 × 100 + 80. Its forward entries lead to 410, the combo of row 4, and its
			// backward entries to 330, the end editor of this row.
			this.textBoxString3.Fid = 380;
			this.textBoxString3.FidFocusMaps.Cr = 410;
			this.textBoxString3.FidFocusMaps.Down = 410;
			this.textBoxString3.FidFocusMaps.Left = 330;
			this.textBoxString3.FidFocusMaps.Right = 410;
			this.textBoxString3.FidFocusMaps.Up = 330;
			this.textBoxString3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString3.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString3.Location = new System.Drawing.Point(167, 0);
			this.textBoxString3.Name = "textBoxString3";
			this.textBoxString3.Size = new System.Drawing.Size(295, 19);
			this.textBoxString3.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.labelWaveDash4);
			this.panel4.Controls.Add(this.codeEditEnd4);
			this.panel4.Controls.Add(this.codeEditStart4);
			this.panel4.Controls.Add(this.comboBoxTargetItem4);
			this.panel4.Controls.Add(this.textBoxString4);
			// 30 × 4 − 27 = 93, one 30-pixel step below row 3's panel at 63.
			this.panel4.Location = new System.Drawing.Point(3, 93);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(492, 24);
			this.panel4.TabIndex = 4;
			// 
			// labelWaveDash4
			// 
			this.labelWaveDash4.AutoSize = true;
			this.labelWaveDash4.BackColor = System.Drawing.Color.Transparent;
			this.labelWaveDash4.BorderColor = System.Drawing.Color.Transparent;
			this.labelWaveDash4.Location = new System.Drawing.Point(306, 4);
			this.labelWaveDash4.Name = "labelWaveDash4";
			this.labelWaveDash4.Size = new System.Drawing.Size(17, 12);
			this.labelWaveDash4.TabIndex = 11;
			this.labelWaveDash4.Text = "～";
			// 
			// codeEditEnd4
			// 
			this.codeEditEnd4.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd4.ConstUserData.Int1 = 2;
			this.codeEditEnd4.ConstUserData.Int2 = 4;
			// 430 = 4 × 100 + 30. It is reached from the start editor at 420 and leads on to the
			// text box at 480.
			this.codeEditEnd4.Fid = 430;
			this.codeEditEnd4.FidFocusMaps.Cr = 480;
			this.codeEditEnd4.FidFocusMaps.Down = 480;
			this.codeEditEnd4.FidFocusMaps.Left = 420;
			this.codeEditEnd4.FidFocusMaps.Right = 480;
			this.codeEditEnd4.FidFocusMaps.Up = 420;
			this.codeEditEnd4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd4.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd4.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd4.Name = "codeEditEnd4";
			this.codeEditEnd4.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd4.TabIndex = 2;
			this.codeEditEnd4.WordWrap = false;
			this.codeEditEnd4.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart4
			// 
			this.codeEditStart4.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart4.ConstUserData.Int1 = 1;
			this.codeEditStart4.ConstUserData.Int2 = 4;
			this.codeEditStart4.Fid = 420;
			this.codeEditStart4.FidFocusMaps.Cr = 430;
			this.codeEditStart4.FidFocusMaps.Down = 430;
			this.codeEditStart4.FidFocusMaps.Left = 410;
			this.codeEditStart4.FidFocusMaps.Right = 430;
			this.codeEditStart4.FidFocusMaps.Up = 410;
			this.codeEditStart4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart4.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart4.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart4.Name = "codeEditStart4";
			this.codeEditStart4.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart4.TabIndex = 1;
			this.codeEditStart4.WordWrap = false;
			this.codeEditStart4.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem4
			// 
			this.comboBoxTargetItem4.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem4.ConstUserData.Int2 = 4;
			this.comboBoxTargetItem4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem4.Fid = 410;
			this.comboBoxTargetItem4.FidFocusMaps.Cr = 420;
			this.comboBoxTargetItem4.FidFocusMaps.Down = 420;
			// 380 is row 3's text box, matching that box's forward link to 410, which is this
			// combo's Fid.
			this.comboBoxTargetItem4.FidFocusMaps.Left = 380;
			this.comboBoxTargetItem4.FidFocusMaps.Right = 420;
			this.comboBoxTargetItem4.FidFocusMaps.Up = 380;
			this.comboBoxTargetItem4.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem4.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue3.Tag = null;
			norlanexComboValue3.Value = "指定なし";
			this.comboBoxTargetItem4.Items.Add(norlanexComboValue3);
			this.comboBoxTargetItem4.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem4.Name = "comboBoxTargetItem4";
			this.comboBoxTargetItem4.ReadOnlyText = true;
			this.comboBoxTargetItem4.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem4.TabIndex = 0;
			this.comboBoxTargetItem4.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem4.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem4.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString4
			// 
			this.textBoxString4.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString4.ConstUserData.Int1 = 3;
			this.textBoxString4.ConstUserData.Int2 = 4;
			// 480 = 4 × 100 + 80. From here Cr, Down and Right move to 510, the combo of row 5.
			this.textBoxString4.Fid = 480;
			this.textBoxString4.FidFocusMaps.Cr = 510;
			this.textBoxString4.FidFocusMaps.Down = 510;
			this.textBoxString4.FidFocusMaps.Left = 430;
			this.textBoxString4.FidFocusMaps.Right = 510;
			this.textBoxString4.FidFocusMaps.Up = 430;
			this.textBoxString4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString4.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString4.Location = new System.Drawing.Point(167, 0);
			this.textBoxString4.Name = "textBoxString4";
			this.textBoxString4.Size = new System.Drawing.Size(295, 19);
			this.textBoxString4.TabIndex = 3;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.labelWaveDash5);
			this.panel5.Controls.Add(this.codeEditEnd5);
			this.panel5.Controls.Add(this.codeEditStart5);
			this.panel5.Controls.Add(this.comboBoxTargetItem5);
			this.panel5.Controls.Add(this.textBoxString5);
			// 30 × 5 − 27 = 123.
			this.panel5.Location = new System.Drawing.Point(3, 123);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(492, 24);
			this.panel5.TabIndex = 5;
			// 
			// labelWaveDash5
			// 
			this.labelWaveDash5.AutoSize = true;
			this.labelWaveDash5.BackColor = System.Drawing.Color.Transparent;
			this.labelWaveDash5.BorderColor = System.Drawing.Color.Transparent;
			this.labelWaveDash5.Location = new System.Drawing.Point(306, 4);
			this.labelWaveDash5.Name = "labelWaveDash5";
			this.labelWaveDash5.Size = new System.Drawing.Size(17, 12);
			this.labelWaveDash5.TabIndex = 11;
			this.labelWaveDash5.Text = "～";
			// 
			// codeEditEnd5
			// 
			this.codeEditEnd5.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd5.ConstUserData.Int1 = 2;
			this.codeEditEnd5.ConstUserData.Int2 = 5;
			this.codeEditEnd5.Fid = 530;
			this.codeEditEnd5.FidFocusMaps.Cr = 580;
			this.codeEditEnd5.FidFocusMaps.Down = 580;
			this.codeEditEnd5.FidFocusMaps.Left = 520;
			this.codeEditEnd5.FidFocusMaps.Right = 580;
			this.codeEditEnd5.FidFocusMaps.Up = 520;
			this.codeEditEnd5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd5.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd5.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd5.Name = "codeEditEnd5";
			this.codeEditEnd5.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd5.TabIndex = 2;
			this.codeEditEnd5.WordWrap = false;
			this.codeEditEnd5.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart5
			// 
			this.codeEditStart5.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart5.ConstUserData.Int1 = 1;
			this.codeEditStart5.ConstUserData.Int2 = 5;
			// 520 = 5 × 100 + 20. Backward moves reach the combo at 510, and forward moves reach
			// the end editor at 530.
			this.codeEditStart5.Fid = 520;
			this.codeEditStart5.FidFocusMaps.Cr = 530;
			this.codeEditStart5.FidFocusMaps.Down = 530;
			this.codeEditStart5.FidFocusMaps.Left = 510;
			this.codeEditStart5.FidFocusMaps.Right = 530;
			this.codeEditStart5.FidFocusMaps.Up = 510;
			this.codeEditStart5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart5.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart5.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart5.Name = "codeEditStart5";
			this.codeEditStart5.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart5.TabIndex = 1;
			this.codeEditStart5.WordWrap = false;
			this.codeEditStart5.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem5
			// 
			this.comboBoxTargetItem5.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem5.ConstUserData.Int2 = 5;
			this.comboBoxTargetItem5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem5.Fid = 510;
			this.comboBoxTargetItem5.FidFocusMaps.Cr = 520;
			this.comboBoxTargetItem5.FidFocusMaps.Down = 520;
			this.comboBoxTargetItem5.FidFocusMaps.Left = 480;
			this.comboBoxTargetItem5.FidFocusMaps.Right = 520;
			this.comboBoxTargetItem5.FidFocusMaps.Up = 480;
			this.comboBoxTargetItem5.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem5.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue4.Tag = null;
			norlanexComboValue4.Value = "指定なし";
			this.comboBoxTargetItem5.Items.Add(norlanexComboValue4);
			this.comboBoxTargetItem5.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem5.Name = "comboBoxTargetItem5";
			this.comboBoxTargetItem5.ReadOnlyText = true;
			this.comboBoxTargetItem5.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem5.TabIndex = 0;
			this.comboBoxTargetItem5.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem5.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem5.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString5
			// 
			this.textBoxString5.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString5.ConstUserData.Int1 = 3;
			this.textBoxString5.ConstUserData.Int2 = 5;
			// 580 = 5 × 100 + 80. Its forward link to 610 lands on row 6's combo, whose own Left
			// and Up entries point back to 580.
			this.textBoxString5.Fid = 580;
			this.textBoxString5.FidFocusMaps.Cr = 610;
			this.textBoxString5.FidFocusMaps.Down = 610;
			this.textBoxString5.FidFocusMaps.Left = 530;
			this.textBoxString5.FidFocusMaps.Right = 610;
			this.textBoxString5.FidFocusMaps.Up = 530;
			this.textBoxString5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString5.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString5.Location = new System.Drawing.Point(167, 0);
			this.textBoxString5.Name = "textBoxString5";
			this.textBoxString5.Size = new System.Drawing.Size(295, 19);
			this.textBoxString5.TabIndex = 3;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.labelWaveDash6);
			this.panel6.Controls.Add(this.codeEditEnd6);
			this.panel6.Controls.Add(this.codeEditStart6);
			this.panel6.Controls.Add(this.comboBoxTargetItem6);
			this.panel6.Controls.Add(this.textBoxString6);
			// 30 × 6 − 27 = 153.
			this.panel6.Location = new System.Drawing.Point(3, 153);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(492, 24);
			this.panel6.TabIndex = 6;
			// 
			// labelWaveDash6
			// 
			this.labelWaveDash6.AutoSize = true;
			this.labelWaveDash6.BackColor = System.Drawing.Color.Transparent;
			this.labelWaveDash6.BorderColor = System.Drawing.Color.Transparent;
			this.labelWaveDash6.Location = new System.Drawing.Point(306, 4);
			this.labelWaveDash6.Name = "labelWaveDash6";
			this.labelWaveDash6.Size = new System.Drawing.Size(17, 12);
			this.labelWaveDash6.TabIndex = 11;
			this.labelWaveDash6.Text = "～";
			// 
			// codeEditEnd6
			// 
			this.codeEditEnd6.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd6.ConstUserData.Int1 = 2;
			this.codeEditEnd6.ConstUserData.Int2 = 6;
			this.codeEditEnd6.Fid = 630;
			// 680 is this row's text box, 6 × 100 + 80, and not row 7's combo at 710. Focus passes
			// through the text box before leaving the row.
			this.codeEditEnd6.FidFocusMaps.Cr = 680;
			this.codeEditEnd6.FidFocusMaps.Down = 680;
			this.codeEditEnd6.FidFocusMaps.Left = 620;
			this.codeEditEnd6.FidFocusMaps.Right = 680;
			this.codeEditEnd6.FidFocusMaps.Up = 620;
			this.codeEditEnd6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd6.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd6.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd6.Name = "codeEditEnd6";
			this.codeEditEnd6.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd6.TabIndex = 2;
			this.codeEditEnd6.WordWrap = false;
			this.codeEditEnd6.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart6
			// 
			this.codeEditStart6.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart6.ConstUserData.Int1 = 1;
			this.codeEditStart6.ConstUserData.Int2 = 6;
			this.codeEditStart6.Fid = 620;
			this.codeEditStart6.FidFocusMaps.Cr = 630;
			this.codeEditStart6.FidFocusMaps.Down = 630;
			this.codeEditStart6.FidFocusMaps.Left = 610;
			this.codeEditStart6.FidFocusMaps.Right = 630;
			this.codeEditStart6.FidFocusMaps.Up = 610;
			this.codeEditStart6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart6.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart6.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart6.Name = "codeEditStart6";
			this.codeEditStart6.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart6.TabIndex = 1;
			this.codeEditStart6.WordWrap = false;
			this.codeEditStart6.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem6
			// 
			this.comboBoxTargetItem6.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem6.ConstUserData.Int2 = 6;
			this.comboBoxTargetItem6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			// 610 = 6 × 100 + 10, the value row 5's text box already names as its forward target.
			this.comboBoxTargetItem6.Fid = 610;
			this.comboBoxTargetItem6.FidFocusMaps.Cr = 620;
			this.comboBoxTargetItem6.FidFocusMaps.Down = 620;
			this.comboBoxTargetItem6.FidFocusMaps.Left = 580;
			this.comboBoxTargetItem6.FidFocusMaps.Right = 620;
			this.comboBoxTargetItem6.FidFocusMaps.Up = 580;
			this.comboBoxTargetItem6.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem6.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue5.Tag = null;
			norlanexComboValue5.Value = "指定なし";
			this.comboBoxTargetItem6.Items.Add(norlanexComboValue5);
			this.comboBoxTargetItem6.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem6.Name = "comboBoxTargetItem6";
			this.comboBoxTargetItem6.ReadOnlyText = true;
			this.comboBoxTargetItem6.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem6.TabIndex = 0;
			this.comboBoxTargetItem6.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem6.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem6.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString6
			// 
			this.textBoxString6.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString6.ConstUserData.Int1 = 3;
			this.textBoxString6.ConstUserData.Int2 = 6;
			this.textBoxString6.Fid = 680;
			this.textBoxString6.FidFocusMaps.Cr = 710;
			this.textBoxString6.FidFocusMaps.Down = 710;
			this.textBoxString6.FidFocusMaps.Left = 630;
			this.textBoxString6.FidFocusMaps.Right = 710;
			this.textBoxString6.FidFocusMaps.Up = 630;
			this.textBoxString6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString6.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString6.Location = new System.Drawing.Point(167, 0);
			this.textBoxString6.Name = "textBoxString6";
			this.textBoxString6.Size = new System.Drawing.Size(295, 19);
			this.textBoxString6.TabIndex = 3;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.labelWaveDash7);
			this.panel7.Controls.Add(this.codeEditEnd7);
			this.panel7.Controls.Add(this.codeEditStart7);
			this.panel7.Controls.Add(this.comboBoxTargetItem7);
			this.panel7.Controls.Add(this.textBoxString7);
			// 30 × 7 − 27 = 183.
			this.panel7.Location = new System.Drawing.Point(3, 183);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(492, 24);
			this.panel7.TabIndex = 7;
			// 
			// labelWaveDash7
			// 
			this.labelWaveDash7.AutoSize = true;
			this.labelWaveDash7.BackColor = System.Drawing.Color.Transparent;
			this.labelWaveDash7.BorderColor = System.Drawing.Color.Transparent;
			this.labelWaveDash7.Location = new System.Drawing.Point(306, 4);
			this.labelWaveDash7.Name = "labelWaveDash7";
			this.labelWaveDash7.Size = new System.Drawing.Size(17, 12);
			this.labelWaveDash7.TabIndex = 11;
			this.labelWaveDash7.Text = "～";
			// 
			// codeEditEnd7
			// 
			this.codeEditEnd7.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd7.ConstUserData.Int1 = 2;
			this.codeEditEnd7.ConstUserData.Int2 = 7;
			this.codeEditEnd7.Fid = 730;
			this.codeEditEnd7.FidFocusMaps.Cr = 780;
			this.codeEditEnd7.FidFocusMaps.Down = 780;
			this.codeEditEnd7.FidFocusMaps.Left = 720;
			this.codeEditEnd7.FidFocusMaps.Right = 780;
			this.codeEditEnd7.FidFocusMaps.Up = 720;
			this.codeEditEnd7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd7.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd7.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd7.Name = "codeEditEnd7";
			this.codeEditEnd7.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd7.TabIndex = 2;
			this.codeEditEnd7.WordWrap = false;
			this.codeEditEnd7.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart7
			// 
			this.codeEditStart7.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart7.ConstUserData.Int1 = 1;
			this.codeEditStart7.ConstUserData.Int2 = 7;
			this.codeEditStart7.Fid = 720;
			this.codeEditStart7.FidFocusMaps.Cr = 730;
			this.codeEditStart7.FidFocusMaps.Down = 730;
			this.codeEditStart7.FidFocusMaps.Left = 710;
			this.codeEditStart7.FidFocusMaps.Right = 730;
			this.codeEditStart7.FidFocusMaps.Up = 710;
			this.codeEditStart7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart7.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart7.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart7.Name = "codeEditStart7";
			this.codeEditStart7.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart7.TabIndex = 1;
			this.codeEditStart7.WordWrap = false;
			this.codeEditStart7.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem7
			// 
			this.comboBoxTargetItem7.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem7.ConstUserData.Int2 = 7;
			this.comboBoxTargetItem7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem7.Fid = 710;
			this.comboBoxTargetItem7.FidFocusMaps.Cr = 720;
			this.comboBoxTargetItem7.FidFocusMaps.Down = 720;
			// 680 is row 6's text box, so moving back from this combo lands at the end of the row
			// above.
			this.comboBoxTargetItem7.FidFocusMaps.Left = 680;
			this.comboBoxTargetItem7.FidFocusMaps.Right = 720;
			this.comboBoxTargetItem7.FidFocusMaps.Up = 680;
			this.comboBoxTargetItem7.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem7.ForeColor = System.Drawing.SystemColors.WindowText;
			norlanexComboValue6.Tag = null;
			norlanexComboValue6.Value = "指定なし";
			this.comboBoxTargetItem7.Items.Add(norlanexComboValue6);
			this.comboBoxTargetItem7.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem7.Name = "comboBoxTargetItem7";
			this.comboBoxTargetItem7.ReadOnlyText = true;
			this.comboBoxTargetItem7.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem7.TabIndex = 0;
			this.comboBoxTargetItem7.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem7.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem7.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString7
			// 
			this.textBoxString7.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString7.ConstUserData.Int1 = 3;
			this.textBoxString7.ConstUserData.Int2 = 7;
			this.textBoxString7.Fid = 780;
			// 810 = 8 × 100 + 10, row 8's combo, which links back to this box's 780.
			this.textBoxString7.FidFocusMaps.Cr = 810;
			this.textBoxString7.FidFocusMaps.Down = 810;
			this.textBoxString7.FidFocusMaps.Left = 730;
			this.textBoxString7.FidFocusMaps.Right = 810;
			this.textBoxString7.FidFocusMaps.Up = 730;
			this.textBoxString7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxString7.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxString7.Location = new System.Drawing.Point(167, 0);
			this.textBoxString7.Name = "textBoxString7";
			this.textBoxString7.Size = new System.Drawing.Size(295, 19);
			this.textBoxString7.TabIndex = 3;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.labelWaveDash8);
			this.panel8.Controls.Add(this.codeEditEnd8);
			this.panel8.Controls.Add(this.codeEditStart8);
			this.panel8.Controls.Add(this.comboBoxTargetItem8);
			this.panel8.Controls.Add(this.textBoxString8);
			// 30 × 8 − 27 = 213. With height 24, this last panel's bottom edge is at 237.
			this.panel8.Location = new System.Drawing.Point(3, 213);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(492, 24);
			this.panel8.TabIndex = 8;
			// 
			// labelWaveDash8
			// 
			this.labelWaveDash8.AutoSize = true;
			this.labelWaveDash8.BackColor = System.Drawing.Color.Transparent;
			this.labelWaveDash8.BorderColor = System.Drawing.Color.Transparent;
			this.labelWaveDash8.Location = new System.Drawing.Point(306, 4);
			this.labelWaveDash8.Name = "labelWaveDash8";
			this.labelWaveDash8.Size = new System.Drawing.Size(17, 12);
			this.labelWaveDash8.TabIndex = 11;
			this.labelWaveDash8.Text = "～";
			// 
			// codeEditEnd8
			// 
			this.codeEditEnd8.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditEnd8.ConstUserData.Int1 = 2;
			this.codeEditEnd8.ConstUserData.Int2 = 8;
			this.codeEditEnd8.Fid = 830;
			// Forward moves from row 8's end editor go to 880, the Fid set on textBoxString8
			// below.
			this.codeEditEnd8.FidFocusMaps.Cr = 880;
			this.codeEditEnd8.FidFocusMaps.Down = 880;
			this.codeEditEnd8.FidFocusMaps.Left = 820;
			this.codeEditEnd8.FidFocusMaps.Right = 880;
			this.codeEditEnd8.FidFocusMaps.Up = 820;
			this.codeEditEnd8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditEnd8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditEnd8.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditEnd8.Location = new System.Drawing.Point(330, 0);
			this.codeEditEnd8.Name = "codeEditEnd8";
			this.codeEditEnd8.Size = new System.Drawing.Size(132, 19);
			this.codeEditEnd8.TabIndex = 2;
			this.codeEditEnd8.WordWrap = false;
			this.codeEditEnd8.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// codeEditStart8
			// 
			this.codeEditStart8.BackColor = System.Drawing.SystemColors.Window;
			this.codeEditStart8.ConstUserData.Int1 = 1;
			this.codeEditStart8.ConstUserData.Int2 = 8;
			this.codeEditStart8.Fid = 820;
			this.codeEditStart8.FidFocusMaps.Cr = 830;
			this.codeEditStart8.FidFocusMaps.Down = 830;
			this.codeEditStart8.FidFocusMaps.Left = 810;
			this.codeEditStart8.FidFocusMaps.Right = 830;
			this.codeEditStart8.FidFocusMaps.Up = 810;
			this.codeEditStart8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.codeEditStart8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.codeEditStart8.InputLimit = Norlanex.Win.Controls.NorlanexInputType.None;
			this.codeEditStart8.Location = new System.Drawing.Point(167, 0);
			this.codeEditStart8.Name = "codeEditStart8";
			this.codeEditStart8.Size = new System.Drawing.Size(132, 19);
			this.codeEditStart8.TabIndex = 1;
			this.codeEditStart8.WordWrap = false;
			this.codeEditStart8.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
			// 
			// comboBoxTargetItem8
			// 
			this.comboBoxTargetItem8.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxTargetItem8.ConstUserData.Int2 = 8;
			this.comboBoxTargetItem8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTargetItem8.Fid = 810;
			this.comboBoxTargetItem8.FidFocusMaps.Cr = 820;
			this.comboBoxTargetItem8.FidFocusMaps.Down = 820;
			// 780 is row 7's text box, matching its forward link to 810, which is this combo's
			// Fid.
			this.comboBoxTargetItem8.FidFocusMaps.Left = 780;
			this.comboBoxTargetItem8.FidFocusMaps.Right = 820;
			this.comboBoxTargetItem8.FidFocusMaps.Up = 780;
			this.comboBoxTargetItem8.FocusedBackColor = System.Drawing.Color.White;
			this.comboBoxTargetItem8.ForeColor = System.Drawing.SystemColors.WindowText;
			// norlanexComboValue7 is row 8's placeholder, the last of the seven declared at the top.
			norlanexComboValue7.Tag = null;
			norlanexComboValue7.Value = "指定なし";
			this.comboBoxTargetItem8.Items.Add(norlanexComboValue7);
			this.comboBoxTargetItem8.Location = new System.Drawing.Point(0, 0);
			this.comboBoxTargetItem8.Name = "comboBoxTargetItem8";
			this.comboBoxTargetItem8.ReadOnlyText = true;
			this.comboBoxTargetItem8.Size = new System.Drawing.Size(159, 20);
			this.comboBoxTargetItem8.TabIndex = 0;
			this.comboBoxTargetItem8.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
			this.comboBoxTargetItem8.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
			this.comboBoxTargetItem8.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
			// 
			// textBoxString8
			// 
			this.textBoxString8.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxString8.ConstUserData.Int1 = 3;
			this.textBoxString8.ConstUserData.Int2 = 8;
			// 880 = 8 × 100 + 80, so the row pattern still holds on the last row.
			this.textBoxString8.Fid = 880;
			// Forward moves go to 910, which by the row-times-100 pattern is the combo slot of a
			// ninth row. Whatever control holds that Fid receives focus after row 8.
			this.textBoxString8.FidFocusMaps.Cr = 910;
			this.textBoxString8.FidFocusMaps.Down = 910;
			// Left returns to row 8's end editor at 830, as Left and Up do on every other row's
			// text box.
			this.textBoxString8.FidFocusMaps.Left = 830;
		}
	}
}
