/*
 * Lets the user view and edit the battery record held in the device object's EEPROM data, then
 * send it back as bytes. The property grid edits the same BatteryEEPromData instance that incoming
 * data updates, so reads, edits and writes all meet in one object. Change events from the record's
 * three view objects are passed to the UI thread to refresh the grid. The first read is requested
 * at the end of the constructor, after those handlers are attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;

namespace BatteryProgrammer
{
    /// <summary>
    /// Reads the battery record from the device's EEPROM, shows it for editing and, when writing
    /// is allowed, writes it back; the device's write status shows below.
    /// </summary>
    public class FormBatteryData : Form
    {
        private readonly UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208 upsObjects;
        private readonly BatteryEEPromData batteryData;
        private readonly PropertyGrid propertyGridRecord = new PropertyGrid { Name = "propertyGridRecord", Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly Button buttonRead = new Button { Name = "buttonRead", Text = "Read", AutoSize = true };
        private readonly Button buttonWrite = new Button { Name = "buttonWrite", Text = "Write", AutoSize = true };
        private readonly Label labelStatus = new Label { Name = "labelStatus", AutoSize = true, Anchor = AnchorStyles.Left };

        public FormBatteryData(UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208 ups, bool writeAllowed)
        {
            upsObjects = ups;
            batteryData = ups.UpsiDataObj.EEPromBatteryData;
            propertyGridRecord.SelectedObject = batteryData;
            // Read works either way; only the write command depends on the caller's flag.
            buttonWrite.Enabled = writeAllowed;
            buttonRead.Click += new EventHandler(this.buttonRead_Click);
            buttonWrite.Click += new EventHandler(this.buttonWrite_Click);
            // DataSourceUpdateMode.Never makes the binding one-way: the label follows
            // Status_WriteEEPROM but never writes back into the record.
            labelStatus.DataBindings.Add(nameof(Label.Text), batteryData, nameof(BatteryEEPromData.Status_WriteEEPROM), false, DataSourceUpdateMode.Never);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonRead, buttonWrite, new Label { Text = "Write status:", AutoSize = true, Anchor = AnchorStyles.Left }, labelStatus });
            Controls.Add(propertyGridRecord);
            Controls.Add(buttons);

            // The record changes on the port's thread; the grid is refreshed on its own.
            batteryData.BatteryInfoView.PropertyChanged += Record_PropertyChanged;
            batteryData.BatteryLimitValuesView.PropertyChanged += Record_PropertyChanged;
            batteryData.BatteryCountersView.PropertyChanged += Record_PropertyChanged;
            // Detaching on close stops the record's view objects from calling into this form once
            // the window is gone; the record belongs to the device object and can outlive the
            // form.
            FormClosed += (sender, e) =>
            {
                batteryData.BatteryInfoView.PropertyChanged -= Record_PropertyChanged;
                batteryData.BatteryLimitValuesView.PropertyChanged -= Record_PropertyChanged;
                batteryData.BatteryCountersView.PropertyChanged -= Record_PropertyChanged;
            };

            ClientSize = new System.Drawing.Size(420, 480);
            StartPosition = FormStartPosition.CenterScreen;
            Icon = UPSIHIDConfig.Properties.Resources.oblerio_favicon;
            Text = "Battery Data";
            // Sent last so the grid, bindings and change handlers are in place before any reply
            // can update the record.
            upsObjects.cmdHandler.SendCmd_ReadBatteryDataFromEEPROM();
        }

        private void Record_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke needs a window handle, so events that arrive before the handle exists or
            // after disposal are dropped; the grid catches up on the next change or read.
            if (IsHandleCreated && !IsDisposed)
            {
                // BeginInvoke queues Refresh on the UI thread without blocking the thread that
                // raised the event.
                BeginInvoke(new Action(propertyGridRecord.Refresh));
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            upsObjects.cmdHandler.SendCmd_ReadBatteryDataFromEEPROM();
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Serializes the whole record, including edits made in the grid, because the grid
            // edits batteryData directly.
            upsObjects.cmdHandler.SendCmd_WriteBatteryDataToEEPROM(batteryData.ToByteArray());
        }
    }
}
