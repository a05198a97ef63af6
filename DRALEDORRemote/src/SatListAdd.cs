/*
 * Builds an eight-field entry form in code and leaves the fields public, so the caller reads them
 * once ShowDialog returns OK. The caller should hand in the list through setSatList before showing
 * the form; the OK handler then refuses a name already in that list and keeps the window open,
 * while Cancel or Escape close it unchecked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    /// <summary>
    /// Dialog for a user-created satellite. SatList reads the fields after OK and sends the new
    /// row itself, so the list handed in is only read here (to refuse a name already listed).
    /// </summary>
    public class SatListAdd : Form
    {
        public TextBox name = new TextBox();
        public TextBox longitude = new TextBox();
        public ComboBox hemisphere = new ComboBox();
        public ComboBox polarization = new ComboBox();
        public TextBox inclination = new TextBox();
        public TextBox noradID = new TextBox();
        public TextBox tle1 = new TextBox();
        public TextBox tle2 = new TextBox();
        private Button okButton = new Button();
        private Button cancelButton = new Button();
        /// <summary>
        /// Stays null unless setSatList is called, and a null list skips the duplicate check.
        /// </summary>
        private SortableBindingList<SatelliteItem> satList = null;

        public SatListAdd()
        {
            this.Text = "Add Satellite";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // Manual placement opens the window at its Location property, so that must be set
            // before showing.
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(420, 290);

            // Both drop-downs forbid free text and start preselected, so a reader always finds one
            // of the listed words.
            hemisphere.DropDownStyle = ComboBoxStyle.DropDownList;
            hemisphere.Items.AddRange(new object[] { "Western", "Eastern" });
            hemisphere.SelectedIndex = 0;
            polarization.DropDownStyle = ComboBoxStyle.DropDownList;
            polarization.Items.AddRange(new object[] { "Horizontal", "Vertical" });
            polarization.SelectedIndex = 0;

            String[] captions = { "Name", "Longitude", "Hemisphere", "Polarization", "Inclination", "NORAD ID", "TLE Line 1", "TLE Line 2" };
            // Captions and controls pair by index, and the loop counts fields, so both arrays must
            // keep the same order and length.
            Control[] fields = { name, longitude, hemisphere, polarization, inclination, noradID, tle1, tle2 };
            for (int i = 0; i < fields.Length; i++)
            {
                Label caption = new Label();
                caption.Text = captions[i];
                caption.Location = new Point(12, 15 + i * 30);
                caption.Size = new Size(90, 20);
                // Rows are 30 pixels apart: the last (i = 7) spans y 222 to 242, clear of the
                // buttons at 255. Captions sit 3 pixels lower to line up with the field text.
                fields[i].Location = new Point(110, 12 + i * 30);
                fields[i].Size = new Size(298, 20);
                this.Controls.Add(caption);
                this.Controls.Add(fields[i]);
            }

            okButton.Text = "OK";
            okButton.Location = new Point(252, 255);
            // OK has no DialogResult of its own, so the form stays open until the handler sets
            // one.
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(333, 255);
            cancelButton.DialogResult = DialogResult.Cancel;
            this.Controls.Add(okButton);
            this.Controls.Add(cancelButton);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
        }

        public void setSatList(SortableBindingList<SatelliteItem> list)
        {
            satList = list;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (satList != null)
            {
                foreach (SatelliteItem item in satList)
                {
                    // Exact, case-sensitive match of the trimmed input: " Sat A " is refused when
                    // "Sat A" is listed, but "sat a" is not.
                    if (item.Name == name.Text.Trim())
                    {
                        MessageBox.Show(this, "\"" + item.Name + "\" is already in the Satellite List.");
                        // DialogResult stays unset, so the dialog remains open for a new name.
                        return;
                    }
                }
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
