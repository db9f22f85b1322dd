/*
 * Maintains one group of customers or suppliers: a header (group code and name) and a list of
 * member partner codes shown in the ListView. Control runs through the FormMode state machine
 * (Regist, New, Modify, View, Delete). Its setter saves the previous mode, enables the edit boxes,
 * clears fields, moves focus and picks one of the five function-key sets built in
 * InitializeComponent. Validating handlers on the code boxes look up, load or delete data. Two
 * zero-size work boxes act as commit points: entering one posts the header, entering the other
 * checks and posts a member. The _cancelFlag field is shared by the Validating and Enter handlers
 * so that one step is skipped after a validation was cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Norlanex.Bugyo.Sales.Data;
using Norlanex.Data;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Forms;
using PelreLio.Motocho.Win.App.Common;

namespace PelreLio.Motocho.Win.App
{
    public partial class GroupMasterForm : Form
    {
        /// <summary>
        /// 得意先/仕入先グループの区分をゲットします。
        /// </summary>
        public SlipKind Mode
        {
            // Returns the slip kind that decides whether customer or supplier tables, dialogs and
            // titles are used.
            get
            {
                return this._mode;
            }
            set
            {
                // The block runs only when the kind differs from the stored one, so assigning the
                // current kind again leaves the titles and code-box settings untouched.
                if (this._mode != value)
                {
                    this._mode = value;
                    // DetailTitle reads the new _mode, so the field must be assigned before these
                    // titles are built.
                    this.titleDetailCode.Text = DetailTitle + "コード";
                    this.titleDetailName1.Text = DetailTitle + "名１";
                    this.titleDetailName2.Text = DetailTitle + "名２";
                    this.editDetailCode.FocusMessage.InputMessage = DetailTitle + "コードを入力して下さい。[検索]=> Spaceｷｰ";

                    // Only SalesSlip and BuySlip reconfigure the partner code box; any other kind
                    // keeps its earlier settings while the titles still switch to the supplier
                    // wording.
                    if (this._mode == SlipKind.SalesSlip)
                    {
                        MotochoWinApp.BugyoControlUtility.SetCustomerCodeTextBoxProperty(this.editDetailCode);
                    }
                    else if (this._mode == SlipKind.BuySlip)
                    {
                        MotochoWinApp.BugyoControlUtility.SetSupplierCodeTextBoxProperty(this.editDetailCode);
                    }
                }
            }
        }


        /// <summary>
        /// Customer or supplier kind; every lookup, post and delete branches on it through Mode.
        /// </summary>
        private SlipKind _mode;
        /// <summary>
        /// Current screen mode; change it only through FormMode so that the label, enabled state
        /// and function keys follow.
        /// </summary>
        private NorlanexFormMode _formMode;
        private NorlanexFormMode _beforeFormMode;
        /// <summary>
        /// One-shot flag set when a Validating handler cancels. The next Enter handler or
        /// postCheckDetail sees it, skips its work and clears it, so the refocus caused by the
        /// cancel does not switch modes or post.
        /// </summary>
        private bool _cancelFlag = false;
        /// <summary>
        /// Index of the list row last copied into the edit boxes by setEditData(int, bool);
        /// listData_Click compares the current selection with it.
        /// </summary>
        private int _beforeIndex;
        /// <summary>
        /// Name lookup helper for partner codes, built once in the constructor with the corporate
        /// connection string.
        /// </summary>
        private MasterInfoUtilities _bugyoMasterUtil;
        /// <summary>
        /// Group name as it was when the name box was entered; postHeaderData compares it with the
        /// current text to decide whether a save is needed, and clearHeaderField resets it to null.
        /// </summary>
        private string _beforeHeaderName;



        /// <summary>
        /// Any Mode other than SalesSlip yields the supplier wording, so the default branch covers
        /// BuySlip and every other value.
        /// </summary>
        private string DetailTitle
        {
            get
            {
                if (this.Mode == SlipKind.SalesSlip)
                {
                    return "得意先";
                }
                else
                {
                    return "仕入先";
                }
            }
        }

        private NorlanexFormMode FormMode
        {
            get
            {
                // Holds the mode last assigned through the setter; _beforeFormMode holds the one
                // before it.
                return this._formMode;
            }
            set
            {
                // The guard keeps repeated assignments from clearing fields or moving focus again,
                // which matters because several Enter and Validating handlers assign modes while
                // focus is moving.
                if (this._formMode != value)
                {
                    // The previous mode is saved before the switch, so F07 and F10 can return to
                    // it, for example leaving Delete back to the mode it came from.
                    this._beforeFormMode = this._formMode;
                    _formMode = value;
                    // The mode label is updated before the controls are enabled, so the displayed
                    // mode already matches when focus moves below.
                    labelMode.Mode = _formMode;

                    // Enabling must come before the focus calls below, because a disabled box
                    // cannot take focus and CanFocus would be false.
                    setEditControls(_formMode);

                    switch (_formMode)
                    {
                        case NorlanexFormMode.Regist:
                            // Entry mode resets everything: list, header, member fields, message
                            // and count.
                            clearScreen();

                            // Focus moves only when the box can take it and does not already have
                            // it, so setting Regist from the group code's own Enter handler does
                            // not refocus it.
                            if (this.editGroupCode.CanFocus == true && this.editGroupCode.Focused == false)
                            {
                                editGroupCode.Focus();
                            }

                            // Action set 0 offers guide, delete and close on F01, F07 and F12.
                            this.functionButtons.ActionIndex = 0;
                            break;

                        case NorlanexFormMode.New:
                            // A new member entry keeps the header and list and clears only the
                            // partner code and names.
                            clearDetailField();

                            if (this.editGroupName.CanFocus == true)
                            {
                                this.editGroupName.Focus();
                            }

                            // Action set 1 adds cancel on F10 and register on F12; Modify uses the
                            // same keys through set 2.
                            this.functionButtons.ActionIndex = 1;
                            break;

                        case NorlanexFormMode.Modify:
                            this.functionButtons.ActionIndex = 2;
                            clearDetailField();

                            if (this.editGroupName.CanFocus == true)
                            {
                                this.editGroupName.Focus();
                            }
                            break;

                        case NorlanexFormMode.View:
                            // Action set 3 is for browsing the list: guide, delete, cancel and
                            // close.
                            this.functionButtons.ActionIndex = 3;
                            if (this.listData.CanFocus == true)
                            {
                                this.listData.Focus();
                            }
                            break;

                        case NorlanexFormMode.Delete:
                            // Action set 4 drops the delete key and keeps guide, cancel and close;
                            // focus is not moved here.
                            this.functionButtons.ActionIndex = 4;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GroupMasterForm()
        {
            // The designer code runs first so the controls exist before the utility below and the
            // later event handlers use them.
            InitializeComponent();

            _bugyoMasterUtil = new MasterInfoUtilities(MotochoWinApp.AppContainer.CorpConnectionString);
        }

        // ======================================================
        private void GroupMasterForm_Load(object sender, EventArgs e)
        {
            // 常に手前に表示
            this.TopMost = PelreLio.Motocho.Win.App.Properties.Settings.Default.AlwaysOnTop;

            // The two work boxes are shrunk to zero size at the origin, with the panel's colour
            // and an arrow cursor, so they stay in the tab order and the focus maps while staying
            // hidden; their Enter events act as the commit points.
            this.editHeaderCodeWork.FocusedBackColor = panelMain.BackColor;
            this.editHeaderCodeWork.Cursor = Cursors.Arrow;
            this.editHeaderCodeWork.Size = new Size(0, 0);
            this.editHeaderCodeWork.Location = new Point(0, 0);
            // The designer text is removed so the hidden boxes start empty.
            this.editHeaderCodeWork.Clear();

            // Same hiding for the member work box, reached after the partner code through its Fid
            // of 9999.
            this.editDetailCodeWk.FocusedBackColor = panelMain.BackColor;
            this.editDetailCodeWk.Cursor = Cursors.Arrow;
            this.editDetailCodeWk.Size = new Size(0, 0);
            this.editDetailCodeWk.Location = new Point(0, 0);
            this.editDetailCodeWk.Clear();

            // Action set 0 is shown while the form loads; the mode itself is set only once the
            // form is shown.
            functionButtons.ActionIndex = 0;
            clearScreen();
        }
        //-------------------------------------------------
        private void GroupMasterForm_Shown(object sender, EventArgs e)
        {
            // Regist is set only after the form is visible, so the focus call in the setter can
            // reach the group code box.
            this.FormMode = NorlanexFormMode.Regist;

            // This overwrites the value the setter saved, so a later F10 or F07 that returns to
            // the previous mode lands on Regist rather than the initial default mode.
            this._beforeFormMode = this.FormMode;
        }
        //-------------------------------------------------
        private void GroupMasterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is never blocked, whatever mode or unsaved input is present.
            e.Cancel = false;
        }


        /// <summary>
        /// 画面をクリアにします。
        /// </summary>
        private void clearScreen()
        {
            // setDataCount runs last, so the count label shows 0 after the list is emptied.
            listData.Items.Clear();
            clearEditField();
            labelMessage.Text = string.Empty;
            setDataCount();
        }
        //------------------------------------------------
        /// <summary>
        /// 編集エリアをクリアにします。
        /// </summary>
        private void clearEditField()
        {
            // The header is cleared first, which also drops the stored group name snapshot.
            clearHeaderField();
            clearDetailField();
        }
        //------------------------------------------------
        /// <summary>
        /// ヘッダー項目をクリアにします。
        /// </summary>
        private void clearHeaderField()
        {
            this.editGroupCode.Clear();
            this.editGroupName.Clear();
            // Null makes any later comparison with the name box text count as changed until the
            // box is entered again.
            _beforeHeaderName = null;
        }
        //------------------------------------------------
        /// <summary>
        /// 取引先項目をクリアにします。
        /// </summary>
        private void clearDetailField()
        {
            // Only the visible text is cleared; the code box's Entity, ID and UserData keep their
            // last values.
            this.editDetailCode.Clear();
            this.editDetailName1.Clear();
            this.editDetailName2.Clear();
        }
        //------------------------------------------------
        /// <summary>
        /// データ件数を表示します。
        /// </summary>
        private void setDataCount()
        {
            // Only the number is written, with thousands separators: 0 gives "0" and 12345 gives
            // "12,345".
            this.labelDataCount.Text = this.listData.Items.Count.ToString("#,#0");
        }
        //------------------------------------------------
        private void setEditControls(NorlanexFormMode mode)
        {
            // Enabled state per mode: Regist allows only the header; New and Modify allow the
            // header and member entry; View locks all five boxes; Delete locks only the group
            // name; any other mode locks everything.
            switch (mode)
            {
                case NorlanexFormMode.Regist:
                    this.editGroupCode.Enabled = true;
                    this.editGroupName.Enabled = true;
                    // The header work box must stay enabled, or the focus move that triggers the
                    // header post cannot reach it.
                    this.editHeaderCodeWork.Enabled = true;
                    // The member work box is disabled together with the partner code, so no member
                    // post can be triggered before a group is chosen.
                    this.editDetailCode.Enabled = false;
                    this.editDetailCodeWk.Enabled = false;
                    break;

                case NorlanexFormMode.New:
                    this.editGroupCode.Enabled = true;
                    this.editGroupName.Enabled = true;
                    this.editHeaderCodeWork.Enabled = true;
                    this.editDetailCode.Enabled = true;
                    this.editDetailCodeWk.Enabled = true;
                    break;

                case NorlanexFormMode.Modify:
                    this.editGroupCode.Enabled = true;
                    this.editGroupName.Enabled = true;
                    this.editHeaderCodeWork.Enabled = true;
                    this.editDetailCode.Enabled = true;
                    this.editDetailCodeWk.Enabled = true;
                    break;

                case NorlanexFormMode.View:
                    this.editGroupCode.Enabled = false;
                    this.editGroupName.Enabled = false;
                    this.editHeaderCodeWork.Enabled = false;
                    this.editDetailCode.Enabled = false;
                    this.editDetailCodeWk.Enabled = false;
                    break;

                case NorlanexFormMode.Delete:
                    this.editGroupCode.Enabled = true;
                    this.editGroupName.Enabled = false;
                    this.editHeaderCodeWork.Enabled = true;
                    this.editDetailCode.Enabled = true;
                    this.editDetailCodeWk.Enabled = true;
                    break;

                default:
                    this.editGroupCode.Enabled = false;
                    this.editGroupName.Enabled = false;
                    this.editHeaderCodeWork.Enabled = false;
                    this.editDetailCode.Enabled = false;
                    this.editDetailCodeWk.Enabled = false;
                    break;
            }
        }


        //------------------------------------------------
        private void setListData()
        {
            // Members are read by the group ID stored on the group code box, which
            // editGroupCode_Validating or postHeaderData set earlier.
            List<GroupDetail> list;
            if (this.Mode == SlipKind.SalesSlip)
            {
                list = MotochoWinApp.GroupMasters.GetCustomerGroupDetailByCustomerGroupID(this.editGroupCode.ID);
            }
            else
            {
                list = MotochoWinApp.GroupMasters.GetSupplierGroupDetailBySupplierGroupID(this.editGroupCode.ID);
            }

            // The list is rebuilt from scratch, so rows added or removed earlier are replaced by
            // the stored data.
            listData.Items.Clear();
            ListViewItem item;
            int noOfCustomer;
            string customer1;
            string customer2;

            foreach (GroupDetail detail in list)
            {
                item = new ListViewItem();

                // The lookup outputs are reset for each row so one row's names cannot carry into
                // the next.
                noOfCustomer = 0;
                customer1 = string.Empty;
                customer2 = string.Empty;

                // The GroupDetail is kept in Tag; the delete and edit paths cast it back from
                // there.
                item.Tag = detail;
                // The row text is the formatted code that editDetailCode_Validating searches for
                // with FindItemWithText, so both must be formatted the same way to detect
                // duplicates.
                item.Text = NorlanexCodeConvert.DBFormat(detail.DetailCode, MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure);

                // When no master name is found, the row gets empty name cells.
                if ((this.Mode == SlipKind.SalesSlip
                    ? _bugyoMasterUtil.GetCustomerName(NorlanexCodeConvert.DBFormat(detail.DetailCode, MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure), ref noOfCustomer, ref customer1, ref customer2)
                    : _bugyoMasterUtil.GetSupplierName(NorlanexCodeConvert.DBFormat(detail.DetailCode, MotochoWinApp.CorpOperationConfig.TheNoOfSupplierCodeFigure), ref noOfCustomer, ref customer1, ref customer2)) == true)
                {
                    // Exactly two sub-items are added in both branches, so SubItems[1] and
                    // SubItems[2] exist for setEditData and listData_Click.
                    item.SubItems.Add(customer1);
                    item.SubItems.Add(customer2);
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                    item.SubItems.Add(string.Empty);
                }

                listData.Items.Add(item);
            }

            // The count label is refreshed from the rebuilt list.
            setDataCount();
        }
        //------------------------------------------------
        private void setEditData(int row, GroupDetail detail, bool setCd)
        {
            // UserData.Int1 and Entity carry the row index and the record to the later delete
            // paths, which read them from the code box.
            this.editDetailCode.UserData.Int1 = row;
            this.editDetailCode.Entity = detail;
            
            // With setCd false only the row reference and the names change, and the code the user
            // typed stays.
            if (setCd == true)
            {
                this.editDetailCode.AsDBString = detail.DetailCode;
            }

            // The names are fetched again from the master instead of the list row; the locals
            // start empty, so the name boxes are blanked when the lookup fills nothing.
            int noOfCustomer = 0;
            string customer1 = string.Empty;
            string customer2 = string.Empty;

            if (this.Mode == SlipKind.SalesSlip)
            {
                _bugyoMasterUtil.GetCustomerName(NorlanexCodeConvert.DBFormat(detail.DetailCode, MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure), ref noOfCustomer, ref customer1, ref customer2);
            }
            else
            {
                _bugyoMasterUtil.GetSupplierName(NorlanexCodeConvert.DBFormat(detail.DetailCode, MotochoWinApp.CorpOperationConfig.TheNoOfSupplierCodeFigure), ref noOfCustomer, ref customer1, ref customer2);
            }

            this.editDetailName1.Text = customer1;
            this.editDetailName2.Text = customer2;
        }
        //------------------------------------------------
        private void setEditData(int row, bool setCd)
        {
            // The row's text, index and tag are copied only when setCd is true; the duplicate
            // check calls this with false so the typed code is kept.
            if (setCd == true)
            {
                this.editDetailCode.AsDBString = this.listData.Items[row].Text;
                this.editDetailCode.UserData.Int1 = listData.Items[row].Index;
                // Rows without a Tag leave the previous Entity in place.
                if (listData.Items[row].Tag != null)
                {
                    this.editDetailCode.Entity = (GroupDetail)listData.Items[row].Tag;
                }
            }

            // The names come from the list row as it is displayed, without a new lookup.
            this.editDetailName1.Text = listData.Items[row].SubItems[1].Text;
            this.editDetailName2.Text = listData.Items[row].SubItems[2].Text;

            // Recording the index here lets listData_Click recognise the row that
            // SelectedIndexChanged has just loaded.
            this._beforeIndex = listData.Items[row].Index;
        }
        //------------------------------------------------
        private bool deleteData(GroupDetail detail)
        {
            // The result of the customer or supplier delete is returned unchanged; callers remove
            // the list row only when it is true.
            bool retValue = false;

            if (this.Mode == SlipKind.SalesSlip)
            {
                retValue = MotochoWinApp.GroupMasters.CustomerGroupDetailDelete(detail);
            }
            else
            {
                retValue = MotochoWinApp.GroupMasters.SupplierGroupDetailDelete(detail);
            }

            if (retValue == false)
            {
                // LastErrorMessage is appended so the user sees why the delete failed.
                MessageDialog.Warning("データの削除に失敗しました。\n" + MotochoWinApp.GroupMasters.LastErrorMessage);
            }

            return retValue;
        }
        //------------------------------------------------
        private bool postDetailData()
        {
            bool retValue = false;
            GroupDetail detail = new GroupDetail();

            // データを設定
            detail.GroupID = this.editGroupCode.ID;
            // The code comes from the partner code box as entered, and the group ID from the
            // header post or lookup.
            detail.DetailCode = this.editDetailCode.AsDBString.ToString();

            if (this.Mode == SlipKind.SalesSlip)
            {
                retValue = MotochoWinApp.GroupMasters.CustomerGroupDetailPost(detail);
            }
            else
            {
                retValue = MotochoWinApp.GroupMasters.SupplierGroupDetailPost(detail);
            }

            // The list is changed only after a successful post, so it never shows a member the
            // store rejected.
            if (retValue == true)
            {
                // 明細表示データの作成
                ListViewItem item = new ListViewItem();
                // Three sub-items are added so that indexes 1 and 2 exist before they are assigned
                // below.
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);

                item.Tag = detail;
                item.Text = NorlanexCodeConvert.DBFormat(detail.DetailCode, MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure);

                // The names come from the edit boxes that editDetailCode_Validating filled, so no
                // second lookup is made.
                item.SubItems[1].Text = this.editDetailName1.Text;
                item.SubItems[2].Text = this.editDetailName2.Text;

                listData.SuspendLayout();
                listData.Items.Add(item);
                // Setting Sorting to Ascending keeps the list ordered by code text, and Sort
                // reorders it now with the new row included.
                listData.Sorting = SortOrder.Ascending;
                listData.Sort();
                listData.ResumeLayout();

                // Clearing the member fields readies the box for the next code.
                clearDetailField();

                // 正常終了
                retValue = true;
            }
            else
            {
                MessageDialog.Warning("データの登録に失敗しました。\n" + MotochoWinApp.GroupMasters.LastErrorMessage);
                retValue = false;
            }

            return retValue;
        }
        //------------------------------------------------
        /// <summary>
        /// ヘッダ―データを登録します。
        /// </summary>
        /// <returns></returns>
        private bool postHeaderData()
        {
            bool retValue = false;

            // Without a group code nothing is posted; focus returns to the code box and the caller
            // does not move on to members.
            if (this.editGroupCode.IsNull == true)
            {
                this.editGroupCode.Focus();
                return false;
            }

            // New groups (New) may be saved without a name only after the user confirms. For
            // an existing group, a save is made only when the name has changed since the name box
            // was entered.
            if (this.FormMode == NorlanexFormMode.New)
            {
                if (this.editGroupName.IsNull == true)
                {
                    if (MessageDialog.ConfirmOkCancel("グループ名が入力されていません。よろしいですか？") != DialogResult.OK)
                    {
                        this.editGroupName.Focus();
                        return false;
                    }
                }
            }
            else if (this._beforeHeaderName != this.editGroupName.Text)
            {
                if (MessageDialog.SaveConfirm("グループを登録します。よろしいですか？") != DialogResult.OK)
                {
                    this.editGroupName.Text = this._beforeHeaderName;
                    this.editGroupName.Focus();
                    return false;
                }
            }
            else
            {
                // An unchanged name outside New mode counts as success without a database write,
                // so the caller still moves on to member entry.
                return true;
            }

            GroupHeader header = new GroupHeader();

            // データを設定
            header.GroupCode = this.editGroupCode.AsDBString.ToString();

            header.GroupName = this.editGroupName.Text;

            int retID;
            if (this.Mode == SlipKind.SalesSlip)
            {
                retID = MotochoWinApp.GroupMasters.CustomerGroupHeaderPost(header);
            }
            else
            {
                retID = MotochoWinApp.GroupMasters.SupplierGroupHeaderPost(header);
            }

            // A negative ID means the post failed; focus goes back to the group code and false is
            // returned.
            if (retID < 0)
            {
                MessageDialog.Warning("データの登録に失敗しました。\n" + MotochoWinApp.GroupMasters.LastErrorMessage);
                this.editGroupCode.Focus();
            }
            else
            {
                // The returned ID is stored on the group code box, where postDetailData and
                // setListData read it as the group key.
                this.editGroupCode.ID = retID;
                retValue = true;
            }

            return retValue;
        }
        //------------------------------------------------
        private bool postCheckDetail()
        {
            bool retValue = false;

            // A pending cancel flag is used up here: it is cleared and false is returned without
            // any check or message.
            if (this._cancelFlag == true)
            {
                this._cancelFlag = false;
            }
            else
            {
                // Outside New mode, Validate() runs the partner code's Validating handler
                // before the null check, so the names and the duplicate test are current when the
                // row is posted.
                if (editDetailCode.Focused == true)
                {
                    if (this.FormMode != NorlanexFormMode.New)
                    {
                        this.Validate();
                    }
                }

                // An empty partner code blocks the post; focus is moved back only if the box does
                // not already have it, so no extra Enter event is raised.
                if (this.editDetailCode.IsNull == true)
                {
                    MessageDialog.Information(this.DetailTitle + "コードが入力されていません。");
                    if (!this.editDetailCode.Focused)
                    {
                        this.editDetailCode.Focus();
                    }
                }
                else
                {
                    retValue = true;
                }
            }

            return retValue;
        }
        //------------------------------------------------
        private bool postProcessDetail()
        {
            bool retValue = false;

            switch (this.FormMode)
            {
                // New and Modify share one path: the user confirms, then the member is posted, the
                // count refreshed and focus returned to the partner code for the next entry.
                case NorlanexFormMode.New:
                case NorlanexFormMode.Modify:
                    // 追加
                    //(新規以外:登録しますか? → はい)
                    if (MessageDialog.SaveConfirm() == DialogResult.OK)
                    {
                        // This call's own result is not used; a failed post reports through its
                        // own warning dialog, and true is still returned once the user confirmed.
                        this.postDetailData();
                        // データ件数の表示
                        this.setDataCount();
                        //最初に戻る!
                        this.editDetailCode.Focus();

                        retValue = true;
                    }

                    // False remains only when the user declines the save, which
                    // editDetailCodeWk_Enter treats as a cancel.
                    break;

                default:
                    // In any other mode finishing the entry closes the form.
                    this.Close();
                    break;
            }

            return retValue;
        }


        /// <summary>
        /// F01 opens the group guide in every mode.
        /// </summary>
        private void functionButtons_F01ButtonClick(object sender, NorlanexFunctionButtonClickEventArgs e)
        {
            // ガイド表示
            AppLib.ShowGuideDialog(GuideIndex.Group);
        }
        //------------------------------------------------
        private void functionButtons_F07ButtonClick(object sender, NorlanexFunctionButtonClickEventArgs e)
        {
            // F07 toggles delete handling, and what it removes depends on the current mode.
            switch (this.FormMode)
            {
                case NorlanexFormMode.Regist:
                case NorlanexFormMode.New:
                    // 削除リストモード
                    this.FormMode = NorlanexFormMode.Delete;
                    break;

                case NorlanexFormMode.Delete:
                    // In Delete mode F07 returns to the mode saved before Delete was entered.
                    this.FormMode = this._beforeFormMode;
                    break;

                // In Modify mode an empty partner code means F07 deletes the whole group. When a
                // code is entered, F07 switches to member delete mode instead.
                case NorlanexFormMode.Modify:
                    if (this.editDetailCode.IsNull == true)
                    {
                        if (MessageDialog.DeleteConfirm("「グループ全体」を削除します。よろしいですか？") == DialogResult.OK)
                        {
                            // 削除
                            bool ret = false;
                            if (this.Mode == SlipKind.SalesSlip)
                            {
                                // The whole-group delete uses the header that
                                // editGroupCode_Validating stored in Entity when the group was
                                // loaded.
                                ret = MotochoWinApp.GroupMasters.CustomerGroupHeaderDelete((GroupHeader)this.editGroupCode.Entity);
                            }
                            else
                            {
                                ret = MotochoWinApp.GroupMasters.SupplierGroupHeaderDelete((GroupHeader)this.editGroupCode.Entity);
                            }


                            if (ret == true)
                            {
                                // After a successful group delete the form goes back to entry
                                // mode, which clears the screen.
                                FormMode = NorlanexFormMode.Regist;
                            }
                            else
                            {
                                MessageDialog.Error(MotochoWinApp.GroupMasters.LastErrorMessage);
                            }
                        }
                    }
                    else
                    {
                        // 削除リストモード
                        this.FormMode = NorlanexFormMode.Delete;
                    }
                    break;

                case NorlanexFormMode.View:

                    // Nothing happens in View mode unless a row is selected.
                    if (listData.SelectedItems.Count > 0)
                    {
                        // Delete is set before the prompt, so _beforeFormMode becomes View and the
                        // code at the end of this case can return there.
                        this.FormMode = NorlanexFormMode.Delete;

                        if (MessageDialog.DeleteConfirm() == DialogResult.OK)
                        {
                            // The index is taken before removal so a neighbouring row can be
                            // reselected afterwards.
                            int index = listData.SelectedItems[0].Index;

                            // The record comes from the code box's Entity, which selecting the row
                            // copied from its Tag.
                            if (deleteData((GroupDetail)editDetailCode.Entity) == true)
                            {
                                listData.Items.RemoveAt(listData.SelectedItems[0].Index);

                                setDataCount();
                                if (listData.Items.Count > 0)
                                {
                                    // Removing the last row leaves index equal to Count, so it
                                    // steps back one: with 3 rows and index 2 deleted, Count
                                    // becomes 2 and row 1 is selected.
                                    if (index == listData.Items.Count)
                                    {
                                        index--;
                                    }

                                    listData.Items[index].Focused = true;
                                    listData.Items[index].Selected = true;
                                    listData.Select();
                                }
                            }
                        }

                        // With rows left the form returns to the saved mode (View); an empty list
                        // drops into New so another member can be entered.
                        if (listData.Items.Count > 0)
                        {
                            this.FormMode = this._beforeFormMode;
                        }
                        else
                        {
                            this.FormMode = NorlanexFormMode.New;
                        }
                    }

                    break;
            }
        }
        //------------------------------------------------
        private void functionButtons_F10ButtonClick(object sender, NorlanexFunctionButtonClickEventArgs e)
        {
            // F10 does nothing in entry mode.
            if (FormMode != NorlanexFormMode.Regist)
            {
                // A cancel that started from browsing returns to View and reloads the selected
                // row; from any other mode it falls back to Regist, which clears the whole screen.
                if (_beforeFormMode == NorlanexFormMode.View)
                {
                    FormMode = NorlanexFormMode.View;

                    if (listData.SelectedItems.Count > 0)
                    {
                        // setEditData already records _beforeIndex; the next line sets it to the
                        // same index.
                        setEditData(listData.SelectedItems[0].Index, true);
                        _beforeIndex = listData.SelectedItems[0].Index;
                    }
                }
                else
                {
                    FormMode = NorlanexFormMode.Regist;
                }
            }
        }
        //------------------------------------------------
        private void functionButtons_F12ButtonClick(object sender, NorlanexFunctionButtonClickEventArgs e)
        {
            // F12 registers in New and Modify, and closes the form in every other mode.
            if (this.FormMode == NorlanexFormMode.New)
            {
                if (postCheckDetail() == true)
                {
                    postProcessDetail();
                }
            }
            else if (this.FormMode == NorlanexFormMode.Modify)
            {
                // While the group name is being edited and no partner code is entered, F12 saves
                // only the header; otherwise it saves the member.
                if (this.editGroupName.Focused == true
                    && this.editDetailCode.IsNull == true)
                {
                    // グループ名を入力中
                    // 取引先は未入力
                    postHeaderData();
                }
                else
                {
                    if (postCheckDetail() == true)
                    {
                        postProcessDetail();
                    }
                }
            }
            else
            {
                // The screen is cleared before closing.
                this.clearScreen();     // 画面のクリア
                this.Close();
            }
        }
        //------------------------------------------------
        private void editCode_Enter(object sender, EventArgs e)
        {
            // After a cancelled validation this Enter does not switch modes; the flag is cleared
            // at the end either way, so only one Enter is skipped.
            if (this._cancelFlag == false)
            {
                // Controls are compared by Name because this handler is shared by the group code
                // and partner code boxes.
                if ((sender as Control).Name == this.editGroupCode.Name)
                {
                    if (FormMode != NorlanexFormMode.Regist)
                    {
                        // Entering the group code always returns to entry mode, which clears the
                        // list and all fields.
                        FormMode = NorlanexFormMode.Regist;
                    }
                }
                else if ((sender as Control).Name == this.editDetailCode.Name)
                {
                    // Entering the partner code starts a new member unless a listed member is
                    // being modified.
                    if (FormMode != NorlanexFormMode.Modify)
                    {
                        FormMode = NorlanexFormMode.New;
                    }
                }
            }

            _cancelFlag = false;
        }
        private void editGroupName_Enter(object sender, EventArgs e)
        {
            // The snapshot is taken each time the name box is entered, so postHeaderData sees only
            // changes made since then.
            this._beforeHeaderName = this.editGroupName.Text;
        }
        private void editGroupCode_Validating(object sender, CancelEventArgs e)
        {
            // The code is read in its stored form, so empty input gives an empty string.
            string code = this.editGroupCode.AsDBString.ToString();

            // 入力チェック
            if (string.IsNullOrEmpty(code) == true)
            {
                // An empty code keeps focus in the box and sets the cancel flag so the following
                // Enter does not change modes.
                e.Cancel = true;
                _cancelFlag = true;
                return;
            }


            //--------------------------------
            // 「０」入力時はクリアにする
            //--------------------------------
            int value = 0;

            // Any input that parses to zero, for example "0000", empties the box and keeps focus
            // there instead of looking up a group.
            if (int.TryParse(code, out value) == true)
            {
                if (value == 0)
                {
                    this.editGroupCode.Clear();
                    e.Cancel = true;
                    _cancelFlag = true;
                    return;
                }
            }


            GroupHeader header = null;

            // コードから該当データを検索
            if (this.Mode == SlipKind.SalesSlip)
            {
                // A null result means no group with this code exists for the current kind.
                header = MotochoWinApp.GroupMasters.GetCustomerGroupHeaderByCode(code);
            }
            else
            {
                header = MotochoWinApp.GroupMasters.GetSupplierGroupHeaderByCode(code);
            }

            // In entry mode an unknown code starts a new group (New). A known code loads the
            // group for update, with its ID and member list.
            if (FormMode == NorlanexFormMode.Regist)
            {
                // 検索の結果該当がない場合は、「追加」とみなし「追加」モードに移行
                if (header == null)
                {
                    // Switching to New clears the member fields and moves focus to the group name.
                    FormMode = NorlanexFormMode.New;
                }
                else
                {
                    FormMode = NorlanexFormMode.Modify;
                    // Entity, ID and name are set before setListData, which reads the ID to load
                    // the members.
                    this.editGroupCode.Entity = header;
                    this.editGroupCode.ID = header.GroupID;
                    this.editGroupName.Text = header.GroupName;

                    // 明細一覧作成
                    setListData();

                    // データ件数の表示
                    setDataCount();
                }
            }
            else if (FormMode == NorlanexFormMode.Delete)
            {
                // 検索の結果該当がない場合は、ただの「削除」とみなしモードはそのまま
                if (header == null)
                {
                    // In Delete mode an unknown code stays in Delete mode, with the header cleared
                    // and focus kept.
                    MessageDialog.Information("指定したコードは、存在しません。");
                    this._cancelFlag = true;
                    e.Cancel = true;
                    clearHeaderField();
                }
                else
                {
                    // The group and its members are shown first so the user sees what the delete
                    // will remove.
                    this.editGroupCode.Entity = header;
                    this.editGroupCode.ID = header.GroupID;
                    this.editGroupName.Text = header.GroupName;
                    setListData();          // 明細一覧作成
                    setDataCount();         // データ件数の表示

                    if (listData.Items.Count >= 0)
                    {
                        // Declining the prompt and a successful delete both end with the screen
                        // cleared; a failed delete shows the error first.
                        if (MessageDialog.DeleteConfirm("「グループ全体」を削除します。よろしいですか？") == DialogResult.OK)
                        {
                            // 削除
                            bool ret = false;
                            if (this.Mode == SlipKind.SalesSlip)
                            {
                                ret = MotochoWinApp.GroupMasters.CustomerGroupHeaderDelete(header);
                            }
                            else
                            {
                                ret = MotochoWinApp.GroupMasters.SupplierGroupHeaderDelete(header);
                            }

                            if (ret == false)
                            {
                                MessageDialog.Error(MotochoWinApp.GroupMasters.LastErrorMessage);
                            }
                        }

                        // The validation is cancelled in every outcome, so focus stays in the
                        // group code for the next code while the form remains in Delete mode.
                        this.clearScreen();

                        this._cancelFlag = true;
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        MessageDialog.Information("指定したデータは登録されていません。");
                        clearHeaderField();
                        this._cancelFlag = true;
                        e.Cancel = true;
                    }
                }
            }
        }
        private void editDetailCode_Validating(object sender, CancelEventArgs e)
        {
            // 一覧や、グループコードからの移動は対象外
            // (Mono validates before the focus moves; ActiveControl already names the control being
            // entered.)
            if (listData.Focused == true || this.editGroupCode.Focused == true || this.ActiveControl == listData || this.ActiveControl == this.editGroupCode)
            {
                return;
            }

            // An empty partner code keeps focus and sets the cancel flag so no member is posted.
            if (this.editDetailCode.IsNull == true)
            {
                this._cancelFlag = true;
                e.Cancel = true;
                return;
            }

            string code = this.editDetailCode.AsDBString.ToString();

            if (this.Mode == SlipKind.SalesSlip)
            {
                // The code is formatted the same way as the list row text, so the exact-text
                // search below can match it.
                code = NorlanexCodeConvert.DBFormat(code, MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure);
            }
            else
            {
                code = NorlanexCodeConvert.DBFormat(code, MotochoWinApp.CorpOperationConfig.TheNoOfSupplierCodeFigure);
            }


            ListViewItem findItem = null;

            // Modes other than New, Modify and Delete accept the code without any check.
            switch (FormMode)
            {
                case NorlanexFormMode.New:
                case NorlanexFormMode.Modify:
                    int noOfCustomer = 0;
                    string customer1 = string.Empty;
                    string customer2 = string.Empty;

                    // 入力したコードからBugyoに該当する取引先がないかデータベースを検索します
                    if (this.Mode == SlipKind.SalesSlip)
                    {
                        // noOfCustomer is the only result checked afterwards; a value above zero
                        // means the partner exists in the master.
                        _bugyoMasterUtil.GetCustomerName(code, ref noOfCustomer, ref customer1, ref customer2);
                    }
                    else
                    {
                        _bugyoMasterUtil.GetSupplierName(code, ref noOfCustomer, ref customer1, ref customer2);
                    }


                    // 取引先あり
                    if (noOfCustomer > 0)
                    {
                        // 入力したコードがすでに使用されていないか検索します
                        if (this.listData.Items.Count > 0)
                        {
                            // The search is case-insensitive, starts at row 0, skips sub-items and
                            // is not a prefix search, so only a row whose whole code text equals
                            // the entered code counts.
                            findItem = listData.FindItemWithText(code, false, 0, false);
                        }

                        // 該当データ無し
                        if (findItem == null)
                        {
                            // The lookup result is kept in ID and the names are shown; the member
                            // is posted later from the work box or F12.
                            this.editDetailCode.ID = noOfCustomer;
                            this.editDetailName1.Text = customer1;
                            this.editDetailName2.Text = customer2;
                            return;
                        }
                        else
                        {
                            // 該当データあり
                            this.setEditData(findItem.Index, false);
                            MessageDialog.Information("指定したコードはすでに登録されています。");
                            this._cancelFlag = true;
                            e.Cancel = true;
                            clearDetailField();
                            return;
                        }
                    }
                    else
                    {
                        // 取引先なし
                        MessageDialog.Information("指定したデータは存在しません。");
                        // An unknown partner empties the box and keeps focus in it.
                        this.editDetailCode.Clear();
                        e.Cancel = true;
                        this._cancelFlag = true;
                        return;
                    }

                case NorlanexFormMode.Delete:

                    // In Delete mode the code must already be in the list; the master is not
                    // consulted.
                    if (listData.Items.Count > 0)
                    {
                        findItem = listData.FindItemWithText(code, false, 0, false);
                    }

                    if (findItem == null)
                    {
                        // 該当データ無し
                        MessageDialog.Information("指定したコードは、存在しません。");
                        this._cancelFlag = true;
                        e.Cancel = true;
                        this.editDetailCode.Clear();
                    }
                    else
                    {
                        setEditData(findItem.Index, false);

                        if (MessageDialog.DeleteConfirm() == DialogResult.OK)
                        {
                            // The record comes from the matching row's Tag, not from the code
                            // box's Entity.
                            if (deleteData((GroupDetail)findItem.Tag) == true)
                            {
                                listData.Items.RemoveAt(findItem.Index);
                                // After a successful delete the form moves to New, and the
                                // validation is not cancelled, so focus continues to the next
                                // control.
                                FormMode = NorlanexFormMode.New;
                                setDataCount();
                            }
                            else
                            {
                                // A failed delete or a declined prompt keeps focus in the code box
                                // with the fields cleared.
                                this._cancelFlag = true;
                                e.Cancel = true;
                                clearDetailField();
                                return;
                            }
                        }
                        else
                        {
                            this._cancelFlag = true;
                            e.Cancel = true;
                            clearDetailField();
                            return;
                        }
                    }

                    break;
            }
        }

        //------------------------------------------------
        private void editHeaderCodeWork_Enter(object sender, EventArgs e)
        {
            // Focus reaches this hidden box from the group name through Tab or the name box's
            // focus maps; that arrival posts the header unless a validation was just cancelled.
            if (this._cancelFlag == false)
            {
                if (this.postHeaderData() == true)
                {
                    // On success entry moves straight to the partner code; on failure
                    // postHeaderData has already moved focus.
                    if (this.editDetailCode.CanFocus == true)
                    {
                        this.editDetailCode.Focus();
                    }
                }
            }
        }
        private void editDetailCodeWk_Enter(object sender, EventArgs e)
        {
            // Focus reaches this box after the partner code, and arriving here checks and posts
            // the member.
            if (this._cancelFlag == false)
            {
                // The clean-up runs only when the check passes and the save is declined; a
                // successful save has already refocused the partner code, and a failed check
                // handles focus itself.
                if (this.postCheckDetail() == true && !this.postProcessDetail())
                {
                    // 取消処理
                    clearDetailField();

                    if (this.editDetailCode.CanFocus == true)
                    {
                        this.editDetailCode.Focus();
                    }
                }
            }
        }
        private void editGroupCode_SearchDialogBySpace(object sender, SearchDialogEventArgs e)
        {
            // The handler needs a code text box because it writes the selected code back into it.
            if ((sender is NorlanexCodeTextBox) == false) return;

            string retCode = null;

            // The group search dialog matches the current kind, and each dialog is disposed after
            // use.
            if (this.Mode == SlipKind.SalesSlip)
            {
                using (PelreLio.Motocho.Win.App.SearchDialog.CustomerGroupSearchDialog dialog = new PelreLio.Motocho.Win.App.SearchDialog.CustomerGroupSearchDialog(MotochoWinApp.AppContainer))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        retCode = dialog.SelectedCode;
                    }
                }
            }
            else
            {
                using (PelreLio.Motocho.Win.App.SearchDialog.SupplierGroupSearchDialog dialog = new PelreLio.Motocho.Win.App.SearchDialog.SupplierGroupSearchDialog(MotochoWinApp.AppContainer))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        retCode = dialog.SelectedCode;
                    }
                }
            }

            // A cancelled dialog leaves the box as it was.
            if (retCode != null)
            {
                ((NorlanexCodeTextBox)sender).AsDBString = retCode;
                // The simulated Enter key runs the box's normal Enter handling, so the chosen code
                // is validated and looked up as if it had been typed; SendWait returns only after
                // the key is processed.
                SendKeys.SendWait("{ENTER}");
            }
        }
        //------------------------------------------------
        private void editDetailCode_SearchDialogBySpace(object sender, SearchDialogEventArgs e)
        {
            // Same flow as the group search, but for partner codes.
            if ((sender is NorlanexCodeTextBox) == false) return;

            string retCode = null;

            if (this.Mode == SlipKind.SalesSlip)
            {
                using (PelreLio.Motocho.Win.App.SearchDialog.CustomerSearchDialog dialog = new PelreLio.Motocho.Win.App.SearchDialog.CustomerSearchDialog(MotochoWinApp.AppContainer))
                {
                    // The customer dialog is opened with DemandOnly set to false, and the supplier
                    // dialog below with PayeeOnly set to false.
                    dialog.DemandOnly = false;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        retCode = dialog.SelectedCode;
                    }
                }
            }
            else
            {
                using (PelreLio.Motocho.Win.App.SearchDialog.SupplierSearchDialog dialog = new PelreLio.Motocho.Win.App.SearchDialog.SupplierSearchDialog(MotochoWinApp.AppContainer))
                {
                    dialog.PayeeOnly = false;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        retCode = dialog.SelectedCode;
                    }
                }
            }

            if (retCode != null)
            {
                ((NorlanexCodeTextBox)sender).AsDBString = retCode;
                // The simulated Enter sends the chosen partner code through
                // editDetailCode_Validating like typed input.
                SendKeys.SendWait("{ENTER}");
            }
        }

        private void listData_Click(object sender, EventArgs e)
        {
            // The click acts only on the row last recorded in _beforeIndex, which
            // SelectedIndexChanged updates through setEditData(int, bool).
            if (this._beforeIndex == this.listData.SelectedItems[0].Index)
            {
                if (this.FormMode != NorlanexFormMode.Delete)
                {
                    this.FormMode = NorlanexFormMode.View;
                }
                else
                {
                    // In Delete mode the form stays in Delete and the code box is disabled instead
                    // of switching to View.
                    this.editDetailCode.Enabled = false;
                }

                // Row index and record are copied to the code box, where F07 in View mode reads
                // them to delete.
                this.editDetailCode.UserData.Int1 = this.listData.SelectedItems[0].Index;
                this.editDetailCode.Entity = this.listData.SelectedItems[0].Tag;

                // キー項目へ参照しやすいような形でコピー
                this.editDetailCode.Text = this.listData.SelectedItems[0].Text;
                this.editDetailName1.Text = this.listData.SelectedItems[0].SubItems[1].Text;
                this.editDetailName2.Text = this.listData.SelectedItems[0].SubItems[2].Text;

                this._beforeIndex = this.listData.SelectedItems[0].Index;
            }
        }
        private void listData_DoubleClick(object sender, EventArgs e)
        {
            // A double-click in any mode except Delete opens the row for modification; in Delete
            // mode it deletes the row after confirmation.
            if (this.listData.SelectedItems.Count > 0)
            {
                if (this.FormMode != NorlanexFormMode.Delete)
                {
                    setEditData(this.listData.SelectedItems[0].Index, (GroupDetail)this.listData.SelectedItems[0].Tag, true);
                    this.FormMode = NorlanexFormMode.Modify;
                }
                else if (this.FormMode == NorlanexFormMode.Delete)
                {
                    setEditData(this.listData.SelectedItems[0].Index, (GroupDetail)this.listData.SelectedItems[0].Tag, true);

                    if (MessageDialog.DeleteConfirm() == DialogResult.OK)
                    {
                        if (deleteData((GroupDetail)this.listData.SelectedItems[0].Tag) == true)
                        {
                            // On a successful delete the row is removed and the count updated
                            // before switching to Modify.
                            listData.Items.RemoveAt(listData.SelectedItems[0].Index);
                            setDataCount();
                            FormMode = NorlanexFormMode.Modify;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enter on a selected row opens it in View mode and deletes it in Delete mode; in other
        /// modes the key is ignored.
        /// </summary>
        private void listData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // [Ener]キーが押された場合
            if (e.KeyChar == ((char)Keys.Enter)
                && this.listData.SelectedItems.Count > 0)
            {
                if (this.FormMode == NorlanexFormMode.View)
                {
                    setEditData(this.listData.SelectedItems[0].Index, (GroupDetail)this.listData.SelectedItems[0].Tag, true);
                    this.FormMode = NorlanexFormMode.Modify;
                }
                else if (this.FormMode == NorlanexFormMode.Delete)
                {
                    setEditData(this.listData.SelectedItems[0].Index, (GroupDetail)this.listData.SelectedItems[0].Tag, true);

                    if (MessageDialog.DeleteConfirm() == DialogResult.OK)
                    {
                        if (deleteData((GroupDetail)this.listData.SelectedItems[0].Tag) == true)
                        {
                            // After the delete is confirmed and succeeds, the row is removed and
                            // the form switches to Modify.
                            listData.Items.RemoveAt(listData.SelectedItems[0].Index);
                            setDataCount();
                            FormMode = NorlanexFormMode.Modify;
                        }
                    }
                }
            }
        }
        private void listData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; that case is ignored.
            if (this.listData.SelectedItems.Count > 0)
            {
                // Delete mode is kept so a selected row can be deleted; any other mode switches to
                // View.
                if (this.FormMode != NorlanexFormMode.Delete)
                {
                    this.FormMode = NorlanexFormMode.View;
                }

                // The selected row's code, tag and names are copied to the edit boxes, and
                // _beforeIndex is updated for listData_Click.
                this.setEditData(this.listData.SelectedItems[0].Index, true);
            }
        }
    }
}
