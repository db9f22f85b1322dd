/*
 * Extends the standard progress bar so the bar can show normal, paused or error colouring through
 * the PBM_SETSTATE window message, and so its value and state appear on the taskbar button of an
 * owner form through ProgressTaskbar. The ProgressBarState setter stores the state, sends the
 * message and updates the taskbar, and WndProc applies the stored state again on every paint. The
 * Value, Style and ShowInTaskbar setters each push taskbar updates, but only once OwnerForm is
 * set. OwnerForm can come from the constructor, from direct assignment, or from the designer root
 * in the Site setter. A hidden Form owner postpones its taskbar update until its Shown event.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// ProgressBarを拡張したコントロールです。
    /// </summary>
    /// <remarks>
    /// 一時停止とエラー表示機能を搭載したほか、
    /// Windows7のタスクバーボタンのプログレスバー表示にも対応しました。
    /// </remarks>
    [ToolboxItem(true), ToolboxBitmap(typeof(ProgressBar))]
    public class NorlanexProgressBar : ProgressBar
    {

        /// <summary>
        /// PBM_SETSTATE evaluates to 0x400 + 16 = 0x410.
        /// </summary>
        private const int WM_USER = 0x400;
        private const int PBM_SETSTATE = WM_USER + 16;
        public delegate void StateChangedHandler(object source, NorlanexProgressBarState State);

        /// <summary>
        /// These are the wParam codes for PBM_SETSTATE. ChangeState maps each NorlanexProgressBarState
        /// member onto one of them.
        /// </summary>
        private const int PBST_NORMAL = 1;
        private const int PBST_ERROR = 2;
        private const int PBST_PAUSED = 3;

        private System.ComponentModel.IContainer components;

        [System.Runtime.InteropServices.DllImport("user32.dll",CharSet=CharSet.Auto)]
        private static extern uint SendMessage(IntPtr hWnd, uint wMsg, uint wParam, uint lParam);

        /// <summary>
        /// コントロールの状態が変わったときに発生するイベント
        /// </summary>
        [Description("Event raised when the state of the Control is changed.")]
        [Category("Behavior")]
        public event StateChangedHandler StateChanged;

        /// <summary>
        /// The last requested state. It is kept even when Style is not Blocks, and both WndProc and
        /// SetStateInTaskBar read it.
        /// </summary>
        private NorlanexProgressBarState _progressBarStateState;

        /// <summary>
        /// ProgressBarの状態を取得・設定します
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(typeof(NorlanexProgressBarState), "Normal")]
        [Description("ProgressBarの状態（色）")]
        public NorlanexProgressBarState ProgressBarState
        {
            // Reports Normal when the OS major version is below 6 or Style is not Blocks, even if
            // a different state has been stored.
            get
            {
                //WinVistaより前の場合は
                if (Environment.OSVersion.Version.Major < 6)
                {
                    return NorlanexProgressBarState.Normal;
                }

                if (this.Style == ProgressBarStyle.Blocks)
                {
                    return _progressBarStateState;
                }
                else
                { 
                    return NorlanexProgressBarState.Normal;
                }
            }
            set
            {
                // Stores the state first, so the Style changes and taskbar calls that follow use
                // the new value.
                _progressBarStateState = value;

                //指定したProgressBarが標準スタイルのときは
                if (this.Style == ProgressBarStyle.Blocks)
                {
                    //ProgressBarの状態を変化させる。
                    ChangeState(_progressBarStateState);
                }

                //Styleがマーキーの場合、色を変化されないため
                //Blocksに変換することで色を変更できる
                bool isMarquee = (this.Style == ProgressBarStyle.Marquee);
                if (isMarquee)
                    this.Style = ProgressBarStyle.Blocks;

                // Sends the enum's underlying value directly as the wParam, with no mapping to the
                // PBST constants.
                ProgressTaskbar.SendMessage(Handle, PBM_SETSTATE, (uint)value, 0);

                //Styleを元に戻す
                if (isMarquee)
                {
                    //Blockに戻した場合は、SetValueInTaskBarで色も設定
                    //ProgressTaskbar.SendMessageと、
                    //ProgressTaskbar.SetProgressStateで色を設定している場合
                    //色変更の影響でResturn Keyを押下後に色がもとに戻る現象が発生するため
                    SetValueInTaskBar();
                }
                else
                { 
                    SetStateInTaskBar();
                }
            }
        }

        /// <summary>
        /// プログレスバーが表示されるスタイルを取得または設定します。
        /// </summary>
        public new ProgressBarStyle Style
        {
            get
            {
                return base.Style;
            }
            set
            {
                base.Style = value;
                // Only updates the taskbar when ShowInTaskbar is on and an owner exists;
                // SetStateInTaskBar then shows Marquee as Indeterminate.
                if ((_showInTaskbar) && (_ownerForm != null))
                    SetStateInTaskBar();
            }
        }

        private bool _showInTaskbar;

        /// <summary>
        /// タスクバーにプログレスバーを表示するかを取得・設定します。
        /// </summary>
        [Description("タスクバーにプログレスバーを表示するかを取得・設定します。")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool ShowInTaskbar
        {
            get
            {
                return _showInTaskbar;
            }
            set
            {
                // Only acts on a real change. The value is pushed before the state, so the taskbar
                // gets a position before it gets a mode.
                if (_showInTaskbar != value)
                {
                    _showInTaskbar = value;

                    if (_ownerForm != null)
                    {
                        //ValueInTaskbarでプログレスバーを表示しても
                        //マーキースタイルの場合プログレスバーが終わらない不具合が出るので
                        //その対応
                        if (Style != ProgressBarStyle.Marquee)
                            SetValueInTaskBar();
                        SetStateInTaskBar();
                    }
                }
            }
        }

        private ContainerControl _ownerForm;

        /// <summary>
        /// プログレスバーのオーナー（親）コンテナコントロールを取得・設定します
        /// </summary>
        public ContainerControl OwnerForm
        {
            get
            {
                return _ownerForm;
            }
            set
            {
                // The value must not be null. A hidden owner that is not a Form gets no deferred
                // update.
                _ownerForm = value;
                // The Shown handler is attached only when the owner is a hidden Form, and it
                // removes itself after one run.
                if (!_ownerForm.Visible && _ownerForm is Form)
                    ((Form)_ownerForm).Shown += new EventHandler(NorlanexProgressBar_Shown);
            }
        }

        /// <summary>
        /// プロパティブラウザなどで、このプロパティ グリッドにリンクされているコンポーネントを取得または設定します
        /// </summary>
        public override System.ComponentModel.ISite Site
        {
            set
            {
                base.Site = value;

                // At design time, the root component being designed, usually the form, becomes
                // OwnerForm when it is a ContainerControl.
                if (value == null)
                {
                    return;
                }

                //デザイナ上でコントロールを配置すると、
                //一番上の親コンテナにマッピングしてくれる
                IDesignerHost designerHost = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (designerHost == null)
                    return;
                else
                {
                    IComponent componentRoot = designerHost.RootComponent;
                    OwnerForm = componentRoot as ContainerControl;
                }
            }
        }

        public new int Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // The base setter runs first, so an out-of-range value throws before the taskbar
                // is touched.
                base.Value = value;
                SetValueInTaskBar();
            }
        }

        /// <summary>
        /// Runs once, when the hidden owner form is first shown; it does the same work as
        /// ShowInTaskbar would have done earlier.
        /// </summary>
        protected void NorlanexProgressBar_Shown(Object sender, System.EventArgs e)
        {
            //値がセットされてないと完了したスタイルが表示されてしまう
            if (ShowInTaskbar)
            {
                if (Style != ProgressBarStyle.Marquee)
                    SetValueInTaskBar();
                SetStateInTaskBar();
            }
            ((Form)_ownerForm).Shown -= new EventHandler(NorlanexProgressBar_Shown);
        }
        public NorlanexProgressBar()
            : base()
        {
        }

        public NorlanexProgressBar(ContainerControl parentControl)
            : base()
        {
            OwnerForm = parentControl;
        }

        /// <summary>
        /// Does nothing when the OS major version is 5 or lower. When the minor version is 1 or
        /// less, it first resets to PBST_NORMAL and then sends the mapped state, which is
        /// PBST_NORMAL for any member other than Pause and Error.
        /// </summary>
        private void ChangeState(NorlanexProgressBarState State)
        {
            //WindowsVista以上の場合
            if (Environment.OSVersion.Version.Major > 5)
            {
                //WindowsXP、Vistaの場合は、Stateの状態遷移が出来ないため、
                //面倒くさいけど、いったんNormal状態(ふちどり緑)にもどしてから
                //状態変更する
                //Win7の場合は、前の状態を記憶しているようなので、状態遷移に面倒な操作は不必要
                if (Environment.OSVersion.Version.Minor <= 1)
                {
                    //いったん通常状態にする
                    SendMessage(Handle, PBM_SETSTATE, PBST_NORMAL, 0);
                }

                //指定したStateに遷移
                //なんで普通にenum型にしてくれんかったのでしょう・・・
                switch (State)
                {
                    case NorlanexProgressBarState.Pause:
                        SendMessage(Handle, PBM_SETSTATE, PBST_PAUSED, 0);
                        break;
                    case NorlanexProgressBarState.Error:
                        SendMessage(Handle, PBM_SETSTATE, PBST_ERROR, 0);
                        break;
                    default:
                        SendMessage(Handle, PBM_SETSTATE, PBST_NORMAL, 0);
                        break;
                }

                //状態変化時のイベントハンドラ呼び出し
                if (StateChanged != null)
                {
                    // Raised on every call, including the call WndProc makes on each paint, so
                    // subscribers may receive the same state many times.
                    StateChanged(this, State);
                }

            }
        }

        /// <summary>
        /// ProgressBarの値を指定したコントロールの親タスクバーに設定します
        /// </summary>
        private void SetValueInTaskBar()
        {
            if ((_showInTaskbar) && (_ownerForm != null))
            {
                // Values are measured from Minimum. For example, Minimum 20, Maximum 120 and Value
                // 70 report 50 of 100.
                ulong max = (ulong)(Maximum - Minimum);
                ulong value = (ulong)(Value - Minimum);
                ProgressTaskbar.SetProgressValue(_ownerForm.Handle, value, max);
            }
        }

        /// <summary>
        /// ProgressBarの状態を指定したコントロールの親タスクバーに設定します
        /// </summary>
        private void SetStateInTaskBar()
        {
            if (_ownerForm == null)
                return;
            // Priority order: hidden from the taskbar gives NoProgress, then Marquee gives
            // Indeterminate, then Error, then Pause, and anything else gives Normal.
            ThumbnailProgressState state = ThumbnailProgressState.Normal;
            if (!_showInTaskbar)
                state = ThumbnailProgressState.NoProgress;
            else if (Style == ProgressBarStyle.Marquee)
                state = ThumbnailProgressState.Indeterminate;
            else if (_progressBarStateState == NorlanexProgressBarState.Error)
                state = ThumbnailProgressState.Error;
            else if (_progressBarStateState == NorlanexProgressBarState.Pause)
                state = ThumbnailProgressState.Paused;
            ProgressTaskbar.SetProgressState(_ownerForm.Handle, state);
        }

        /// <summary>
        /// Windowsメッセージが発行された時に呼び出されます
        /// </summary>
        /// <param name="m">
        /// Windowsメッセージ
        /// </param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x000F is WM_PAINT. The stored state is sent again before the base paints, so the
            // colouring is in place for every repaint.
            if (m.Msg == 0x000F)//PAINT
            {
                //画面再描画された際にイベントが発せられるため
                ChangeState(_progressBarStateState);
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the owned container only on an explicit Dispose, then lets the base release
            // the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
