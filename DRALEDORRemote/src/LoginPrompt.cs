/*
 * A fixed-size login dialog with two labelled text boxes and an OK button. Its three controls are
 * public fields, so the caller reads what was typed after ShowDialog returns; MainForm's login
 * menu does this and sends the pair as a login request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRALEDORRemote
{
    /// <summary>
    /// Asks for a user and password; OK returns DialogResult.OK.
    /// </summary>
    public class LoginPrompt : Form
    {
        public TextBox userBox = new TextBox();
        public TextBox passwordBox = new TextBox();
        public Button okButton = new Button();

        public LoginPrompt()
        {
            Text = "Login";
            ClientSize = new Size(230, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(new Label { Text = "User", Location = new Point(10, 13), Width = 60 });
            Controls.Add(new Label { Text = "Password", Location = new Point(10, 41), Width = 60 });
            userBox.SetBounds(75, 10, 145, 20);
            passwordBox.SetBounds(75, 38, 145, 20);
            // Masks the typed password with the system's password character.
            passwordBox.UseSystemPasswordChar = true;
            okButton.Text = "OK";
            okButton.SetBounds(145, 68, 75, 23);
            // With DialogResult set on the button, a click closes the modal dialog with OK without
            // a click handler; closing it any other way returns a different result.
            okButton.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { userBox, passwordBox, okButton });
            // Enter anywhere in the dialog clicks OK.
            AcceptButton = okButton;
        }
    }
}
