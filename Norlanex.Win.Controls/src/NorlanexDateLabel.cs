/*
 * Label used by NorlanexDateTextBox that paints its own background and border while disabled.
 * OnEnabledChanged turns the UserPaint style on when the label is disabled and off when it is
 * enabled, then recreates the handle so the style takes effect. While the label is disabled,
 * OnPaintBackground draws a border that matches BorderStyle and fills the inside with BackColor.
 * While it is enabled, both paint overrides only run the base Label code.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;


namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 書式付日付ラベルコントロール(NorlanexDateTextBoxからのみ扱われます)
    /// </summary>
    [ToolboxItem(false)]
    public class NorlanexDateLabel : Label
    {
        //' 外観を更新するプロパティを変更するたびに、
        //' フレームワークでコントロールの ReCreateHandle メソッドを呼び出します。

        /// <summary>
        /// コントロールのEnalbedプロパティに影響するプロパティ値が変更された時に発生します。
        /// </summary>
        /// <param name="e">イベントに関連するデータが格納されているSystem.EventArgsオブジェクト</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // UserPaint is set to the inverse of Enabled, so custom painting applies only while
            // the label is disabled.
            this.SetStyle(ControlStyles.UserPaint, !Enabled);
            // Must follow SetStyle: rebuilding the window handle is what makes the changed style
            // apply to later painting.
            RecreateHandle();
            base.OnEnabledChanged(e);
        }


        /// <summary>
        /// 背景を描画する必要があるときに発生します。
        /// </summary>
        /// <param name="pevent">イベントに関連するデータが格納されているSystem.Windows.Forms.PaintEventArgsオブジェクト。</param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The base background is painted first, and the disabled drawing below is laid over
            // it.
            base.OnPaintBackground(pevent);
            if (!Enabled)
            {
                //' オーナードロー
                switch (this.BorderStyle)
                {
                    case BorderStyle.Fixed3D:
                        ControlPaint.DrawBorder3D(pevent.Graphics, new Rectangle(0, 0, this.Width, this.Height), Border3DStyle.Raised, Border3DSide.All);
                        pevent.Graphics.FillRectangle(new SolidBrush(this.BackColor), 0, 0, this.Width - 1, this.Height - 1);
                        break;
                    case BorderStyle.FixedSingle:
                        ControlPaint.DrawBorder(pevent.Graphics, new Rectangle(0, 0, this.Width, this.Height), Color.Black, ButtonBorderStyle.Solid);
                        // The fill is inset one pixel on every side so the black outline stays
                        // visible; for a 100x20 label it covers 98x18 starting at (1,1).
                        pevent.Graphics.FillRectangle(new SolidBrush(this.BackColor), 1, 1, this.Width - 2, this.Height - 2);
                        break;
                    case BorderStyle.None:
                        // ButtonBorderStyle.None draws no border, so the fill covers the whole
                        // client area.
                        ControlPaint.DrawBorder(pevent.Graphics, new Rectangle(0, 0, this.Width, this.Height), Color.Black, ButtonBorderStyle.None);
                        pevent.Graphics.FillRectangle(new SolidBrush(this.BackColor), 0, 0, this.Width, this.Height);
                        break;

                }

            }
        }

        /// <summary>
        /// 表示を再描画する必要がある場合に発生します。
        /// </summary>
        /// <param name="e">イベントに関連するデータが格納されているSystem.Windows.Forms.PaintEventArgsオブジェクト</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Text and foreground drawing are left entirely to Label.
            base.OnPaint(e);
        }


    }
}
