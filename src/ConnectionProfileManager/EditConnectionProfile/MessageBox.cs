/*
 * Adapts IMessageBox so that Yes/No questions go to the custom message box and every other button
 * set goes to the standard Windows Forms dialog.
 */
using System.Windows.Forms;
using DSUtilities.CustomMessageBox;

namespace ConnectionProfileManager.EditConnectionProfile
{
    public sealed class MessageBox : IMessageBox
    {
        public MessageBox(){}

        public DialogResult Show(string message, string title, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon)
        {
            if (messageBoxButtons != MessageBoxButtons.YesNo)
                return System.Windows.Forms.MessageBox.Show(message, title, messageBoxButtons, messageBoxIcon);

            // The caller's icon is replaced by the question icon for every Yes/No prompt.
            var customMessageBox = new CustomMessageBox
                                       {
                                           Title = title,
                                           Message = message,
                                           MessageBoxIcon = MessageBoxIcon.Question,
                                           DialogButtons = CustomMessageBoxButtons.YesNo
                                       };

            // Any result other than Yes, including closing the dialog, is reported as No.
            if (customMessageBox.ShowDialog() != CustomDialogResult.Yes)
                return DialogResult.No;
            return DialogResult.Yes;
        }
    }
}
