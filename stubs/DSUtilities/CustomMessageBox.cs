// Stand-in for the message box of the maker's utility library (DSUtilities.CustomMessageBox);
// it hands on to the Windows Forms message box.
using System;
using System.Windows.Forms;

namespace DSUtilities.CustomMessageBox
{
    [Flags]
    public enum CustomMessageBoxButtons
    {
        OK = 1,
        Cancel = 2,
        OKCancel = OK | Cancel,
        YesNo = 4
    }

    public enum CustomDialogResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }

    /// <summary>
    /// A question answered with Yes or No.
    /// </summary>
    public sealed class YesNoMsgBox
    {
        private readonly CustomMessageBox _messageBox;

        public YesNoMsgBox(string message, string title, MessageBoxIcon icon)
        {
            _messageBox = new CustomMessageBox { Message = message, Title = title, MessageBoxIcon = icon, DialogButtons = CustomMessageBoxButtons.YesNo };
        }

        public CustomDialogResult ShowDialog()
        {
            return _messageBox.ShowDialog();
        }
    }

    public sealed class CustomMessageBox
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public MessageBoxIcon MessageBoxIcon { get; set; }

        public CustomMessageBoxButtons DialogButtons { get; set; } = CustomMessageBoxButtons.OK;

        public CustomDialogResult ShowDialog()
        {
            var buttons = DialogButtons == CustomMessageBoxButtons.YesNo ? MessageBoxButtons.YesNo
                : DialogButtons.HasFlag(CustomMessageBoxButtons.Cancel) ? MessageBoxButtons.OKCancel
                : MessageBoxButtons.OK;
            switch (MessageBox.Show(Message, Title, buttons, MessageBoxIcon))
            {
                case DialogResult.OK: return CustomDialogResult.OK;
                case DialogResult.Cancel: return CustomDialogResult.Cancel;
                case DialogResult.Yes: return CustomDialogResult.Yes;
                case DialogResult.No: return CustomDialogResult.No;
                default: return CustomDialogResult.None;
            }
        }
    }
}
