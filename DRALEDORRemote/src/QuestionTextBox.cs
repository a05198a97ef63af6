/*
 * Lays out a fixed-size dialog in code and leaves every text blank. The caller fills the title,
 * the message and both captions through the three setters before ShowDialog, then reads which
 * button closed it from the returned DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRALEDORRemote
{
    /// <summary>
    /// A small modal question with two captioned answers. The first button returns
    /// DialogResult.Yes and the second DialogResult.No; closing the window any other way returns
    /// Cancel.
    /// </summary>
    public class QuestionTextBox : Form
    {
        private Label messageLabel = new Label();
        private Button firstButton = new Button();
        private Button secondButton = new Button();

        public QuestionTextBox()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Sized to fit the layout below: the label spans y 12 to 82 and the buttons y 92 to
            // 118, leaving a 12-pixel bottom margin.
            this.ClientSize = new Size(360, 130);

            messageLabel.Location = new Point(12, 12);
            messageLabel.Size = new Size(336, 70);
            // A button with its own DialogResult closes the modal form with that value when
            // clicked, so neither button needs a Click handler.
            firstButton.DialogResult = DialogResult.Yes;
            firstButton.Location = new Point(84, 92);
            firstButton.Size = new Size(110, 26);
            secondButton.DialogResult = DialogResult.No;
            secondButton.Location = new Point(200, 92);
            secondButton.Size = new Size(110, 26);

            this.Controls.Add(messageLabel);
            this.Controls.Add(firstButton);
            this.Controls.Add(secondButton);
            // Enter answers with the first button.
            this.AcceptButton = firstButton;
        }

        public void setTitle(String title)
        {
            this.Text = title;
        }

        public void setMessage(String message)
        {
            messageLabel.Text = message;
        }

        public void setButtons(String first, String second)
        {
            firstButton.Text = first;
            secondButton.Text = second;
        }
    }
}
