/*
 * Sets up the condition-row, pattern and exclusion-tab controls, and links each control's Fid to
 * its neighbours through FidFocusMaps.
 */
using System;
using System.Windows.Forms;
using Norlanex.Win.Controls;

namespace PelreLio.Motocho.Win.App
{
    public partial class SearchConditionDialog : Form
    {
        #region メソッド

        #region InitializeComponentPart3

        /// <summary>
        /// Row ten's controls start disabled, and ConstUserData.Int2 holds each row's number.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue3 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.NorlanexRadioValue norlanexRadioValue1 = new Norlanex.Win.Controls.NorlanexRadioValue();
            Norlanex.Win.Controls.NorlanexRadioValue norlanexRadioValue2 = new Norlanex.Win.Controls.NorlanexRadioValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue4 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue5 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue6 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue7 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            // 
            // textBoxString8
            // 
            this.textBoxString8.FidFocusMaps.Right = ((System.Int32)(910));
            this.textBoxString8.FidFocusMaps.Up = ((System.Int32)(830));
            this.textBoxString8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxString8.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxString8.Location = new System.Drawing.Point(167, 0);
            this.textBoxString8.Name = "textBoxString8";
            this.textBoxString8.Size = new System.Drawing.Size(295, 19);
            this.textBoxString8.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.labelWaveDash9);
            this.panel9.Controls.Add(this.codeEditEnd9);
            this.panel9.Controls.Add(this.codeEditStart9);
            this.panel9.Controls.Add(this.comboBoxTargetItem9);
            this.panel9.Controls.Add(this.textBoxString9);
            this.panel9.Location = new System.Drawing.Point(3, 243);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(492, 24);
            this.panel9.TabIndex = 9;
            // 
            // labelWaveDash9
            // 
            this.labelWaveDash9.AutoSize = true;
            this.labelWaveDash9.BackColor = System.Drawing.Color.Transparent;
            this.labelWaveDash9.BorderColor = System.Drawing.Color.Transparent;
            this.labelWaveDash9.Location = new System.Drawing.Point(306, 4);
            this.labelWaveDash9.Name = "labelWaveDash9";
            this.labelWaveDash9.Size = new System.Drawing.Size(17, 12);
            this.labelWaveDash9.TabIndex = 11;
            this.labelWaveDash9.Text = "～";
            // 
            // codeEditEnd9
            // 
            this.codeEditEnd9.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditEnd9.ConstUserData.Int1 = 2;
            this.codeEditEnd9.ConstUserData.Int2 = 9;
            this.codeEditEnd9.Fid = ((System.Int32)(930));
            this.codeEditEnd9.FidFocusMaps.Cr = ((System.Int32)(980));
            this.codeEditEnd9.FidFocusMaps.Down = ((System.Int32)(980));
            this.codeEditEnd9.FidFocusMaps.Left = ((System.Int32)(920));
            this.codeEditEnd9.FidFocusMaps.Right = ((System.Int32)(980));
            this.codeEditEnd9.FidFocusMaps.Up = ((System.Int32)(920));
            this.codeEditEnd9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditEnd9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditEnd9.InputLimit = NorlanexInputType.None;
            this.codeEditEnd9.Location = new System.Drawing.Point(330, 0);
            this.codeEditEnd9.Name = "codeEditEnd9";
            this.codeEditEnd9.Size = new System.Drawing.Size(132, 19);
            this.codeEditEnd9.TabIndex = 2;
            this.codeEditEnd9.WordWrap = false;
            this.codeEditEnd9.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // codeEditStart9
            // 
            this.codeEditStart9.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditStart9.ConstUserData.Int1 = 1;
            this.codeEditStart9.ConstUserData.Int2 = 9;
            this.codeEditStart9.Fid = ((System.Int32)(920));
            this.codeEditStart9.FidFocusMaps.Cr = ((System.Int32)(930));
            this.codeEditStart9.FidFocusMaps.Down = ((System.Int32)(930));
            this.codeEditStart9.FidFocusMaps.Left = ((System.Int32)(910));
            this.codeEditStart9.FidFocusMaps.Right = ((System.Int32)(930));
            this.codeEditStart9.FidFocusMaps.Up = ((System.Int32)(910));
            this.codeEditStart9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditStart9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditStart9.InputLimit = NorlanexInputType.None;
            this.codeEditStart9.Location = new System.Drawing.Point(167, 0);
            this.codeEditStart9.Name = "codeEditStart9";
            this.codeEditStart9.Size = new System.Drawing.Size(132, 19);
            this.codeEditStart9.TabIndex = 1;
            this.codeEditStart9.WordWrap = false;
            this.codeEditStart9.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // comboBoxTargetItem9
            // 
            this.comboBoxTargetItem9.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTargetItem9.ConstUserData.Int2 = 9;
            this.comboBoxTargetItem9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxTargetItem9.Fid = 910;
            this.comboBoxTargetItem9.FidFocusMaps.Cr = 920;
            this.comboBoxTargetItem9.FidFocusMaps.Down = 920;
            this.comboBoxTargetItem9.FidFocusMaps.Left = 880;
            this.comboBoxTargetItem9.FidFocusMaps.Right = 920;
            this.comboBoxTargetItem9.FidFocusMaps.Up = 880;
            this.comboBoxTargetItem9.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxTargetItem9.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue1.Tag = null;
            norlanexComboValue1.Value = "指定なし";
            this.comboBoxTargetItem9.Items.Add(norlanexComboValue1);
            this.comboBoxTargetItem9.Location = new System.Drawing.Point(0, 0);
            this.comboBoxTargetItem9.Name = "comboBoxTargetItem9";
            this.comboBoxTargetItem9.ReadOnlyText = true;
            this.comboBoxTargetItem9.Size = new System.Drawing.Size(159, 20);
            this.comboBoxTargetItem9.TabIndex = 0;
            this.comboBoxTargetItem9.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
            this.comboBoxTargetItem9.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
            this.comboBoxTargetItem9.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
            // 
            // textBoxString9
            // 
            this.textBoxString9.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxString9.ConstUserData.Int1 = 3;
            this.textBoxString9.ConstUserData.Int2 = 9;
            this.textBoxString9.Fid = ((System.Int32)(980));
            this.textBoxString9.FidFocusMaps.Cr = ((System.Int32)(1010));
            this.textBoxString9.FidFocusMaps.Down = ((System.Int32)(1010));
            this.textBoxString9.FidFocusMaps.Left = ((System.Int32)(930));
            this.textBoxString9.FidFocusMaps.Right = ((System.Int32)(1010));
            this.textBoxString9.FidFocusMaps.Up = ((System.Int32)(930));
            this.textBoxString9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxString9.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxString9.Location = new System.Drawing.Point(167, 0);
            this.textBoxString9.Name = "textBoxString9";
            this.textBoxString9.Size = new System.Drawing.Size(295, 19);
            this.textBoxString9.TabIndex = 3;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.codeEditEnd10);
            this.panel10.Controls.Add(this.labelWaveDash10);
            this.panel10.Controls.Add(this.codeEditStart10);
            this.panel10.Controls.Add(this.comboBoxTargetItem10);
            this.panel10.Controls.Add(this.textBoxString10);
            this.panel10.Location = new System.Drawing.Point(3, 273);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(492, 24);
            this.panel10.TabIndex = 10;
            // 
            // codeEditEnd10
            // 
            this.codeEditEnd10.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditEnd10.ConstUserData.Int1 = 2;
            this.codeEditEnd10.ConstUserData.Int2 = 10;
            this.codeEditEnd10.Enabled = false;
            this.codeEditEnd10.Fid = ((System.Int32)(1030));
            this.codeEditEnd10.FidFocusMaps.Cr = ((System.Int32)(1080));
            this.codeEditEnd10.FidFocusMaps.Down = ((System.Int32)(1080));
            this.codeEditEnd10.FidFocusMaps.Left = ((System.Int32)(1020));
            this.codeEditEnd10.FidFocusMaps.Right = ((System.Int32)(1080));
            this.codeEditEnd10.FidFocusMaps.Up = ((System.Int32)(1020));
            this.codeEditEnd10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditEnd10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditEnd10.InputLimit = NorlanexInputType.None;
            this.codeEditEnd10.Location = new System.Drawing.Point(330, 0);
            this.codeEditEnd10.Name = "codeEditEnd10";
            this.codeEditEnd10.Size = new System.Drawing.Size(132, 19);
            this.codeEditEnd10.TabIndex = 2;
            this.codeEditEnd10.WordWrap = false;
            this.codeEditEnd10.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // labelWaveDash10
            // 
            this.labelWaveDash10.AutoSize = true;
            this.labelWaveDash10.BackColor = System.Drawing.Color.Transparent;
            this.labelWaveDash10.BorderColor = System.Drawing.Color.Transparent;
            this.labelWaveDash10.Location = new System.Drawing.Point(306, 4);
            this.labelWaveDash10.Name = "labelWaveDash10";
            this.labelWaveDash10.Size = new System.Drawing.Size(17, 12);
            this.labelWaveDash10.TabIndex = 11;
            this.labelWaveDash10.Text = "～";
            // 
            // codeEditStart10
            // 
            this.codeEditStart10.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditStart10.ConstUserData.Int1 = 1;
            this.codeEditStart10.ConstUserData.Int2 = 10;
            this.codeEditStart10.Enabled = false;
            this.codeEditStart10.Fid = ((System.Int32)(1020));
            this.codeEditStart10.FidFocusMaps.Cr = ((System.Int32)(1030));
            this.codeEditStart10.FidFocusMaps.Down = ((System.Int32)(1030));
            this.codeEditStart10.FidFocusMaps.Left = ((System.Int32)(1010));
            this.codeEditStart10.FidFocusMaps.Right = ((System.Int32)(1030));
            this.codeEditStart10.FidFocusMaps.Up = ((System.Int32)(1010));
            this.codeEditStart10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditStart10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditStart10.InputLimit = NorlanexInputType.None;
            this.codeEditStart10.Location = new System.Drawing.Point(167, 0);
            this.codeEditStart10.Name = "codeEditStart10";
            this.codeEditStart10.Size = new System.Drawing.Size(132, 19);
            this.codeEditStart10.TabIndex = 1;
            this.codeEditStart10.WordWrap = false;
            this.codeEditStart10.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // comboBoxTargetItem10
            // 
            this.comboBoxTargetItem10.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTargetItem10.ConstUserData.Int2 = 10;
            this.comboBoxTargetItem10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxTargetItem10.Enabled = false;
            this.comboBoxTargetItem10.Fid = 1010;
            this.comboBoxTargetItem10.FidFocusMaps.Cr = 1020;
            this.comboBoxTargetItem10.FidFocusMaps.Down = 1020;
            this.comboBoxTargetItem10.FidFocusMaps.Left = 980;
            this.comboBoxTargetItem10.FidFocusMaps.Right = 1020;
            this.comboBoxTargetItem10.FidFocusMaps.Up = 980;
            this.comboBoxTargetItem10.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxTargetItem10.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue2.Tag = null;
            norlanexComboValue2.Value = "指定なし";
            this.comboBoxTargetItem10.Items.Add(norlanexComboValue2);
            this.comboBoxTargetItem10.Location = new System.Drawing.Point(0, 0);
            this.comboBoxTargetItem10.Name = "comboBoxTargetItem10";
            this.comboBoxTargetItem10.ReadOnlyText = true;
            this.comboBoxTargetItem10.Size = new System.Drawing.Size(159, 20);
            this.comboBoxTargetItem10.TabIndex = 0;
            this.comboBoxTargetItem10.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
            this.comboBoxTargetItem10.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
            this.comboBoxTargetItem10.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
            // 
            // textBoxString10
            // 
            this.textBoxString10.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxString10.ConstUserData.Int1 = 3;
            this.textBoxString10.ConstUserData.Int2 = 10;
            this.textBoxString10.Fid = ((System.Int32)(1080));
            this.textBoxString10.FidFocusMaps.Cr = ((System.Int32)(9999));
            this.textBoxString10.FidFocusMaps.Down = ((System.Int32)(9999));
            this.textBoxString10.FidFocusMaps.Left = ((System.Int32)(1030));
            this.textBoxString10.FidFocusMaps.Right = ((System.Int32)(9999));
            this.textBoxString10.FidFocusMaps.Up = ((System.Int32)(1030));
            this.textBoxString10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxString10.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxString10.Location = new System.Drawing.Point(167, 0);
            this.textBoxString10.Name = "textBoxString10";
            this.textBoxString10.Size = new System.Drawing.Size(295, 19);
            this.textBoxString10.TabIndex = 3;
            // 
            // comboBoxSlipDivision
            // 
            this.comboBoxSlipDivision.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSlipDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxSlipDivision.Fid = 40;
            this.comboBoxSlipDivision.FidFocusMaps.Cr = 50;
            this.comboBoxSlipDivision.FidFocusMaps.Down = 50;
            this.comboBoxSlipDivision.FidFocusMaps.Left = 30;
            this.comboBoxSlipDivision.FidFocusMaps.Right = 50;
            this.comboBoxSlipDivision.FidFocusMaps.Up = 30;
            this.comboBoxSlipDivision.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxSlipDivision.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue3.Tag = null;
            norlanexComboValue3.Value = "指定なし";
            this.comboBoxSlipDivision.Items.Add(norlanexComboValue3);
            this.comboBoxSlipDivision.Location = new System.Drawing.Point(84, 80);
            this.comboBoxSlipDivision.Name = "comboBoxSlipDivision";
            this.comboBoxSlipDivision.ReadOnlyText = true;
            this.comboBoxSlipDivision.Size = new System.Drawing.Size(84, 20);
            this.comboBoxSlipDivision.TabIndex = 4;
            // 
            // labelSlipDivision
            // 
            this.labelSlipDivision.AutoSize = true;
            this.labelSlipDivision.BackColor = System.Drawing.Color.Transparent;
            this.labelSlipDivision.BorderColor = System.Drawing.Color.Transparent;
            this.labelSlipDivision.Location = new System.Drawing.Point(16, 84);
            this.labelSlipDivision.Name = "labelSlipDivision";
            this.labelSlipDivision.Size = new System.Drawing.Size(53, 12);
            this.labelSlipDivision.TabIndex = 2;
            this.labelSlipDivision.Text = "伝票区分";
            // 
            // comboBoxSelectPattern
            // 
            this.comboBoxSelectPattern.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSelectPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxSelectPattern.Fid = 1;
            this.comboBoxSelectPattern.FidFocusMaps.Cr = 10;
            this.comboBoxSelectPattern.FidFocusMaps.Down = 10;
            this.comboBoxSelectPattern.FidFocusMaps.Right = 10;
            this.comboBoxSelectPattern.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxSelectPattern.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxSelectPattern.Location = new System.Drawing.Point(95, 11);
            this.comboBoxSelectPattern.Name = "comboBoxSelectPattern";
            this.comboBoxSelectPattern.ReadOnlyText = true;
            this.comboBoxSelectPattern.Size = new System.Drawing.Size(328, 20);
            this.comboBoxSelectPattern.TabIndex = 0;
            this.comboBoxSelectPattern.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectPattern_SelectedIndexChanged);
            // 
            // labelSelectPattern
            // 
            this.labelSelectPattern.AutoSize = true;
            this.labelSelectPattern.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectPattern.BorderColor = System.Drawing.Color.Transparent;
            this.labelSelectPattern.Location = new System.Drawing.Point(16, 15);
            this.labelSelectPattern.Name = "labelSelectPattern";
            this.labelSelectPattern.Size = new System.Drawing.Size(66, 12);
            this.labelSelectPattern.TabIndex = 0;
            this.labelSelectPattern.Text = "条件パターン";
            // 
            // tabPageExclusion
            // 
            this.tabPageExclusion.Controls.Add(this.radioSearchMethod);
            this.tabPageExclusion.Controls.Add(this.norlanexLabel1);
            this.tabPageExclusion.Controls.Add(this.dateEndEx);
            this.tabPageExclusion.Controls.Add(this.dateStartEx);
            this.tabPageExclusion.Controls.Add(this.comboBoxDateKindEx);
            this.tabPageExclusion.Controls.Add(this.flowLayoutPanel2);
            this.tabPageExclusion.Controls.Add(this.comboBoxSlipDivisionEx);
            this.tabPageExclusion.Controls.Add(this.norlanexLabel13);
            this.tabPageExclusion.Controls.Add(this.comboBoxSelectPatternEx);
            this.tabPageExclusion.Controls.Add(this.norlanexLabel14);
            this.tabPageExclusion.Location = new System.Drawing.Point(4, 22);
            this.tabPageExclusion.Name = "tabPageExclusion";
            this.tabPageExclusion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExclusion.Size = new System.Drawing.Size(520, 472);
            this.tabPageExclusion.TabIndex = 12;
            this.tabPageExclusion.Text = "除外条件";
            this.tabPageExclusion.UseVisualStyleBackColor = true;
            // 
            // radioSearchMethod
            // 
            this.radioSearchMethod.Fid = 7000;
            this.radioSearchMethod.FidFocusMaps.Cr = 9999;
            this.radioSearchMethod.FidFocusMaps.Down = 9999;
            this.radioSearchMethod.FidFocusMaps.Left = 6080;
            this.radioSearchMethod.FidFocusMaps.Right = 9999;
            this.radioSearchMethod.FidFocusMaps.Up = 6080;
            this.radioSearchMethod.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            norlanexRadioValue1.Appearance = System.Windows.Forms.Appearance.Normal;
            norlanexRadioValue1.Key = 1;
            norlanexRadioValue1.Size = new System.Drawing.Size(60, 70);
            norlanexRadioValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            norlanexRadioValue1.Value = "OR検索（条件のどれかに該当する明細があれば除外する）";
            norlanexRadioValue2.Appearance = System.Windows.Forms.Appearance.Normal;
            norlanexRadioValue2.Key = 2;
            norlanexRadioValue2.Size = new System.Drawing.Size(60, 70);
            norlanexRadioValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            norlanexRadioValue2.Value = "AND検索（条件のすべてに該当する明細があれば除外する";
            this.radioSearchMethod.Items.Add(norlanexRadioValue1);
            this.radioSearchMethod.Items.Add(norlanexRadioValue2);
            this.radioSearchMethod.Location = new System.Drawing.Point(6, 424);
            this.radioSearchMethod.Name = "radioSearchMethod";
            this.radioSearchMethod.Size = new System.Drawing.Size(495, 44);
            this.radioSearchMethod.TabIndex = 25;
            this.radioSearchMethod.TabStop = true;
            this.radioSearchMethod.WrapContents = false;
            // 
            // norlanexLabel1
            // 
            this.norlanexLabel1.AutoSize = true;
            this.norlanexLabel1.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel1.Location = new System.Drawing.Point(240, 52);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new System.Drawing.Size(17, 12);
            this.norlanexLabel1.TabIndex = 22;
            this.norlanexLabel1.Text = "～";
            // 
            // dateEndEx
            // 
            this.dateEndEx.BackColor = System.Drawing.SystemColors.Window;
            this.dateEndEx.Culture = null;
            this.dateEndEx.Date = null;
            this.dateEndEx.Fid = ((System.Int32)(5030));
            this.dateEndEx.FidFocusMaps.Cr = ((System.Int32)(5040));
            this.dateEndEx.FidFocusMaps.Down = ((System.Int32)(5040));
            this.dateEndEx.FidFocusMaps.Left = ((System.Int32)(5020));
            this.dateEndEx.FidFocusMaps.Right = ((System.Int32)(5040));
            this.dateEndEx.FidFocusMaps.Up = ((System.Int32)(5020));
            this.dateEndEx.FocusText = Norlanex.Types.DateCursorPosition.Day;
            this.dateEndEx.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dateEndEx.Location = new System.Drawing.Point(262, 49);
            this.dateEndEx.Name = "dateEndEx";
            this.dateEndEx.Size = new System.Drawing.Size(120, 19);
            this.dateEndEx.TabIndex = 3;
            this.dateEndEx.Text = null;
            this.dateEndEx.TimeSpanValue = null;
            // 
            // dateStartEx
            // 
            this.dateStartEx.BackColor = System.Drawing.SystemColors.Window;
            this.dateStartEx.Culture = null;
            this.dateStartEx.Date = null;
            this.dateStartEx.Fid = ((System.Int32)(5020));
            this.dateStartEx.FidFocusMaps.Cr = ((System.Int32)(5030));
            this.dateStartEx.FidFocusMaps.Down = ((System.Int32)(5030));
            this.dateStartEx.FidFocusMaps.Left = ((System.Int32)(5010));
            this.dateStartEx.FidFocusMaps.Right = ((System.Int32)(5030));
            this.dateStartEx.FidFocusMaps.Up = ((System.Int32)(5010));
            this.dateStartEx.FocusText = Norlanex.Types.DateCursorPosition.Day;
            this.dateStartEx.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dateStartEx.Location = new System.Drawing.Point(116, 49);
            this.dateStartEx.Name = "dateStartEx";
            this.dateStartEx.Size = new System.Drawing.Size(120, 19);
            this.dateStartEx.TabIndex = 2;
            this.dateStartEx.Text = null;
            this.dateStartEx.TimeSpanValue = null;
            // 
            // comboBoxDateKindEx
            // 
            this.comboBoxDateKindEx.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDateKindEx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxDateKindEx.Fid = 5010;
            this.comboBoxDateKindEx.FidFocusMaps.Cr = 5020;
            this.comboBoxDateKindEx.FidFocusMaps.Down = 5020;
            this.comboBoxDateKindEx.FidFocusMaps.Left = 5001;
            this.comboBoxDateKindEx.FidFocusMaps.Right = 5020;
            this.comboBoxDateKindEx.FidFocusMaps.Up = 5001;
            this.comboBoxDateKindEx.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxDateKindEx.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue4.Tag = null;
            norlanexComboValue4.Value = "指定なし";
            this.comboBoxDateKindEx.Items.Add(norlanexComboValue4);
            this.comboBoxDateKindEx.Location = new System.Drawing.Point(18, 48);
            this.comboBoxDateKindEx.Name = "comboBoxDateKindEx";
            this.comboBoxDateKindEx.ReadOnlyText = true;
            this.comboBoxDateKindEx.Size = new System.Drawing.Size(84, 20);
            this.comboBoxDateKindEx.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.panel11);
            this.flowLayoutPanel2.Controls.Add(this.panel12);
            this.flowLayoutPanel2.Controls.Add(this.panel13);
            this.flowLayoutPanel2.Controls.Add(this.panel14);
            this.flowLayoutPanel2.Controls.Add(this.panel15);
            this.flowLayoutPanel2.Controls.Add(this.panel16);
            this.flowLayoutPanel2.Controls.Add(this.panel17);
            this.flowLayoutPanel2.Controls.Add(this.panel18);
            this.flowLayoutPanel2.Controls.Add(this.panel19);
            this.flowLayoutPanel2.Controls.Add(this.panel20);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(6, 113);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(495, 304);
            this.flowLayoutPanel2.TabIndex = 20;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.norlanexLabel2);
            this.panel11.Controls.Add(this.codeEditEnd1Ex);
            this.panel11.Controls.Add(this.codeEditStart1Ex);
            this.panel11.Controls.Add(this.comboBoxTargetItem1Ex);
            this.panel11.Controls.Add(this.textBoxString1Ex);
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(492, 24);
            this.panel11.TabIndex = 13;
            // 
            // norlanexLabel2
            // 
            this.norlanexLabel2.AutoSize = true;
            this.norlanexLabel2.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel2.Location = new System.Drawing.Point(306, 4);
            this.norlanexLabel2.Name = "norlanexLabel2";
            this.norlanexLabel2.Size = new System.Drawing.Size(17, 12);
            this.norlanexLabel2.TabIndex = 7;
            this.norlanexLabel2.Text = "～";
            // 
            // codeEditEnd1Ex
            // 
            this.codeEditEnd1Ex.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditEnd1Ex.ConstUserData.Int1 = 2;
            this.codeEditEnd1Ex.ConstUserData.Int2 = 1;
            this.codeEditEnd1Ex.Fid = ((System.Int32)(5130));
            this.codeEditEnd1Ex.FidFocusMaps.Cr = ((System.Int32)(5180));
            this.codeEditEnd1Ex.FidFocusMaps.Down = ((System.Int32)(5180));
            this.codeEditEnd1Ex.FidFocusMaps.Left = ((System.Int32)(5120));
            this.codeEditEnd1Ex.FidFocusMaps.Right = ((System.Int32)(5180));
            this.codeEditEnd1Ex.FidFocusMaps.Up = ((System.Int32)(5120));
            this.codeEditEnd1Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditEnd1Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditEnd1Ex.InputLimit = NorlanexInputType.None;
            this.codeEditEnd1Ex.Location = new System.Drawing.Point(330, 0);
            this.codeEditEnd1Ex.Name = "codeEditEnd1Ex";
            this.codeEditEnd1Ex.Size = new System.Drawing.Size(132, 19);
            this.codeEditEnd1Ex.TabIndex = 2;
            this.codeEditEnd1Ex.WordWrap = false;
            this.codeEditEnd1Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // codeEditStart1Ex
            // 
            this.codeEditStart1Ex.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditStart1Ex.ConstUserData.Int1 = 1;
            this.codeEditStart1Ex.ConstUserData.Int2 = 1;
            this.codeEditStart1Ex.Fid = ((System.Int32)(5120));
            this.codeEditStart1Ex.FidFocusMaps.Cr = ((System.Int32)(5130));
            this.codeEditStart1Ex.FidFocusMaps.Down = ((System.Int32)(5130));
            this.codeEditStart1Ex.FidFocusMaps.Left = ((System.Int32)(5110));
            this.codeEditStart1Ex.FidFocusMaps.Right = ((System.Int32)(5130));
            this.codeEditStart1Ex.FidFocusMaps.Up = ((System.Int32)(5110));
            this.codeEditStart1Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditStart1Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditStart1Ex.InputLimit = NorlanexInputType.None;
            this.codeEditStart1Ex.Location = new System.Drawing.Point(167, 0);
            this.codeEditStart1Ex.Name = "codeEditStart1Ex";
            this.codeEditStart1Ex.Size = new System.Drawing.Size(132, 19);
            this.codeEditStart1Ex.TabIndex = 1;
            this.codeEditStart1Ex.WordWrap = false;
            this.codeEditStart1Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // comboBoxTargetItem1Ex
            // 
            this.comboBoxTargetItem1Ex.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTargetItem1Ex.ConstUserData.Int2 = 1;
            this.comboBoxTargetItem1Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxTargetItem1Ex.Fid = 5110;
            this.comboBoxTargetItem1Ex.FidFocusMaps.Cr = 5120;
            this.comboBoxTargetItem1Ex.FidFocusMaps.Down = 5120;
            this.comboBoxTargetItem1Ex.FidFocusMaps.Left = 5040;
            this.comboBoxTargetItem1Ex.FidFocusMaps.Right = 5120;
            this.comboBoxTargetItem1Ex.FidFocusMaps.Up = 5040;
            this.comboBoxTargetItem1Ex.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxTargetItem1Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue5.Tag = null;
            norlanexComboValue5.Value = "指定なし";
            this.comboBoxTargetItem1Ex.Items.Add(norlanexComboValue5);
            this.comboBoxTargetItem1Ex.Location = new System.Drawing.Point(0, 0);
            this.comboBoxTargetItem1Ex.Name = "comboBoxTargetItem1Ex";
            this.comboBoxTargetItem1Ex.ReadOnlyText = true;
            this.comboBoxTargetItem1Ex.Size = new System.Drawing.Size(159, 20);
            this.comboBoxTargetItem1Ex.TabIndex = 0;
            this.comboBoxTargetItem1Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
            this.comboBoxTargetItem1Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
            this.comboBoxTargetItem1Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
            // 
            // textBoxString1Ex
            // 
            this.textBoxString1Ex.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxString1Ex.ConstUserData.Int1 = 3;
            this.textBoxString1Ex.ConstUserData.Int2 = 1;
            this.textBoxString1Ex.Fid = ((System.Int32)(5180));
            this.textBoxString1Ex.FidFocusMaps.Cr = ((System.Int32)(5210));
            this.textBoxString1Ex.FidFocusMaps.Down = ((System.Int32)(5210));
            this.textBoxString1Ex.FidFocusMaps.Left = ((System.Int32)(5130));
            this.textBoxString1Ex.FidFocusMaps.Right = ((System.Int32)(5210));
            this.textBoxString1Ex.FidFocusMaps.Up = ((System.Int32)(5130));
            this.textBoxString1Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxString1Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxString1Ex.Location = new System.Drawing.Point(167, 0);
            this.textBoxString1Ex.Name = "textBoxString1Ex";
            this.textBoxString1Ex.Size = new System.Drawing.Size(295, 19);
            this.textBoxString1Ex.TabIndex = 3;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.norlanexLabel3);
            this.panel12.Controls.Add(this.codeEditEnd2Ex);
            this.panel12.Controls.Add(this.codeEditStart2Ex);
            this.panel12.Controls.Add(this.comboBoxTargetItem2Ex);
            this.panel12.Controls.Add(this.textBoxString2Ex);
            this.panel12.Location = new System.Drawing.Point(3, 33);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(492, 24);
            this.panel12.TabIndex = 14;
            // 
            // norlanexLabel3
            // 
            this.norlanexLabel3.AutoSize = true;
            this.norlanexLabel3.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel3.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel3.Location = new System.Drawing.Point(306, 4);
            this.norlanexLabel3.Name = "norlanexLabel3";
            this.norlanexLabel3.Size = new System.Drawing.Size(17, 12);
            this.norlanexLabel3.TabIndex = 11;
            this.norlanexLabel3.Text = "～";
            // 
            // codeEditEnd2Ex
            // 
            this.codeEditEnd2Ex.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditEnd2Ex.ConstUserData.Int1 = 2;
            this.codeEditEnd2Ex.ConstUserData.Int2 = 2;
            this.codeEditEnd2Ex.Fid = ((System.Int32)(5230));
            this.codeEditEnd2Ex.FidFocusMaps.Cr = ((System.Int32)(5280));
            this.codeEditEnd2Ex.FidFocusMaps.Down = ((System.Int32)(5280));
            this.codeEditEnd2Ex.FidFocusMaps.Left = ((System.Int32)(5220));
            this.codeEditEnd2Ex.FidFocusMaps.Right = ((System.Int32)(5280));
            this.codeEditEnd2Ex.FidFocusMaps.Up = ((System.Int32)(5220));
            this.codeEditEnd2Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditEnd2Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditEnd2Ex.InputLimit = NorlanexInputType.None;
            this.codeEditEnd2Ex.Location = new System.Drawing.Point(330, 0);
            this.codeEditEnd2Ex.Name = "codeEditEnd2Ex";
            this.codeEditEnd2Ex.Size = new System.Drawing.Size(132, 19);
            this.codeEditEnd2Ex.TabIndex = 2;
            this.codeEditEnd2Ex.WordWrap = false;
            this.codeEditEnd2Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // codeEditStart2Ex
            // 
            this.codeEditStart2Ex.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditStart2Ex.ConstUserData.Int1 = 1;
            this.codeEditStart2Ex.ConstUserData.Int2 = 2;
            this.codeEditStart2Ex.Fid = ((System.Int32)(5220));
            this.codeEditStart2Ex.FidFocusMaps.Cr = ((System.Int32)(5230));
            this.codeEditStart2Ex.FidFocusMaps.Down = ((System.Int32)(5230));
            this.codeEditStart2Ex.FidFocusMaps.Left = ((System.Int32)(5210));
            this.codeEditStart2Ex.FidFocusMaps.Right = ((System.Int32)(5230));
            this.codeEditStart2Ex.FidFocusMaps.Up = ((System.Int32)(5210));
            this.codeEditStart2Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditStart2Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditStart2Ex.InputLimit = NorlanexInputType.None;
            this.codeEditStart2Ex.Location = new System.Drawing.Point(167, 0);
            this.codeEditStart2Ex.Name = "codeEditStart2Ex";
            this.codeEditStart2Ex.Size = new System.Drawing.Size(132, 19);
            this.codeEditStart2Ex.TabIndex = 1;
            this.codeEditStart2Ex.WordWrap = false;
            this.codeEditStart2Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // comboBoxTargetItem2Ex
            // 
            this.comboBoxTargetItem2Ex.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTargetItem2Ex.ConstUserData.Int2 = 2;
            this.comboBoxTargetItem2Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxTargetItem2Ex.Fid = 5210;
            this.comboBoxTargetItem2Ex.FidFocusMaps.Cr = 5220;
            this.comboBoxTargetItem2Ex.FidFocusMaps.Down = 5220;
            this.comboBoxTargetItem2Ex.FidFocusMaps.Left = 5180;
            this.comboBoxTargetItem2Ex.FidFocusMaps.Right = 5220;
            this.comboBoxTargetItem2Ex.FidFocusMaps.Up = 5180;
            this.comboBoxTargetItem2Ex.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxTargetItem2Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue6.Tag = null;
            norlanexComboValue6.Value = "指定なし";
            this.comboBoxTargetItem2Ex.Items.Add(norlanexComboValue6);
            this.comboBoxTargetItem2Ex.Location = new System.Drawing.Point(0, 0);
            this.comboBoxTargetItem2Ex.Name = "comboBoxTargetItem2Ex";
            this.comboBoxTargetItem2Ex.ReadOnlyText = true;
            this.comboBoxTargetItem2Ex.Size = new System.Drawing.Size(159, 20);
            this.comboBoxTargetItem2Ex.TabIndex = 0;
            this.comboBoxTargetItem2Ex.DropDown += new System.EventHandler(this.comboBoxTargetItem_DropDown);
            this.comboBoxTargetItem2Ex.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetItem_SelectedIndexChanged);
            this.comboBoxTargetItem2Ex.Enter += new System.EventHandler(this.comboBoxTargetItem_Enter);
            // 
            // textBoxString2Ex
            // 
            this.textBoxString2Ex.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxString2Ex.ConstUserData.Int1 = 3;
            this.textBoxString2Ex.ConstUserData.Int2 = 2;
            this.textBoxString2Ex.Fid = ((System.Int32)(5280));
            this.textBoxString2Ex.FidFocusMaps.Cr = ((System.Int32)(5310));
            this.textBoxString2Ex.FidFocusMaps.Down = ((System.Int32)(5310));
            this.textBoxString2Ex.FidFocusMaps.Left = ((System.Int32)(5230));
            this.textBoxString2Ex.FidFocusMaps.Right = ((System.Int32)(5310));
            this.textBoxString2Ex.FidFocusMaps.Up = ((System.Int32)(5230));
            this.textBoxString2Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxString2Ex.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxString2Ex.Location = new System.Drawing.Point(167, 0);
            this.textBoxString2Ex.Name = "textBoxString2Ex";
            this.textBoxString2Ex.Size = new System.Drawing.Size(295, 19);
            this.textBoxString2Ex.TabIndex = 3;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.norlanexLabel4);
            this.panel13.Controls.Add(this.codeEditEnd3Ex);
            this.panel13.Controls.Add(this.codeEditStart3Ex);
            this.panel13.Controls.Add(this.comboBoxTargetItem3Ex);
            this.panel13.Controls.Add(this.textBoxString3Ex);
            this.panel13.Location = new System.Drawing.Point(3, 63);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(492, 24);
            this.panel13.TabIndex = 15;
            // 
            // norlanexLabel4
            // 
            this.norlanexLabel4.AutoSize = true;
            this.norlanexLabel4.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel4.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel4.Location = new System.Drawing.Point(306, 4);
            this.norlanexLabel4.Name = "norlanexLabel4";
            this.norlanexLabel4.Size = new System.Drawing.Size(17, 12);
            this.norlanexLabel4.TabIndex = 11;
            this.norlanexLabel4.Text = "～";
            // 
            // codeEditEnd3Ex
            // 
            this.codeEditEnd3Ex.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditEnd3Ex.ConstUserData.Int1 = 2;
            this.codeEditEnd3Ex.ConstUserData.Int2 = 3;
            this.codeEditEnd3Ex.Fid = ((System.Int32)(5330));
            this.codeEditEnd3Ex.FidFocusMaps.Cr = ((System.Int32)(5380));
            this.codeEditEnd3Ex.FidFocusMaps.Down = ((System.Int32)(5380));
            this.codeEditEnd3Ex.FidFocusMaps.Left = ((System.Int32)(5320));
            this.codeEditEnd3Ex.FidFocusMaps.Right = ((System.Int32)(5380));
            this.codeEditEnd3Ex.FidFocusMaps.Up = ((System.Int32)(5320));
            this.codeEditEnd3Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditEnd3Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditEnd3Ex.InputLimit = NorlanexInputType.None;
            this.codeEditEnd3Ex.Location = new System.Drawing.Point(330, 0);
            this.codeEditEnd3Ex.Name = "codeEditEnd3Ex";
            this.codeEditEnd3Ex.Size = new System.Drawing.Size(132, 19);
            this.codeEditEnd3Ex.TabIndex = 2;
            this.codeEditEnd3Ex.WordWrap = false;
            this.codeEditEnd3Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // codeEditStart3Ex
            // 
            this.codeEditStart3Ex.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditStart3Ex.ConstUserData.Int1 = 1;
            this.codeEditStart3Ex.ConstUserData.Int2 = 3;
            this.codeEditStart3Ex.Fid = ((System.Int32)(5320));
            this.codeEditStart3Ex.FidFocusMaps.Cr = ((System.Int32)(5330));
            this.codeEditStart3Ex.FidFocusMaps.Down = ((System.Int32)(5330));
            this.codeEditStart3Ex.FidFocusMaps.Left = ((System.Int32)(5310));
            this.codeEditStart3Ex.FidFocusMaps.Right = ((System.Int32)(5330));
            this.codeEditStart3Ex.FidFocusMaps.Up = ((System.Int32)(5310));
            this.codeEditStart3Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.codeEditStart3Ex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.codeEditStart3Ex.InputLimit = NorlanexInputType.None;
            this.codeEditStart3Ex.Location = new System.Drawing.Point(167, 0);
            this.codeEditStart3Ex.Name = "codeEditStart3Ex";
            this.codeEditStart3Ex.Size = new System.Drawing.Size(132, 19);
            this.codeEditStart3Ex.TabIndex = 1;
            this.codeEditStart3Ex.WordWrap = false;
            this.codeEditStart3Ex.SearchDialogBySpace += new Norlanex.Win.Controls.Bases.SearchDialogBySpaceEventHandler(this.Edit_SearchDialogBySpace);
            // 
            // comboBoxTargetItem3Ex
            // 
            this.comboBoxTargetItem3Ex.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTargetItem3Ex.ConstUserData.Int2 = 3;
            this.comboBoxTargetItem3Ex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxTargetItem3Ex.Fid = 5310;
            this.comboBoxTargetItem3Ex.FidFocusMaps.Cr = 5320;
            this.comboBoxTargetItem3Ex.FidFocusMaps.Down = 5320;
            this.comboBoxTargetItem3Ex.FidFocusMaps.Left = 5280;
            this.comboBoxTargetItem3Ex.FidFocusMaps.Right = 5320;
            this.comboBoxTargetItem3Ex.FidFocusMaps.Up = 5280;
            this.comboBoxTargetItem3Ex.FocusedBackColor = System.Drawing.Color.White;
            this.comboBoxTargetItem3Ex.ForeColor = System.Drawing.SystemColors.WindowText;
            norlanexComboValue7.Tag = null;
            norlanexComboValue7.Value = "指定なし";
            this.comboBoxTargetItem3Ex.Items.Add(norlanexComboValue7);
            this.comboBoxTargetItem3Ex.Location = new System.Drawing.Point(0, 0);
            this.comboBoxTargetItem3Ex.Name = "comboBoxTargetItem3Ex";
        }
        #endregion
        #endregion
    }
}
