/*
 * Changes controls and shows message boxes for the forms. The forms call these from worker and
 * serial-port threads, so every change is handed to the control's own thread when
 * InvokeRequired, and runs directly otherwise. A change is posted (BeginInvoke) and not waited
 * for: a receive handler must not wait for a UI thread that is itself waiting for that handler's
 * next reply, as FrmBatVol's +/- steps do. A message box from a worker waits for its answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRIDENO.WinformApplication.Methods
{
    public static class CChangeControl
    {
        private static void InUI(Control ctrl, Action change, bool wait = false)
        {
            if (ctrl.InvokeRequired)
            {
                if (wait) ctrl.Invoke(change); else ctrl.BeginInvoke(change);
            }
            else
            {
                change();
            }
        }

        /// 改变状态栏文本
        public static void ChangeStatusStripText(StatusStrip strip, ToolStripStatusLabel lbl, string text)
        {
            InUI(strip, () => lbl.Text = text);
        }

        /// 改变标签文本
        public static void ChangeLabelText(Label lbl, string text)
        {
            InUI(lbl, () => lbl.Text = text);
        }

        /// 改变文本框内容
        public static void ChangeTextbox(TextBox txt, string text)
        {
            InUI(txt, () => txt.Text = text);
        }

        /// 改变下拉框文本
        public static void ChangeComboboxText(ComboBox cmb, string text)
        {
            InUI(cmb, () => cmb.Text = text);
        }

        /// 改变工具栏按钮图片
        public static void ChangeToolstripButtonImage(ToolStrip strip, ToolStripButton btn, Image image)
        {
            InUI(strip, () => btn.Image = image);
        }

        /// 按钮使能
        public static void EnableBtn(Button btn, bool enabled)
        {
            InUI(btn, () => btn.Enabled = enabled);
        }

        /// 工具栏按钮使能
        public static void EnableBtn(ToolStrip strip, ToolStripButton btn, bool enabled)
        {
            InUI(strip, () => btn.Enabled = enabled);
        }

        /// 文本框获得焦点
        public static void GetFocusTextbox(TextBox txt)
        {
            InUI(txt, () => txt.Focus());
        }

        /// 光标移到文本框末尾
        public static void MovetoTextboxEnd(TextBox txt)
        {
            InUI(txt, () =>
            {
                txt.SelectionStart = txt.Text.Length;
                txt.ScrollToCaret();
            });
        }

        /// 弹出提示框
        public static void Msgbox(string text, MsgboxType type = MsgboxType.Warning)
        {
            MessageBox.Show(text, MsgCaption(type), MessageBoxButtons.OK, MsgIcon(type));
        }

        /// 在窗体的界面线程上弹出提示框
        public static void MsgboxInUI(Form form, string text, MsgboxType type = MsgboxType.Warning)
        {
            MessageBox.Show(form, text, MsgCaption(type), MessageBoxButtons.OK, MsgIcon(type));
        }

        /// 在工作线程中经窗体弹出提示框
        public static void MsgboxInTread(Form form, string text, MsgboxType type = MsgboxType.Warning)
        {
            InUI(form, () => MsgboxInUI(form, text, type), true);
        }

        private static string MsgCaption(MsgboxType type)
        {
            switch (type)
            {
                case MsgboxType.Information: return "提示";
                case MsgboxType.Error: return "错误";
                default: return "警告";
            }
        }

        private static MessageBoxIcon MsgIcon(MsgboxType type)
        {
            switch (type)
            {
                case MsgboxType.Information: return MessageBoxIcon.Information;
                case MsgboxType.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.Warning;
            }
        }
    }
}
