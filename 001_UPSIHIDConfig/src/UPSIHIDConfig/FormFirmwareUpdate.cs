/*
 * Builds a two-column dialog whose value labels are bound to the device information object, so
 * they follow whatever the device reports without any code in this form. AddRow appends
 * caption/control pairs. The derived production form calls AddRow after this constructor, which
 * places its rows below the update button. Clicking the button sends the update-mode command, and
 * the result shows only through the bound state label.
 */
using System;
using System.Windows.Forms;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;

namespace UPSIHIDConfig
{
    /// <summary>
    /// Shows the connected device and its firmware, and puts the device into its firmware-update
    /// mode; the device's state shows below, "Jump to ISP" once it is there.
    /// </summary>
    public class FormFirmwareUpdate : Form
    {
        /// <summary>
        /// Protected so the derived form can send its own commands through the same device object
        /// and add rows to the same layout.
        /// </summary>
        protected readonly UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208 upsObjects;
        protected readonly TableLayoutPanel layout = new TableLayoutPanel();
        private readonly Button buttonUpdateMode = new Button();

        public FormFirmwareUpdate(UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208 ups)
        {
            upsObjects = ups;
            UpsDeviceInformation info = ups.UpsiDataObj.DeviceInformation;

            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.AutoSize = true;
            layout.Padding = new Padding(10);
            AddRow("Device:", BoundLabel(info, nameof(UpsDeviceInformation.ProductName)));
            AddRow("Firmware:", BoundLabel(info, nameof(UpsDeviceInformation.FirmwareVersion)));
            AddRow("State:", BoundLabel(info, nameof(UpsDeviceInformation.UpsErrorString)));

            buttonUpdateMode.Name = "buttonUpdateMode";
            buttonUpdateMode.Text = "Start update mode";
            buttonUpdateMode.AutoSize = true;
            buttonUpdateMode.Click += new EventHandler(this.buttonUpdateMode_Click);
            AddRow(string.Empty, buttonUpdateMode);

            Controls.Add(layout);
            AutoSize = true;
            // AutoSize with GrowAndShrink lets the fixed dialog fit however many rows have been
            // added.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.oblerio_favicon;
            Text = "Firmware Update";
        }

        /// <summary>
        /// Adds a row of caption and control below the others.
        /// </summary>
        protected void AddRow(string caption, Control control)
        {
            // The post-increment returns the index of the new row: the first call uses row 0 and
            // leaves RowCount at 1.
            int row = layout.RowCount++;
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            layout.Controls.Add(control, 1, row);
        }

        private static Label BoundLabel(object source, string property)
        {
            Label label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Name = "label" + property };
            // One-way binding; the label's name comes from the property, for example
            // labelProductName.
            label.DataBindings.Add(nameof(Label.Text), source, property, false, DataSourceUpdateMode.Never);
            return label;
        }

        private void buttonUpdateMode_Click(object sender, EventArgs e)
        {
            // Only sends the command; nothing here waits for a reply.
            upsObjects.cmdHandler.Send_FW_Flashing();
        }
    }
}
