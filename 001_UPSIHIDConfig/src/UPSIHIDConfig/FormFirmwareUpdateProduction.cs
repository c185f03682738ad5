/*
 * Adds editable HW version and serial number rows below the base form's rows, plus a button that
 * writes both values to the device and then asks it to report its information again.
 */
using System;
using System.Windows.Forms;

namespace UPSIHIDConfig
{
    /// <summary>
    /// The firmware update window with the production step: writes the HW version (9 ASCII
    /// characters at most) and the serial number (13) and reads the device information again.
    /// </summary>
    public class FormFirmwareUpdateProduction : FormFirmwareUpdate
    {
        private readonly TextBox textBoxHwVersion = new TextBox { Name = "textBoxHwVersion", MaxLength = 9, Width = 150 };
        private readonly TextBox textBoxSerialNumber = new TextBox { Name = "textBoxSerialNumber", MaxLength = 13, Width = 150 };
        private readonly Button buttonWriteHwAndSn = new Button { Name = "buttonWriteHwAndSn", Text = "Write HW version and serial number", AutoSize = true };

        public FormFirmwareUpdateProduction(UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208 ups)
            : base(ups)
        {
            // Copied once at construction; the text boxes are not bound and do not follow later
            // device reports.
            textBoxHwVersion.Text = ups.UpsiDataObj.DeviceInformation.HwVersion;
            textBoxSerialNumber.Text = ups.UpsiDataObj.DeviceInformation.SerialNumber;
            AddRow("HW version:", textBoxHwVersion);
            AddRow("Serial number:", textBoxSerialNumber);
            AddRow(string.Empty, buttonWriteHwAndSn);
            buttonWriteHwAndSn.Click += new EventHandler(this.buttonWriteHwAndSn_Click);
            Text = "Firmware Update - Production";
        }

        private void buttonWriteHwAndSn_Click(object sender, EventArgs e)
        {
            // The device information is requested right after the write so DeviceInformation can
            // pick up the new values.
            upsObjects.cmdHandler.Send_WriteHwAndSn(textBoxHwVersion.Text, textBoxSerialNumber.Text);
            upsObjects.cmdHandler.Send_GetDeviceInformations();
        }
    }
}
