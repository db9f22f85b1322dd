/*
 * Dialog that lets the user choose which columns of a data grid are shown, and in what order, for
 * one of six numbered patterns. The constructor copies the grid's columns into a private clone
 * grid. It then fills a top-down panel with one check box per offered column, in display order;
 * each box carries the column's Columns index and its display index. Dropping one box on another
 * reorders both the panel and the clone grid, and every box then re-reads its display index from
 * the clone. Only OK writes visibility and order back to the caller's grid; Cancel and closing
 * leave it untouched.
 */
namespace PelreLio.Motocho.Win.App
{
    using Norlanex.Bugyo.Win.Forms;
    using PelreLio.Motocho.Win.App.Common;
    using Norlanex.Win.Controls;
    using Norlanex.Win.Controls.Bases;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MainFormColumnSetting : Form
    {
        /// <summary>
        /// The caller's live grid; it is written only in buttonOK_Click.
        /// </summary>
        private NorlanexDataGridView _grid;
        /// <summary>
        /// Scratch grid for display order: drags and Reset change its DisplayIndex values, and each
        /// box's Int2 is read back from it.
        /// </summary>
        private NorlanexDataGridView _originalGrid;
        /// <summary>
        /// Full-width digits shown after パターン in the header label; a patternNo outside 0 to 5
        /// throws when the constructor indexes this array.
        /// </summary>
        private readonly string[] _patternName = new string[] { "０", "１", "２", "３", "４", "５" };
        private IContainer components;
        private Cursor copyCursor = Cursor.Current;
        private FlowLayoutPanel flowLayoutPanelData;
        private Cursor linkCursor = Cursor.Current;
        /// <summary>
        /// Where the left button went down on a check box, in that box's coordinates; Point.Empty
        /// means no drag is pending.
        /// </summary>
        private Point mouseDownPoint = Point.Empty;
        private Cursor moveCursor = Cursor.Current;
        private Cursor noneCursor = Cursor.Current;
        private NorlanexButton buttonOK;
        private NorlanexButton buttonCancel;
        private NorlanexButton buttonGuide;
        private NorlanexButton buttonSelectAll;
        private NorlanexButton buttonSelectClear;
        private NorlanexButton buttonReset;
        private NorlanexPanel norlanexPanel1;
        private NorlanexLabel norlanexLabel6;
        private NorlanexLabel norlanexLabel1;
        private NorlanexLabel labelPatternName;

        public MainFormColumnSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the caller's grid; the parameter itself is never reassigned here.
        /// </summary>
        public MainFormColumnSetting(ref NorlanexDataGridView grid, int patternNo)
        {
            NorlanexCheckBox box;
            this.InitializeComponent();
            // Mono sizes an AutoSize form by the one-column height of the top-down list and pushes
            // the buttons off screen: keep the designed size
            if (MonoHost.IsMono) {
                base.AutoSize = false;
                this.flowLayoutPanelData.AutoSize = false;
            }
            this._grid = grid;
            this._originalGrid = new NorlanexDataGridView();
            this.labelPatternName.Text = string.Format("パターン{0}", this._patternName[patternNo]);
            // Clones are added in the same order as grid.Columns, so a column's Index is the same
            // in both grids and a box's Int1 can address either one.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                DataGridViewColumn column2 = (DataGridViewColumn)column.Clone();
                // Mono's Clone shares the header cell, which would then belong to the copy grid
                // (the live grid's header colours are lost)
                if (MonoHost.IsMono) {
                    column2.HeaderCell = (DataGridViewColumnHeaderCell)column.HeaderCell.Clone();
                }
                // Clearing Frozen keeps frozen-column rules from limiting where a drop can move a
                // column in the clone.
                column2.Frozen = false;
                this._originalGrid.Columns.Add(column2);
            }
            // Walks display positions 0 to Count-1, so boxes are added in the order the columns
            // currently appear; a null result for a position adds no box.
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                DataGridViewColumn columnByDisplayIndex = grid.GetColumnByDisplayIndex(i, DataGridViewElementStates.Displayed | DataGridViewElementStates.Frozen | DataGridViewElementStates.ReadOnly | DataGridViewElementStates.Resizable | DataGridViewElementStates.ResizableSet | DataGridViewElementStates.Selected | DataGridViewElementStates.Visible);
                // Columns painted with AlwaysHiddenCulumnBackColor get no box, so the dialog never
                // lists them and OK never changes their visibility.
                if ((columnByDisplayIndex != null) && (columnByDisplayIndex.DefaultCellStyle.BackColor != MotochoConsts.AlwaysHiddenCulumnBackColor))
                {
                    // Copies the live display position onto the matching clone column, so drops
                    // start from the order currently on screen.
                    this._originalGrid.Columns[columnByDisplayIndex.Index].DisplayIndex = columnByDisplayIndex.DisplayIndex;
                    box = new NorlanexCheckBox
                    {
                        Name = "checkBox" + i.ToString(),
                        Text = columnByDisplayIndex.HeaderText,
                        Checked = columnByDisplayIndex.Visible
                    };
                    // Int1 is the column's position in Columns (valid in both grids); Int2 is the
                    // display index OK will apply, refreshed after every drop.
                    box.UserData.Int1 = columnByDisplayIndex.Index;
                    box.UserData.Int2 = columnByDisplayIndex.DisplayIndex;
                    box.AutoSize = true;
                    box.Size = box.PreferredSize;
                    // Each box is both a drag source, through the mouse handlers, and a drop
                    // target, through the drag handlers.
                    box.AllowDrop = true;
                    box.MouseDown += new MouseEventHandler(this.control_MouseDown);
                    box.MouseMove += new MouseEventHandler(this.control_MouseMove);
                    box.MouseUp += new MouseEventHandler(this.control_MouseUp);
                    box.QueryContinueDrag += new QueryContinueDragEventHandler(this.control_QueryContinueDrag);
                    box.GiveFeedback += new GiveFeedbackEventHandler(this.control_GiveFeedback);
                    box.DragEnter += new DragEventHandler(this.control_DragEnter);
                    box.DragOver += new DragEventHandler(this.control_DragOver);
                    box.DragDrop += new DragEventHandler(this.control_DragDrop);
                    this.flowLayoutPanelData.Controls.Add(box);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        private void buttonGuide_Click(object sender, EventArgs e)
        {
            AppLib.ShowGuideDialog(GuideIndex.DisplayPattern);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Layout is held while several columns change visibility and position, then resumed
            // once.
            this._grid.SuspendLayout();
            // Panel child order is the list order, so boxes are applied top to bottom.
            foreach (Control control in this.flowLayoutPanelData.Controls)
            {
                if (control is NorlanexCheckBox)
                {
                    DataGridViewColumn column;
                    NorlanexCheckBox box = control as NorlanexCheckBox;
                    column = this._grid.Columns[box.UserData.Int1];
                    column.Visible = box.Checked;
                    // Assigning DisplayIndex makes the grid shift other columns, unlisted ones
                    // included, to make room; the Int2 values come from the clone, whose indexes
                    // already count those unlisted columns.
                    column.DisplayIndex = box.UserData.Int2;
                    // Mono puts a column given a taken DisplayIndex on either side of the holder;
                    // moving each to the end in list order builds the list order
                    if (MonoHost.IsMono) {
                        column.DisplayIndex = this._grid.Columns.Count;
                    }
                }
            }
            this._grid.ResumeLayout();
            // The OK result tells the caller the live grid was changed; Cancel closes through the
            // button's designer-set DialogResult without touching it.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Rebuilds the list in Columns order with every column checked and writes DisplayIndex =
        /// Index to the clone grid; the live grid takes the reset order only on OK.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            this.flowLayoutPanelData.SuspendLayout();
            this.flowLayoutPanelData.Controls.Clear();
            // Example: with columns A, B, C where B has the hidden colour, the list becomes A then
            // C, both checked, with Int2 values 0 and 2.
            for (int i = 0; i < this._grid.Columns.Count; i++)
            {
                if (this._grid.Columns[i].DefaultCellStyle.BackColor != MotochoConsts.AlwaysHiddenCulumnBackColor)
                {
                    // Changes the clone, not the real grid, so later drags in this session start
                    // from the reset indexes.
                    this._originalGrid.Columns[i].DisplayIndex = this._grid.Columns[i].Index;
                    NorlanexCheckBox box = new NorlanexCheckBox
                    {
                        Name = "checkBox" + i.ToString(),
                        Text = this._grid.Columns[i].HeaderText,
                        Checked = true
                    };
                    box.UserData.Int1 = this._grid.Columns[i].Index;
                    box.UserData.Int2 = this._grid.Columns[i].Index;
                    box.AutoSize = true;
                    box.Size = box.PreferredSize;
                    box.AllowDrop = true;
                    box.MouseDown += new MouseEventHandler(this.control_MouseDown);
                    box.MouseMove += new MouseEventHandler(this.control_MouseMove);
                    box.MouseUp += new MouseEventHandler(this.control_MouseUp);
                    box.QueryContinueDrag += new QueryContinueDragEventHandler(this.control_QueryContinueDrag);
                    box.GiveFeedback += new GiveFeedbackEventHandler(this.control_GiveFeedback);
                    box.DragEnter += new DragEventHandler(this.control_DragEnter);
                    box.DragOver += new DragEventHandler(this.control_DragOver);
                    box.DragDrop += new DragEventHandler(this.control_DragDrop);
                    this.flowLayoutPanelData.Controls.Add(box);
                }
            }
            this.flowLayoutPanelData.ResumeLayout();
        }

        /// <summary>
        /// Only Checked changes here; order and Int2 stay as they are until OK applies them.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.flowLayoutPanelData.Controls)
            {
                if (control is NorlanexCheckBox)
                {
                    (control as NorlanexCheckBox).Checked = true;
                }
            }
        }

        private void buttonSelectClear_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.flowLayoutPanelData.Controls)
            {
                if (control is NorlanexCheckBox)
                {
                    (control as NorlanexCheckBox).Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs on the target box: the dragged box takes the target's place in the panel, and the
        /// dragged column takes the target's display index in the clone.
        /// </summary>
        private void control_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(NorlanexCheckBox)))
            {
                NorlanexCheckBox box = sender as NorlanexCheckBox;
                NorlanexCheckBox data = (NorlanexCheckBox)e.Data.GetData(typeof(NorlanexCheckBox));
                int childIndex = this.flowLayoutPanelData.Controls.GetChildIndex(box, false);
                // SetChildIndex shifts the boxes in between by one, as the clone does for its
                // columns in the next step, so list order and clone order stay in step.
                this.flowLayoutPanelData.Controls.SetChildIndex(data, childIndex);
                // Example: A, B, C at display 0, 1, 2; dropping C on A gives C display 0, the
                // clone moves A to 1 and B to 2, and the panel becomes C, A, B.
                this._originalGrid.Columns[data.UserData.Int1].DisplayIndex = this._originalGrid.Columns[box.UserData.Int1].DisplayIndex;
                // Every box re-reads Int2 because the shift changes the indexes of columns other
                // than the two involved.
                foreach (Control control in this.flowLayoutPanelData.Controls)
                {
                    if (control is NorlanexCheckBox)
                    {
                        NorlanexCheckBox item = control as NorlanexCheckBox;
                        item.UserData.Int2 = this._originalGrid.Columns[item.UserData.Int1].DisplayIndex;
                    }
                }
            }
        }

        private void control_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Only a dragged NorlanexCheckBox can drop, so drags from other sources show the no-drop
        /// cursor.
        /// </summary>
        private void control_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(NorlanexCheckBox)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void control_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press arms a drag; any other button clears a pending one.
            if (e.Button == MouseButtons.Left)
            {
                NorlanexCheckBox box = sender as NorlanexCheckBox;
                if (box != null)
                {
                    this.mouseDownPoint = e.Location;
                }
            }
            else
            {
                this.mouseDownPoint = Point.Empty;
            }
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDownPoint != Point.Empty)
            {
                // Threshold box of the system drag size centred on the press: for a 4 by 4 size
                // and a press at (10, 10) it spans 8 to 11 on both axes, so moving to (12, 10)
                // starts the drag.
                Rectangle rectangle = new Rectangle(this.mouseDownPoint.X - (SystemInformation.DragSize.Width / 2), this.mouseDownPoint.Y - (SystemInformation.DragSize.Height / 2), SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
                if (!rectangle.Contains(e.X, e.Y))
                {
                    NorlanexCheckBox box = sender as NorlanexCheckBox;
                    // DoDragDrop blocks until the drop ends; clearing the press stops a second drag
                    // starting on it. Mono hands the drag's own mouse moves back here while it runs,
                    // so there it is cleared before the drag starts.
                    if (MonoHost.IsMono) {
                        this.mouseDownPoint = Point.Empty;
                    }
                    // The box itself is the drag data, which DragOver and DragDrop look up by the
                    // NorlanexCheckBox type.
                    box.DoDragDrop(box, DragDropEffects.Copy | DragDropEffects.Link | DragDropEffects.Move | DragDropEffects.Scroll);
                    this.mouseDownPoint = Point.Empty;
                }
            }
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing inside the threshold box clears the press, so a plain click only toggles
            // the box.
            this.mouseDownPoint = Point.Empty;
        }

        private void control_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // KeyState bit 2 is the right mouse button: pressing it during a drag cancels the
            // drop.
            if ((e.KeyState & 2) == 2)
            {
                e.Action = DragAction.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: CancelButton and the cancel button's DialogResult let Esc or Cancel
        /// close the dialog with a Cancel result, without running OK's writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanelData = new FlowLayoutPanel();
            this.buttonOK = new NorlanexButton();
            this.buttonCancel = new NorlanexButton();
            this.buttonGuide = new NorlanexButton();
            this.buttonSelectAll = new NorlanexButton();
            this.buttonSelectClear = new NorlanexButton();
            this.buttonReset = new NorlanexButton();
            this.norlanexPanel1 = new NorlanexPanel();
            this.norlanexLabel6 = new NorlanexLabel();
            this.norlanexLabel1 = new NorlanexLabel();
            this.labelPatternName = new NorlanexLabel();
            this.norlanexPanel1.SuspendLayout();
            base.SuspendLayout();
            this.flowLayoutPanelData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanelData.AutoSize = true;
            this.flowLayoutPanelData.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanelData.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanelData.Location = new Point(12, 40);
            this.flowLayoutPanelData.Name = "flowLayoutPanelData";
            this.flowLayoutPanelData.Size = new Size(0x213, 0x11a);
            this.flowLayoutPanelData.TabIndex = 0;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.Location = new Point(0x182, 0x16e);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x4b, 0x17);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(0x1d3, 0x16e);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonGuide.Location = new Point(12, 0x16e);
            this.buttonGuide.Name = "buttonGuide";
            this.buttonGuide.Size = new Size(0x4b, 0x17);
            this.buttonGuide.TabIndex = 0x17;
            this.buttonGuide.Text = "ガイド(&H)";
            this.buttonGuide.UseVisualStyleBackColor = true;
            this.buttonGuide.Click += new EventHandler(this.buttonGuide_Click);
            this.buttonSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSelectAll.Location = new Point(100, 0x16e);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new Size(0x54, 0x17);
            this.buttonSelectAll.TabIndex = 0x18;
            this.buttonSelectAll.Text = "すべて選択(&A)";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new EventHandler(this.buttonSelectAll_Click);
            this.buttonSelectClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSelectClear.Location = new Point(190, 0x16e);
            this.buttonSelectClear.Name = "buttonSelectClear";
            this.buttonSelectClear.Size = new Size(0x54, 0x17);
            this.buttonSelectClear.TabIndex = 0x19;
            this.buttonSelectClear.Text = "全て解除(&C)";
            this.buttonSelectClear.UseVisualStyleBackColor = true;
            this.buttonSelectClear.Click += new EventHandler(this.buttonSelectClear_Click);
            this.buttonReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonReset.Location = new Point(280, 0x16e);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(0x54, 0x17);
            this.buttonReset.TabIndex = 0x1a;
            this.buttonReset.Text = "リセット(&R)";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            this.norlanexPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.norlanexPanel1.BackColor = SystemColors.Info;
            this.norlanexPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.norlanexPanel1.Controls.Add(this.norlanexLabel6);
            this.norlanexPanel1.GradientBackColor = SystemColors.Control;
            this.norlanexPanel1.HighLightMode = NorlanexPanel.ButtonHighLightMode.Full;
            this.norlanexPanel1.Location = new Point(12, 0x145);
            this.norlanexPanel1.Name = "norlanexPanel1";
            this.norlanexPanel1.Size = new Size(0x213, 0x23);
            this.norlanexPanel1.TabIndex = 0x1b;
            this.norlanexLabel6.AutoSize = true;
            this.norlanexLabel6.BackColor = Color.Transparent;
            this.norlanexLabel6.BorderColor = Color.Transparent;
            this.norlanexLabel6.Location = new Point(12, 9);
            this.norlanexLabel6.Name = "norlanexLabel6";
            this.norlanexLabel6.Size = new Size(0xa3, 12);
            this.norlanexLabel6.TabIndex = 14;
            this.norlanexLabel6.Text = "表示する項目をチェックしてください";
            this.norlanexLabel1.BorderColor = SystemColors.ControlDark;
            this.norlanexLabel1.ForeColor = Color.White;
            this.norlanexLabel1.GradientDesignMode = DesignModeProperties.NorlanexGradient;
            this.norlanexLabel1.GradientMode = NorlanexGradientMode.Vertical;
            this.norlanexLabel1.Location = new Point(12, 9);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new Size(0x4b, 0x15);
            this.norlanexLabel1.TabIndex = 0x1c;
            this.norlanexLabel1.Text = "パターンNo.";
            this.norlanexLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.labelPatternName.BorderColor = SystemColors.ControlDark;
            this.labelPatternName.BorderStyle = NorlanexBorderStyle.Solid;
            this.labelPatternName.BorderWidth = 1;
            this.labelPatternName.Location = new Point(0x57, 9);
            this.labelPatternName.Name = "labelPatternName";
            this.labelPatternName.Size = new Size(100, 0x15);
            this.labelPatternName.TabIndex = 0x1d;
            this.labelPatternName.Text = "パターン１";
            this.labelPatternName.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x22a, 0x191);
            base.Controls.Add(this.norlanexLabel1);
            base.Controls.Add(this.labelPatternName);
            base.Controls.Add(this.norlanexPanel1);
            base.Controls.Add(this.buttonReset);
            base.Controls.Add(this.buttonSelectClear);
            base.Controls.Add(this.buttonSelectAll);
            base.Controls.Add(this.buttonGuide);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.flowLayoutPanelData);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MainFormColumnSetting";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "表示設定";
            base.Load += new EventHandler(this.MainFormColumnSetting_Load);
            this.norlanexPanel1.ResumeLayout(false);
            this.norlanexPanel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void MainFormColumnSetting_Load(object sender, EventArgs e)
        {
            // Applies the saved always-on-top setting each time the dialog loads.
            base.TopMost = Properties.Settings.Default.AlwaysOnTop;
        }
    }
}
