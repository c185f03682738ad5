namespace UPSIHIDConfig
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutHeader = new System.Windows.Forms.TableLayoutPanel();
            this.picBoxFirmenLogo = new System.Windows.Forms.PictureBox();
            this.labelProgramTitle = new System.Windows.Forms.Label();
            this.labelPortNameValue = new System.Windows.Forms.Label();
            this.picBoxProgramLogo = new System.Windows.Forms.PictureBox();
            this.tableLayoutDeviceInfoMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutInfoLeft = new System.Windows.Forms.TableLayoutPanel();
            this.labelBattVoltage = new System.Windows.Forms.Label();
            this.labelBattVoltageValue = new System.Windows.Forms.Label();
            this.labelBattVoltageUnit = new System.Windows.Forms.Label();
            this.labelBattCurrent = new System.Windows.Forms.Label();
            this.labelBattCurrentValue = new System.Windows.Forms.Label();
            this.labelBattCurrentUnit = new System.Windows.Forms.Label();
            this.labelSoc = new System.Windows.Forms.Label();
            this.labelSocValue = new System.Windows.Forms.Label();
            this.labelSocUnit = new System.Windows.Forms.Label();
            this.labelBatteryTemperature = new System.Windows.Forms.Label();
            this.labelBatteryTemperatureValue = new System.Windows.Forms.Label();
            this.labelBatteryTemperatureUnit = new System.Windows.Forms.Label();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.tableLayoutInfoRight = new System.Windows.Forms.TableLayoutPanel();
            this.labelInputVoltage = new System.Windows.Forms.Label();
            this.lblInputVoltageValue = new System.Windows.Forms.Label();
            this.labelInputVoltageUnit = new System.Windows.Forms.Label();
            this.labelOutputVoltage = new System.Windows.Forms.Label();
            this.lblOutputVoltageValue = new System.Windows.Forms.Label();
            this.labelOutputVoltageUnit = new System.Windows.Forms.Label();
            this.labelOutputCurrent = new System.Windows.Forms.Label();
            this.lblOutputCurrentValue = new System.Windows.Forms.Label();
            this.labelOutputCurrentUnit = new System.Windows.Forms.Label();
            this.labelRuntimeFull = new System.Windows.Forms.Label();
            this.labelRuntimeFullValue = new System.Windows.Forms.Label();
            this.labelRuntimeFullUnit = new System.Windows.Forms.Label();
            this.labelRuntimeEmpty = new System.Windows.Forms.Label();
            this.labelRuntimeEmptyValue = new System.Windows.Forms.Label();
            this.labelRuntimeEmptyUnit = new System.Windows.Forms.Label();
            this.tableLayoutUpsStatus = new System.Windows.Forms.TableLayoutPanel();
            this.ledBulbStatus = new UPSIHIDConfig.Controls.LedBulb();
            this.lblStatusMessage = new System.Windows.Forms.Label();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tableLayoutPanelMainFooter = new System.Windows.Forms.TableLayoutPanel();
            this.btnResetParameter = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.labelFeetDev = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelFeetFw = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelFeetHw = new System.Windows.Forms.Label();
            this.buttonSaveParameter = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkNeedCapaEnable = new System.Windows.Forms.CheckBox();
            this.nupNeedCapaValue = new System.Windows.Forms.NumericUpDown();
            this.labelNeedCapaUnit = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.labelRelayEventThreshold = new System.Windows.Forms.Label();
            this.comboBoxRelayEvent = new System.Windows.Forms.ComboBox();
            this.labelRelayEventUnit = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.labelBatteryLowThreshold = new System.Windows.Forms.Label();
            this.nupBatteryLowThresholdValue = new System.Windows.Forms.NumericUpDown();
            this.labelBatteryLowThresholdUnit = new System.Windows.Forms.Label();
            this.panelBatteryLowThreshold = new System.Windows.Forms.Panel();
            this.labelRestartDelay = new System.Windows.Forms.Label();
            this.nupRestartDelayValue = new System.Windows.Forms.NumericUpDown();
            this.labelRestartDelayUnit = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tabPage_UPS = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelShutdownMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkShutdownTimeEnable = new System.Windows.Forms.CheckBox();
            this.nupShutdownTimeValue = new System.Windows.Forms.NumericUpDown();
            this.labelShutdownTimerUnit = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.chkShutdownSocEnable = new System.Windows.Forms.CheckBox();
            this.chkPowerOffSocEnable = new System.Windows.Forms.CheckBox();
            this.nupShutdownSocValue = new System.Windows.Forms.NumericUpDown();
            this.labelShutdownSocUnit = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.chkMaxBackupTimeEnable = new System.Windows.Forms.CheckBox();
            this.nupMaxBackupTime = new System.Windows.Forms.NumericUpDown();
            this.labelMaxBackupTimeUnit = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.chkLoadSensorEnable = new System.Windows.Forms.CheckBox();
            this.nupLoadsensorValue = new System.Windows.Forms.NumericUpDown();
            this.labelLoadSensorUnit = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.tabPage_Shutdown = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBatteryName = new System.Windows.Forms.Label();
            this.labelBatteryNameValue = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.labelBatterieSerialNumber = new System.Windows.Forms.Label();
            this.labelBatterySerialNumberValue = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.labelBatteryChemistry = new System.Windows.Forms.Label();
            this.labelBatteryChemistryValue = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.labelBatteryVersionNumber = new System.Windows.Forms.Label();
            this.labelBatteryVersionNumberValue = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.labelBatteryNominalVoltage = new System.Windows.Forms.Label();
            this.labelBatteryNominalVoltageValue = new System.Windows.Forms.Label();
            this.labelBatteryNominalVoltageUnit = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.labelBatteryNominalCapacity = new System.Windows.Forms.Label();
            this.labelBatteryNominalCapacityValue = new System.Windows.Forms.Label();
            this.labelBatteryNominalCapacityUnit = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.labelBatteryNumOfCycles = new System.Windows.Forms.Label();
            this.labelBatteryNumOfCyclesValue = new System.Windows.Forms.Label();
            this.labelBatteryNumberOfCyclesUnit = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.labelBatteryAverageTemperature = new System.Windows.Forms.Label();
            this.labelBatteryAverageTemperatureValue = new System.Windows.Forms.Label();
            this.labelBatteryAverageTemperatureUnit = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.labelBatteryOperatingTime = new System.Windows.Forms.Label();
            this.labelBatteryOperatingTimeValue = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.labelBatterySoH = new System.Windows.Forms.Label();
            this.labelBatterySohValue = new System.Windows.Forms.Label();
            this.labelBatterySoHUnit = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.tabPage_Batterie = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelInterfaceModule = new System.Windows.Forms.Label();
            this.labelInterfaceInstalledModule = new System.Windows.Forms.Label();
            this.panel_2ndInterface = new System.Windows.Forms.Panel();
            this.lblInterfaceBaudrate = new System.Windows.Forms.Label();
            this.cbInterfaceBaudrateValue = new System.Windows.Forms.ComboBox();
            this.panel_Baudrate = new System.Windows.Forms.Panel();
            this.lblInterfaceTermination = new System.Windows.Forms.Label();
            this.checkBoxInterface120OhmValue = new System.Windows.Forms.CheckBox();
            this.panel_120Ohm = new System.Windows.Forms.Panel();
            this.labelInterfaceModbusUsb = new System.Windows.Forms.Label();
            this.checkBoxInterfaceUsbMbProtocolValue = new System.Windows.Forms.CheckBox();
            this.panel_UsbModbus = new System.Windows.Forms.Panel();
            this.lblInterfaceDeviceId = new System.Windows.Forms.Label();
            this.npInterfaceDeviceAddressValue = new System.Windows.Forms.NumericUpDown();
            this.panel_DeviceAddress = new System.Windows.Forms.Panel();
            this.lblInterfaceByteOrder = new System.Windows.Forms.Label();
            this.cbInterfaceByteOrderValue = new System.Windows.Forms.ComboBox();
            this.panel_ByteOrder = new System.Windows.Forms.Panel();
            this.tabPageInterface = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.labelDeviceNameValue = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.labelHwVersion = new System.Windows.Forms.Label();
            this.labelHwVersionValue = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.labelCpuCore = new System.Windows.Forms.Label();
            this.labelCpuCoreValue = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.labelSwNodeTemperature = new System.Windows.Forms.Label();
            this.labelSwNodeTemperatureValue = new System.Windows.Forms.Label();
            this.panel_ConverterTemperature = new System.Windows.Forms.Panel();
            this.tabPage_Info = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_SetOutput = new System.Windows.Forms.Button();
            this.panel_SetOutput = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_SetBatteryPresent = new System.Windows.Forms.Button();
            this.panel_SetBatteryPresent = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_ResetAdcOffset = new System.Windows.Forms.Button();
            this.panel_AdcOffset = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_SetSocVoltage = new System.Windows.Forms.Button();
            this.panel_SoCoVol = new System.Windows.Forms.Panel();
            this.btn_GoIntoIsp = new System.Windows.Forms.Button();
            this.panel_GoIntoIsp = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_RestartSystem = new System.Windows.Forms.Button();
            this.panel_RestartSystem = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_PowerOff = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage_Service = new System.Windows.Forms.TabPage();
            this.openFileDialogFwFile = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutHeader.SuspendLayout();
            this.tableLayoutDeviceInfoMain.SuspendLayout();
            this.tableLayoutInfoLeft.SuspendLayout();
            this.tableLayoutInfoRight.SuspendLayout();
            this.tableLayoutUpsStatus.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tableLayoutPanelMainFooter.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelBatteryLowThreshold.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage_UPS.SuspendLayout();
            this.tableLayoutPanelShutdownMain.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tabPage_Shutdown.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.tabPage_Batterie.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_2ndInterface.SuspendLayout();
            this.panel_Baudrate.SuspendLayout();
            this.panel_120Ohm.SuspendLayout();
            this.panel_UsbModbus.SuspendLayout();
            this.panel_DeviceAddress.SuspendLayout();
            this.panel_ByteOrder.SuspendLayout();
            this.tabPageInterface.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel_ConverterTemperature.SuspendLayout();
            this.tabPage_Info.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_SetOutput.SuspendLayout();
            this.panel_SetBatteryPresent.SuspendLayout();
            this.panel_AdcOffset.SuspendLayout();
            this.panel_SoCoVol.SuspendLayout();
            this.panel_GoIntoIsp.SuspendLayout();
            this.panel_RestartSystem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_Service.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFirmenLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxProgramLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNeedCapaValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBatteryLowThresholdValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupRestartDelayValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupShutdownTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupShutdownSocValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaxBackupTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLoadsensorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.npInterfaceDeviceAddressValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.tableLayoutHeader, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tableLayoutDeviceInfoMain, 0, 1);
            this.tableLayoutMain.Controls.Add(this.tableLayoutUpsStatus, 0, 2);
            this.tableLayoutMain.Controls.Add(this.tabControlSettings, 0, 3);
            this.tableLayoutMain.Controls.Add(this.tableLayoutPanelMainFooter, 0, 4);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 5;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutMain.TabIndex = 0;
            // 
            // tableLayoutHeader
            // 
            this.tableLayoutHeader.ColumnCount = 4;
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutHeader.Controls.Add(this.picBoxFirmenLogo, 0, 0);
            this.tableLayoutHeader.Controls.Add(this.labelProgramTitle, 1, 0);
            this.tableLayoutHeader.Controls.Add(this.labelPortNameValue, 2, 0);
            this.tableLayoutHeader.Controls.Add(this.picBoxProgramLogo, 3, 0);
            this.tableLayoutHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutHeader.Name = "tableLayoutHeader";
            this.tableLayoutHeader.RowCount = 1;
            this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutHeader.TabIndex = 1;
            // 
            // picBoxFirmenLogo
            // 
            this.picBoxFirmenLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxFirmenLogo.Image = global::UPSIHIDConfig.Properties.Resources.Bicker_Logo_WebSmall_150px;
            this.picBoxFirmenLogo.Name = "picBoxFirmenLogo";
            this.picBoxFirmenLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxFirmenLogo.TabStop = false;
            // 
            // labelProgramTitle
            // 
            this.labelProgramTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelProgramTitle.AutoSize = true;
            this.labelProgramTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.labelProgramTitle.Name = "labelProgramTitle";
            this.labelProgramTitle.TabIndex = 2;
            this.labelProgramTitle.Text = "UPSI HID Config";
            // 
            // labelPortNameValue
            // 
            this.labelPortNameValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPortNameValue.AutoSize = true;
            this.labelPortNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelPortNameValue.Name = "labelPortNameValue";
            this.labelPortNameValue.TabIndex = 3;
            this.labelPortNameValue.Text = "";
            this.labelPortNameValue.TextChanged += new System.EventHandler(this.labelPortNameValue_TextChanged);
            // 
            // picBoxProgramLogo
            // 
            this.picBoxProgramLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxProgramLogo.Image = global::UPSIHIDConfig.Properties.Resources.if_lightning_usb_1504655;
            this.picBoxProgramLogo.Name = "picBoxProgramLogo";
            this.picBoxProgramLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxProgramLogo.TabStop = false;
            // 
            // tableLayoutDeviceInfoMain
            // 
            this.tableLayoutDeviceInfoMain.ColumnCount = 3;
            this.tableLayoutDeviceInfoMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutDeviceInfoMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutDeviceInfoMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutDeviceInfoMain.Controls.Add(this.tableLayoutInfoLeft, 0, 0);
            this.tableLayoutDeviceInfoMain.Controls.Add(this.pictureBoxMiddle, 1, 0);
            this.tableLayoutDeviceInfoMain.Controls.Add(this.tableLayoutInfoRight, 2, 0);
            this.tableLayoutDeviceInfoMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDeviceInfoMain.Name = "tableLayoutDeviceInfoMain";
            this.tableLayoutDeviceInfoMain.RowCount = 1;
            this.tableLayoutDeviceInfoMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDeviceInfoMain.TabIndex = 4;
            // 
            // tableLayoutInfoLeft
            // 
            this.tableLayoutInfoLeft.ColumnCount = 3;
            this.tableLayoutInfoLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutInfoLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutInfoLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutInfoLeft.Controls.Add(this.labelBattVoltage, 0, 0);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBattVoltageValue, 1, 0);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBattVoltageUnit, 2, 0);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBattCurrent, 0, 1);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBattCurrentValue, 1, 1);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBattCurrentUnit, 2, 1);
            this.tableLayoutInfoLeft.Controls.Add(this.labelSoc, 0, 2);
            this.tableLayoutInfoLeft.Controls.Add(this.labelSocValue, 1, 2);
            this.tableLayoutInfoLeft.Controls.Add(this.labelSocUnit, 2, 2);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBatteryTemperature, 0, 3);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBatteryTemperatureValue, 1, 3);
            this.tableLayoutInfoLeft.Controls.Add(this.labelBatteryTemperatureUnit, 2, 3);
            this.tableLayoutInfoLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutInfoLeft.Name = "tableLayoutInfoLeft";
            this.tableLayoutInfoLeft.RowCount = 4;
            this.tableLayoutInfoLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutInfoLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutInfoLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutInfoLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutInfoLeft.TabIndex = 5;
            // 
            // labelBattVoltage
            // 
            this.labelBattVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBattVoltage.AutoSize = true;
            this.labelBattVoltage.Name = "labelBattVoltage";
            this.labelBattVoltage.TabIndex = 6;
            this.labelBattVoltage.Text = "Battery voltage";
            // 
            // labelBattVoltageValue
            // 
            this.labelBattVoltageValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelBattVoltageValue.AutoSize = true;
            this.labelBattVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBattVoltageValue.Name = "labelBattVoltageValue";
            this.labelBattVoltageValue.TabIndex = 7;
            this.labelBattVoltageValue.Text = "0";
            // 
            // labelBattVoltageUnit
            // 
            this.labelBattVoltageUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBattVoltageUnit.AutoSize = true;
            this.labelBattVoltageUnit.Name = "labelBattVoltageUnit";
            this.labelBattVoltageUnit.TabIndex = 8;
            this.labelBattVoltageUnit.Text = "V";
            // 
            // labelBattCurrent
            // 
            this.labelBattCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBattCurrent.AutoSize = true;
            this.labelBattCurrent.Name = "labelBattCurrent";
            this.labelBattCurrent.TabIndex = 9;
            this.labelBattCurrent.Text = "Battery current";
            // 
            // labelBattCurrentValue
            // 
            this.labelBattCurrentValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelBattCurrentValue.AutoSize = true;
            this.labelBattCurrentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBattCurrentValue.Name = "labelBattCurrentValue";
            this.labelBattCurrentValue.TabIndex = 10;
            this.labelBattCurrentValue.Text = "0";
            // 
            // labelBattCurrentUnit
            // 
            this.labelBattCurrentUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBattCurrentUnit.AutoSize = true;
            this.labelBattCurrentUnit.Name = "labelBattCurrentUnit";
            this.labelBattCurrentUnit.TabIndex = 11;
            this.labelBattCurrentUnit.Text = "A";
            // 
            // labelSoc
            // 
            this.labelSoc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoc.AutoSize = true;
            this.labelSoc.Name = "labelSoc";
            this.labelSoc.TabIndex = 12;
            this.labelSoc.Text = "State of charge";
            // 
            // labelSocValue
            // 
            this.labelSocValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSocValue.AutoSize = true;
            this.labelSocValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSocValue.Name = "labelSocValue";
            this.labelSocValue.TabIndex = 13;
            this.labelSocValue.Text = "0";
            // 
            // labelSocUnit
            // 
            this.labelSocUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSocUnit.AutoSize = true;
            this.labelSocUnit.Name = "labelSocUnit";
            this.labelSocUnit.TabIndex = 14;
            this.labelSocUnit.Text = "%";
            // 
            // labelBatteryTemperature
            // 
            this.labelBatteryTemperature.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryTemperature.AutoSize = true;
            this.labelBatteryTemperature.Name = "labelBatteryTemperature";
            this.labelBatteryTemperature.TabIndex = 15;
            this.labelBatteryTemperature.Text = "Battery temperature";
            // 
            // labelBatteryTemperatureValue
            // 
            this.labelBatteryTemperatureValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelBatteryTemperatureValue.AutoSize = true;
            this.labelBatteryTemperatureValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryTemperatureValue.Name = "labelBatteryTemperatureValue";
            this.labelBatteryTemperatureValue.TabIndex = 16;
            this.labelBatteryTemperatureValue.Text = "0";
            // 
            // labelBatteryTemperatureUnit
            // 
            this.labelBatteryTemperatureUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryTemperatureUnit.AutoSize = true;
            this.labelBatteryTemperatureUnit.Name = "labelBatteryTemperatureUnit";
            this.labelBatteryTemperatureUnit.TabIndex = 17;
            this.labelBatteryTemperatureUnit.Text = "°C";
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMiddle.Image = global::UPSIHIDConfig.Properties.Resources.dc_usv_din_rail_s;
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMiddle.TabStop = false;
            // 
            // tableLayoutInfoRight
            // 
            this.tableLayoutInfoRight.ColumnCount = 3;
            this.tableLayoutInfoRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutInfoRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutInfoRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutInfoRight.Controls.Add(this.labelInputVoltage, 0, 0);
            this.tableLayoutInfoRight.Controls.Add(this.lblInputVoltageValue, 1, 0);
            this.tableLayoutInfoRight.Controls.Add(this.labelInputVoltageUnit, 2, 0);
            this.tableLayoutInfoRight.Controls.Add(this.labelOutputVoltage, 0, 1);
            this.tableLayoutInfoRight.Controls.Add(this.lblOutputVoltageValue, 1, 1);
            this.tableLayoutInfoRight.Controls.Add(this.labelOutputVoltageUnit, 2, 1);
            this.tableLayoutInfoRight.Controls.Add(this.labelOutputCurrent, 0, 2);
            this.tableLayoutInfoRight.Controls.Add(this.lblOutputCurrentValue, 1, 2);
            this.tableLayoutInfoRight.Controls.Add(this.labelOutputCurrentUnit, 2, 2);
            this.tableLayoutInfoRight.Controls.Add(this.labelRuntimeFull, 0, 3);
            this.tableLayoutInfoRight.Controls.Add(this.labelRuntimeFullValue, 1, 3);
            this.tableLayoutInfoRight.Controls.Add(this.labelRuntimeFullUnit, 2, 3);
            this.tableLayoutInfoRight.Controls.Add(this.labelRuntimeEmpty, 0, 4);
            this.tableLayoutInfoRight.Controls.Add(this.labelRuntimeEmptyValue, 1, 4);
            this.tableLayoutInfoRight.Controls.Add(this.labelRuntimeEmptyUnit, 2, 4);
            this.tableLayoutInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutInfoRight.Name = "tableLayoutInfoRight";
            this.tableLayoutInfoRight.RowCount = 5;
            this.tableLayoutInfoRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutInfoRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutInfoRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutInfoRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutInfoRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutInfoRight.TabIndex = 18;
            // 
            // labelInputVoltage
            // 
            this.labelInputVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInputVoltage.AutoSize = true;
            this.labelInputVoltage.Name = "labelInputVoltage";
            this.labelInputVoltage.TabIndex = 19;
            this.labelInputVoltage.Text = "Input voltage";
            // 
            // lblInputVoltageValue
            // 
            this.lblInputVoltageValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInputVoltageValue.AutoSize = true;
            this.lblInputVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInputVoltageValue.Name = "lblInputVoltageValue";
            this.lblInputVoltageValue.TabIndex = 20;
            this.lblInputVoltageValue.Text = "0";
            this.lblInputVoltageValue.TextChanged += new System.EventHandler(this.lblInputVoltageValue_TextChanged);
            // 
            // labelInputVoltageUnit
            // 
            this.labelInputVoltageUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInputVoltageUnit.AutoSize = true;
            this.labelInputVoltageUnit.Name = "labelInputVoltageUnit";
            this.labelInputVoltageUnit.TabIndex = 21;
            this.labelInputVoltageUnit.Text = "V";
            // 
            // labelOutputVoltage
            // 
            this.labelOutputVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOutputVoltage.AutoSize = true;
            this.labelOutputVoltage.Name = "labelOutputVoltage";
            this.labelOutputVoltage.TabIndex = 22;
            this.labelOutputVoltage.Text = "Output voltage";
            // 
            // lblOutputVoltageValue
            // 
            this.lblOutputVoltageValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOutputVoltageValue.AutoSize = true;
            this.lblOutputVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOutputVoltageValue.Name = "lblOutputVoltageValue";
            this.lblOutputVoltageValue.TabIndex = 23;
            this.lblOutputVoltageValue.Text = "0";
            // 
            // labelOutputVoltageUnit
            // 
            this.labelOutputVoltageUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOutputVoltageUnit.AutoSize = true;
            this.labelOutputVoltageUnit.Name = "labelOutputVoltageUnit";
            this.labelOutputVoltageUnit.TabIndex = 24;
            this.labelOutputVoltageUnit.Text = "V";
            // 
            // labelOutputCurrent
            // 
            this.labelOutputCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOutputCurrent.AutoSize = true;
            this.labelOutputCurrent.Name = "labelOutputCurrent";
            this.labelOutputCurrent.TabIndex = 25;
            this.labelOutputCurrent.Text = "Output current";
            // 
            // lblOutputCurrentValue
            // 
            this.lblOutputCurrentValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOutputCurrentValue.AutoSize = true;
            this.lblOutputCurrentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOutputCurrentValue.Name = "lblOutputCurrentValue";
            this.lblOutputCurrentValue.TabIndex = 26;
            this.lblOutputCurrentValue.Text = "0";
            // 
            // labelOutputCurrentUnit
            // 
            this.labelOutputCurrentUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOutputCurrentUnit.AutoSize = true;
            this.labelOutputCurrentUnit.Name = "labelOutputCurrentUnit";
            this.labelOutputCurrentUnit.TabIndex = 27;
            this.labelOutputCurrentUnit.Text = "A";
            // 
            // labelRuntimeFull
            // 
            this.labelRuntimeFull.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRuntimeFull.AutoSize = true;
            this.labelRuntimeFull.Name = "labelRuntimeFull";
            this.labelRuntimeFull.TabIndex = 28;
            this.labelRuntimeFull.Text = "Time to full";
            // 
            // labelRuntimeFullValue
            // 
            this.labelRuntimeFullValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRuntimeFullValue.AutoSize = true;
            this.labelRuntimeFullValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelRuntimeFullValue.Name = "labelRuntimeFullValue";
            this.labelRuntimeFullValue.TabIndex = 29;
            this.labelRuntimeFullValue.Text = "0";
            this.labelRuntimeFullValue.TextChanged += new System.EventHandler(this.lblRuntimeToEmptyValue_TextChanged);
            // 
            // labelRuntimeFullUnit
            // 
            this.labelRuntimeFullUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRuntimeFullUnit.AutoSize = true;
            this.labelRuntimeFullUnit.Name = "labelRuntimeFullUnit";
            this.labelRuntimeFullUnit.TabIndex = 30;
            this.labelRuntimeFullUnit.Text = "min.";
            // 
            // labelRuntimeEmpty
            // 
            this.labelRuntimeEmpty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRuntimeEmpty.AutoSize = true;
            this.labelRuntimeEmpty.Name = "labelRuntimeEmpty";
            this.labelRuntimeEmpty.TabIndex = 31;
            this.labelRuntimeEmpty.Text = "Time to empty";
            // 
            // labelRuntimeEmptyValue
            // 
            this.labelRuntimeEmptyValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelRuntimeEmptyValue.AutoSize = true;
            this.labelRuntimeEmptyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelRuntimeEmptyValue.Name = "labelRuntimeEmptyValue";
            this.labelRuntimeEmptyValue.TabIndex = 32;
            this.labelRuntimeEmptyValue.Text = "0";
            this.labelRuntimeEmptyValue.TextChanged += new System.EventHandler(this.lblRuntimeToEmptyValue_TextChanged);
            // 
            // labelRuntimeEmptyUnit
            // 
            this.labelRuntimeEmptyUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRuntimeEmptyUnit.AutoSize = true;
            this.labelRuntimeEmptyUnit.Name = "labelRuntimeEmptyUnit";
            this.labelRuntimeEmptyUnit.TabIndex = 33;
            this.labelRuntimeEmptyUnit.Text = "min.";
            // 
            // tableLayoutUpsStatus
            // 
            this.tableLayoutUpsStatus.ColumnCount = 2;
            this.tableLayoutUpsStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutUpsStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutUpsStatus.Controls.Add(this.ledBulbStatus, 0, 0);
            this.tableLayoutUpsStatus.Controls.Add(this.lblStatusMessage, 1, 0);
            this.tableLayoutUpsStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutUpsStatus.Name = "tableLayoutUpsStatus";
            this.tableLayoutUpsStatus.RowCount = 1;
            this.tableLayoutUpsStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutUpsStatus.TabIndex = 34;
            // 
            // ledBulbStatus
            // 
            this.ledBulbStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ledBulbStatus.Name = "ledBulbStatus";
            this.ledBulbStatus.On = false;
            this.ledBulbStatus.Size = new System.Drawing.Size(20, 20);
            this.ledBulbStatus.TabIndex = 35;
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatusMessage.AutoSize = true;
            this.lblStatusMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.TabIndex = 36;
            this.lblStatusMessage.Text = "";
            this.lblStatusMessage.TextChanged += new System.EventHandler(this.lblStatusMessage_TextChanged);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPage_UPS);
            this.tabControlSettings.Controls.Add(this.tabPage_Shutdown);
            this.tabControlSettings.Controls.Add(this.tabPage_Batterie);
            this.tabControlSettings.Controls.Add(this.tabPageInterface);
            this.tabControlSettings.Controls.Add(this.tabPage_Info);
            this.tabControlSettings.Controls.Add(this.tabPage_Service);
            this.tabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.TabIndex = 37;
            this.tabControlSettings.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlSettings_Selecting);
            this.tabControlSettings.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlSettings_Deselecting);
            this.tabControlSettings.Click += new System.EventHandler(this.tabControlSettings_Click);
            // 
            // tableLayoutPanelMainFooter
            // 
            this.tableLayoutPanelMainFooter.ColumnCount = 3;
            this.tableLayoutPanelMainFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanelMainFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanelMainFooter.Controls.Add(this.btnResetParameter, 0, 0);
            this.tableLayoutPanelMainFooter.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanelMainFooter.Controls.Add(this.buttonSaveParameter, 2, 0);
            this.tableLayoutPanelMainFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMainFooter.Name = "tableLayoutPanelMainFooter";
            this.tableLayoutPanelMainFooter.RowCount = 1;
            this.tableLayoutPanelMainFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainFooter.TabIndex = 38;
            // 
            // btnResetParameter
            // 
            this.btnResetParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnResetParameter.Name = "btnResetParameter";
            this.btnResetParameter.TabIndex = 39;
            this.btnResetParameter.Text = "Reset parameters";
            this.btnResetParameter.UseVisualStyleBackColor = true;
            this.btnResetParameter.Click += new System.EventHandler(this.btnResetParameter_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelFeetDev, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelFeetFw, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label9, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelFeetHw, 5, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.TabIndex = 40;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 41;
            this.label5.Text = "Device:";
            // 
            // labelFeetDev
            // 
            this.labelFeetDev.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFeetDev.AutoSize = true;
            this.labelFeetDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelFeetDev.Name = "labelFeetDev";
            this.labelFeetDev.TabIndex = 42;
            this.labelFeetDev.Text = "";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 43;
            this.label7.Text = "Firmware:";
            // 
            // labelFeetFw
            // 
            this.labelFeetFw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFeetFw.AutoSize = true;
            this.labelFeetFw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelFeetFw.Name = "labelFeetFw";
            this.labelFeetFw.TabIndex = 44;
            this.labelFeetFw.Text = "";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 45;
            this.label9.Text = "HW:";
            // 
            // labelFeetHw
            // 
            this.labelFeetHw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFeetHw.AutoSize = true;
            this.labelFeetHw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelFeetHw.Name = "labelFeetHw";
            this.labelFeetHw.TabIndex = 46;
            this.labelFeetHw.Text = "";
            // 
            // buttonSaveParameter
            // 
            this.buttonSaveParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSaveParameter.Name = "buttonSaveParameter";
            this.buttonSaveParameter.TabIndex = 47;
            this.buttonSaveParameter.Text = "Save";
            this.buttonSaveParameter.UseVisualStyleBackColor = true;
            this.buttonSaveParameter.Visible = false;
            this.buttonSaveParameter.Click += new System.EventHandler(this.buttonSaveParameter_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelBatteryLowThreshold, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 48;
            // 
            // chkNeedCapaEnable
            // 
            this.chkNeedCapaEnable.AutoSize = true;
            this.chkNeedCapaEnable.Location = new System.Drawing.Point(8, 8);
            this.chkNeedCapaEnable.Name = "chkNeedCapaEnable";
            this.chkNeedCapaEnable.TabIndex = 49;
            this.chkNeedCapaEnable.Text = "Needed capacity on start";
            this.chkNeedCapaEnable.UseVisualStyleBackColor = true;
            this.chkNeedCapaEnable.CheckedChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // nupNeedCapaValue
            // 
            this.nupNeedCapaValue.Location = new System.Drawing.Point(230, 6);
            this.nupNeedCapaValue.Name = "nupNeedCapaValue";
            this.nupNeedCapaValue.Size = new System.Drawing.Size(70, 20);
            this.nupNeedCapaValue.TabIndex = 50;
            this.nupNeedCapaValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelNeedCapaUnit
            // 
            this.labelNeedCapaUnit.AutoSize = true;
            this.labelNeedCapaUnit.Location = new System.Drawing.Point(310, 10);
            this.labelNeedCapaUnit.Name = "labelNeedCapaUnit";
            this.labelNeedCapaUnit.TabIndex = 51;
            this.labelNeedCapaUnit.Text = "%";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.chkNeedCapaEnable);
            this.panel9.Controls.Add(this.nupNeedCapaValue);
            this.panel9.Controls.Add(this.labelNeedCapaUnit);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.TabIndex = 52;
            // 
            // labelRelayEventThreshold
            // 
            this.labelRelayEventThreshold.AutoSize = true;
            this.labelRelayEventThreshold.Location = new System.Drawing.Point(8, 10);
            this.labelRelayEventThreshold.Name = "labelRelayEventThreshold";
            this.labelRelayEventThreshold.TabIndex = 53;
            this.labelRelayEventThreshold.Text = "Relay event";
            // 
            // comboBoxRelayEvent
            // 
            this.comboBoxRelayEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelayEvent.FormattingEnabled = true;
            this.comboBoxRelayEvent.Items.AddRange(new object[] {
            "",
            "Power Fail - NC",
            "Power Fail - NO",
            "Shutdown Impuls",
            "Battery Low - NC",
            "Battery Defect - NC",
            "Battery Defect & Low - NC"});
            this.comboBoxRelayEvent.Location = new System.Drawing.Point(230, 6);
            this.comboBoxRelayEvent.Name = "comboBoxRelayEvent";
            this.comboBoxRelayEvent.Size = new System.Drawing.Size(200, 21);
            this.comboBoxRelayEvent.TabIndex = 54;
            this.comboBoxRelayEvent.SelectedIndexChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelRelayEventUnit
            // 
            this.labelRelayEventUnit.AutoSize = true;
            this.labelRelayEventUnit.Location = new System.Drawing.Point(436, 10);
            this.labelRelayEventUnit.Name = "labelRelayEventUnit";
            this.labelRelayEventUnit.TabIndex = 55;
            this.labelRelayEventUnit.Text = "";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.labelRelayEventThreshold);
            this.panel10.Controls.Add(this.comboBoxRelayEvent);
            this.panel10.Controls.Add(this.labelRelayEventUnit);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 56;
            // 
            // labelBatteryLowThreshold
            // 
            this.labelBatteryLowThreshold.AutoSize = true;
            this.labelBatteryLowThreshold.Location = new System.Drawing.Point(8, 10);
            this.labelBatteryLowThreshold.Name = "labelBatteryLowThreshold";
            this.labelBatteryLowThreshold.TabIndex = 57;
            this.labelBatteryLowThreshold.Text = "Battery low threshold";
            // 
            // nupBatteryLowThresholdValue
            // 
            this.nupBatteryLowThresholdValue.Location = new System.Drawing.Point(230, 6);
            this.nupBatteryLowThresholdValue.Name = "nupBatteryLowThresholdValue";
            this.nupBatteryLowThresholdValue.Size = new System.Drawing.Size(70, 20);
            this.nupBatteryLowThresholdValue.TabIndex = 58;
            this.nupBatteryLowThresholdValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelBatteryLowThresholdUnit
            // 
            this.labelBatteryLowThresholdUnit.AutoSize = true;
            this.labelBatteryLowThresholdUnit.Location = new System.Drawing.Point(310, 10);
            this.labelBatteryLowThresholdUnit.Name = "labelBatteryLowThresholdUnit";
            this.labelBatteryLowThresholdUnit.TabIndex = 59;
            this.labelBatteryLowThresholdUnit.Text = "%";
            // 
            // panelBatteryLowThreshold
            // 
            this.panelBatteryLowThreshold.Controls.Add(this.labelBatteryLowThreshold);
            this.panelBatteryLowThreshold.Controls.Add(this.nupBatteryLowThresholdValue);
            this.panelBatteryLowThreshold.Controls.Add(this.labelBatteryLowThresholdUnit);
            this.panelBatteryLowThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatteryLowThreshold.Margin = new System.Windows.Forms.Padding(0);
            this.panelBatteryLowThreshold.Name = "panelBatteryLowThreshold";
            this.panelBatteryLowThreshold.TabIndex = 60;
            // 
            // labelRestartDelay
            // 
            this.labelRestartDelay.AutoSize = true;
            this.labelRestartDelay.Location = new System.Drawing.Point(8, 10);
            this.labelRestartDelay.Name = "labelRestartDelay";
            this.labelRestartDelay.TabIndex = 61;
            this.labelRestartDelay.Text = "Restart delay";
            // 
            // nupRestartDelayValue
            // 
            this.nupRestartDelayValue.Location = new System.Drawing.Point(230, 6);
            this.nupRestartDelayValue.Name = "nupRestartDelayValue";
            this.nupRestartDelayValue.Size = new System.Drawing.Size(70, 20);
            this.nupRestartDelayValue.TabIndex = 62;
            this.nupRestartDelayValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelRestartDelayUnit
            // 
            this.labelRestartDelayUnit.AutoSize = true;
            this.labelRestartDelayUnit.Location = new System.Drawing.Point(310, 10);
            this.labelRestartDelayUnit.Name = "labelRestartDelayUnit";
            this.labelRestartDelayUnit.TabIndex = 63;
            this.labelRestartDelayUnit.Text = "s";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.labelRestartDelay);
            this.panel11.Controls.Add(this.nupRestartDelayValue);
            this.panel11.Controls.Add(this.labelRestartDelayUnit);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.TabIndex = 64;
            // 
            // tabPage_UPS
            // 
            this.tabPage_UPS.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_UPS.Location = new System.Drawing.Point(4, 22);
            this.tabPage_UPS.Name = "tabPage_UPS";
            this.tabPage_UPS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_UPS.TabIndex = 65;
            this.tabPage_UPS.Text = "UPS";
            this.tabPage_UPS.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelShutdownMain
            // 
            this.tableLayoutPanelShutdownMain.ColumnCount = 1;
            this.tableLayoutPanelShutdownMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelShutdownMain.Controls.Add(this.panel13, 0, 0);
            this.tableLayoutPanelShutdownMain.Controls.Add(this.panel14, 0, 1);
            this.tableLayoutPanelShutdownMain.Controls.Add(this.panel15, 0, 2);
            this.tableLayoutPanelShutdownMain.Controls.Add(this.panel16, 0, 3);
            this.tableLayoutPanelShutdownMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelShutdownMain.Name = "tableLayoutPanelShutdownMain";
            this.tableLayoutPanelShutdownMain.RowCount = 5;
            this.tableLayoutPanelShutdownMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelShutdownMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanelShutdownMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelShutdownMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelShutdownMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelShutdownMain.TabIndex = 66;
            // 
            // chkShutdownTimeEnable
            // 
            this.chkShutdownTimeEnable.AutoSize = true;
            this.chkShutdownTimeEnable.Location = new System.Drawing.Point(8, 8);
            this.chkShutdownTimeEnable.Name = "chkShutdownTimeEnable";
            this.chkShutdownTimeEnable.TabIndex = 67;
            this.chkShutdownTimeEnable.Text = "Shutdown delay";
            this.chkShutdownTimeEnable.UseVisualStyleBackColor = true;
            this.chkShutdownTimeEnable.CheckedChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // nupShutdownTimeValue
            // 
            this.nupShutdownTimeValue.Location = new System.Drawing.Point(230, 6);
            this.nupShutdownTimeValue.Name = "nupShutdownTimeValue";
            this.nupShutdownTimeValue.Size = new System.Drawing.Size(70, 20);
            this.nupShutdownTimeValue.TabIndex = 68;
            this.nupShutdownTimeValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelShutdownTimerUnit
            // 
            this.labelShutdownTimerUnit.AutoSize = true;
            this.labelShutdownTimerUnit.Location = new System.Drawing.Point(310, 10);
            this.labelShutdownTimerUnit.Name = "labelShutdownTimerUnit";
            this.labelShutdownTimerUnit.TabIndex = 69;
            this.labelShutdownTimerUnit.Text = "s";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.chkShutdownTimeEnable);
            this.panel13.Controls.Add(this.nupShutdownTimeValue);
            this.panel13.Controls.Add(this.labelShutdownTimerUnit);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.TabIndex = 70;
            // 
            // chkShutdownSocEnable
            // 
            this.chkShutdownSocEnable.AutoSize = true;
            this.chkShutdownSocEnable.Location = new System.Drawing.Point(8, 8);
            this.chkShutdownSocEnable.Name = "chkShutdownSocEnable";
            this.chkShutdownSocEnable.TabIndex = 71;
            this.chkShutdownSocEnable.Text = "Shutdown at SOC";
            this.chkShutdownSocEnable.UseVisualStyleBackColor = true;
            this.chkShutdownSocEnable.CheckedChanged += new System.EventHandler(this.chkShutdownPowerSocEnable_CheckedChanged);
            // 
            // chkPowerOffSocEnable
            // 
            this.chkPowerOffSocEnable.AutoSize = true;
            this.chkPowerOffSocEnable.Location = new System.Drawing.Point(8, 32);
            this.chkPowerOffSocEnable.Name = "chkPowerOffSocEnable";
            this.chkPowerOffSocEnable.TabIndex = 72;
            this.chkPowerOffSocEnable.Text = "Power off at SOC";
            this.chkPowerOffSocEnable.UseVisualStyleBackColor = true;
            this.chkPowerOffSocEnable.CheckedChanged += new System.EventHandler(this.chkShutdownPowerSocEnable_CheckedChanged);
            // 
            // nupShutdownSocValue
            // 
            this.nupShutdownSocValue.Location = new System.Drawing.Point(230, 18);
            this.nupShutdownSocValue.Name = "nupShutdownSocValue";
            this.nupShutdownSocValue.Size = new System.Drawing.Size(70, 20);
            this.nupShutdownSocValue.TabIndex = 73;
            this.nupShutdownSocValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelShutdownSocUnit
            // 
            this.labelShutdownSocUnit.AutoSize = true;
            this.labelShutdownSocUnit.Location = new System.Drawing.Point(310, 22);
            this.labelShutdownSocUnit.Name = "labelShutdownSocUnit";
            this.labelShutdownSocUnit.TabIndex = 74;
            this.labelShutdownSocUnit.Text = "%";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.chkShutdownSocEnable);
            this.panel14.Controls.Add(this.chkPowerOffSocEnable);
            this.panel14.Controls.Add(this.nupShutdownSocValue);
            this.panel14.Controls.Add(this.labelShutdownSocUnit);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.TabIndex = 75;
            // 
            // chkMaxBackupTimeEnable
            // 
            this.chkMaxBackupTimeEnable.AutoSize = true;
            this.chkMaxBackupTimeEnable.Location = new System.Drawing.Point(8, 8);
            this.chkMaxBackupTimeEnable.Name = "chkMaxBackupTimeEnable";
            this.chkMaxBackupTimeEnable.TabIndex = 76;
            this.chkMaxBackupTimeEnable.Text = "Max. backup time";
            this.chkMaxBackupTimeEnable.UseVisualStyleBackColor = true;
            this.chkMaxBackupTimeEnable.CheckedChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // nupMaxBackupTime
            // 
            this.nupMaxBackupTime.Location = new System.Drawing.Point(230, 6);
            this.nupMaxBackupTime.Name = "nupMaxBackupTime";
            this.nupMaxBackupTime.Size = new System.Drawing.Size(70, 20);
            this.nupMaxBackupTime.TabIndex = 77;
            this.nupMaxBackupTime.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelMaxBackupTimeUnit
            // 
            this.labelMaxBackupTimeUnit.AutoSize = true;
            this.labelMaxBackupTimeUnit.Location = new System.Drawing.Point(310, 10);
            this.labelMaxBackupTimeUnit.Name = "labelMaxBackupTimeUnit";
            this.labelMaxBackupTimeUnit.TabIndex = 78;
            this.labelMaxBackupTimeUnit.Text = "s";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.chkMaxBackupTimeEnable);
            this.panel15.Controls.Add(this.nupMaxBackupTime);
            this.panel15.Controls.Add(this.labelMaxBackupTimeUnit);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Margin = new System.Windows.Forms.Padding(0);
            this.panel15.Name = "panel15";
            this.panel15.TabIndex = 79;
            // 
            // chkLoadSensorEnable
            // 
            this.chkLoadSensorEnable.AutoSize = true;
            this.chkLoadSensorEnable.Location = new System.Drawing.Point(8, 8);
            this.chkLoadSensorEnable.Name = "chkLoadSensorEnable";
            this.chkLoadSensorEnable.TabIndex = 80;
            this.chkLoadSensorEnable.Text = "Load sensor";
            this.chkLoadSensorEnable.UseVisualStyleBackColor = true;
            this.chkLoadSensorEnable.CheckedChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // nupLoadsensorValue
            // 
            this.nupLoadsensorValue.Location = new System.Drawing.Point(230, 6);
            this.nupLoadsensorValue.Name = "nupLoadsensorValue";
            this.nupLoadsensorValue.Size = new System.Drawing.Size(70, 20);
            this.nupLoadsensorValue.TabIndex = 81;
            this.nupLoadsensorValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // labelLoadSensorUnit
            // 
            this.labelLoadSensorUnit.AutoSize = true;
            this.labelLoadSensorUnit.Location = new System.Drawing.Point(310, 10);
            this.labelLoadSensorUnit.Name = "labelLoadSensorUnit";
            this.labelLoadSensorUnit.TabIndex = 82;
            this.labelLoadSensorUnit.Text = "%";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.chkLoadSensorEnable);
            this.panel16.Controls.Add(this.nupLoadsensorValue);
            this.panel16.Controls.Add(this.labelLoadSensorUnit);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.TabIndex = 83;
            // 
            // tabPage_Shutdown
            // 
            this.tabPage_Shutdown.Controls.Add(this.tableLayoutPanelShutdownMain);
            this.tabPage_Shutdown.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Shutdown.Name = "tabPage_Shutdown";
            this.tabPage_Shutdown.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Shutdown.TabIndex = 84;
            this.tabPage_Shutdown.Text = "Shutdown";
            this.tabPage_Shutdown.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel17, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel18, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel19, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel20, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.panel21, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.panel22, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.panel23, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.panel24, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.panel25, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.panel26, 0, 9);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 11;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 85;
            // 
            // labelBatteryName
            // 
            this.labelBatteryName.AutoSize = true;
            this.labelBatteryName.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryName.Name = "labelBatteryName";
            this.labelBatteryName.TabIndex = 86;
            this.labelBatteryName.Text = "Battery name";
            this.labelBatteryName.Click += new System.EventHandler(this.labelConnectedPack_Click);
            // 
            // labelBatteryNameValue
            // 
            this.labelBatteryNameValue.AutoSize = true;
            this.labelBatteryNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryNameValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryNameValue.Name = "labelBatteryNameValue";
            this.labelBatteryNameValue.TabIndex = 87;
            this.labelBatteryNameValue.Text = "";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.labelBatteryName);
            this.panel17.Controls.Add(this.labelBatteryNameValue);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Margin = new System.Windows.Forms.Padding(0);
            this.panel17.Name = "panel17";
            this.panel17.TabIndex = 88;
            // 
            // labelBatterieSerialNumber
            // 
            this.labelBatterieSerialNumber.AutoSize = true;
            this.labelBatterieSerialNumber.Location = new System.Drawing.Point(8, 6);
            this.labelBatterieSerialNumber.Name = "labelBatterieSerialNumber";
            this.labelBatterieSerialNumber.TabIndex = 89;
            this.labelBatterieSerialNumber.Text = "Serial number";
            // 
            // labelBatterySerialNumberValue
            // 
            this.labelBatterySerialNumberValue.AutoSize = true;
            this.labelBatterySerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatterySerialNumberValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatterySerialNumberValue.Name = "labelBatterySerialNumberValue";
            this.labelBatterySerialNumberValue.TabIndex = 90;
            this.labelBatterySerialNumberValue.Text = "";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.labelBatterieSerialNumber);
            this.panel18.Controls.Add(this.labelBatterySerialNumberValue);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Margin = new System.Windows.Forms.Padding(0);
            this.panel18.Name = "panel18";
            this.panel18.TabIndex = 91;
            // 
            // labelBatteryChemistry
            // 
            this.labelBatteryChemistry.AutoSize = true;
            this.labelBatteryChemistry.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryChemistry.Name = "labelBatteryChemistry";
            this.labelBatteryChemistry.TabIndex = 92;
            this.labelBatteryChemistry.Text = "Type of battery";
            // 
            // labelBatteryChemistryValue
            // 
            this.labelBatteryChemistryValue.AutoSize = true;
            this.labelBatteryChemistryValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryChemistryValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryChemistryValue.Name = "labelBatteryChemistryValue";
            this.labelBatteryChemistryValue.TabIndex = 93;
            this.labelBatteryChemistryValue.Text = "";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.labelBatteryChemistry);
            this.panel19.Controls.Add(this.labelBatteryChemistryValue);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Margin = new System.Windows.Forms.Padding(0);
            this.panel19.Name = "panel19";
            this.panel19.TabIndex = 94;
            // 
            // labelBatteryVersionNumber
            // 
            this.labelBatteryVersionNumber.AutoSize = true;
            this.labelBatteryVersionNumber.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryVersionNumber.Name = "labelBatteryVersionNumber";
            this.labelBatteryVersionNumber.TabIndex = 95;
            this.labelBatteryVersionNumber.Text = "Data version";
            // 
            // labelBatteryVersionNumberValue
            // 
            this.labelBatteryVersionNumberValue.AutoSize = true;
            this.labelBatteryVersionNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryVersionNumberValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryVersionNumberValue.Name = "labelBatteryVersionNumberValue";
            this.labelBatteryVersionNumberValue.TabIndex = 96;
            this.labelBatteryVersionNumberValue.Text = "";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.labelBatteryVersionNumber);
            this.panel20.Controls.Add(this.labelBatteryVersionNumberValue);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Margin = new System.Windows.Forms.Padding(0);
            this.panel20.Name = "panel20";
            this.panel20.TabIndex = 97;
            // 
            // labelBatteryNominalVoltage
            // 
            this.labelBatteryNominalVoltage.AutoSize = true;
            this.labelBatteryNominalVoltage.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryNominalVoltage.Name = "labelBatteryNominalVoltage";
            this.labelBatteryNominalVoltage.TabIndex = 98;
            this.labelBatteryNominalVoltage.Text = "Nominal voltage";
            // 
            // labelBatteryNominalVoltageValue
            // 
            this.labelBatteryNominalVoltageValue.AutoSize = true;
            this.labelBatteryNominalVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryNominalVoltageValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryNominalVoltageValue.Name = "labelBatteryNominalVoltageValue";
            this.labelBatteryNominalVoltageValue.TabIndex = 99;
            this.labelBatteryNominalVoltageValue.Text = "";
            // 
            // labelBatteryNominalVoltageUnit
            // 
            this.labelBatteryNominalVoltageUnit.AutoSize = true;
            this.labelBatteryNominalVoltageUnit.Location = new System.Drawing.Point(330, 6);
            this.labelBatteryNominalVoltageUnit.Name = "labelBatteryNominalVoltageUnit";
            this.labelBatteryNominalVoltageUnit.TabIndex = 100;
            this.labelBatteryNominalVoltageUnit.Text = "mV";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.labelBatteryNominalVoltage);
            this.panel21.Controls.Add(this.labelBatteryNominalVoltageValue);
            this.panel21.Controls.Add(this.labelBatteryNominalVoltageUnit);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Margin = new System.Windows.Forms.Padding(0);
            this.panel21.Name = "panel21";
            this.panel21.TabIndex = 101;
            // 
            // labelBatteryNominalCapacity
            // 
            this.labelBatteryNominalCapacity.AutoSize = true;
            this.labelBatteryNominalCapacity.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryNominalCapacity.Name = "labelBatteryNominalCapacity";
            this.labelBatteryNominalCapacity.TabIndex = 102;
            this.labelBatteryNominalCapacity.Text = "Nominal capacity";
            // 
            // labelBatteryNominalCapacityValue
            // 
            this.labelBatteryNominalCapacityValue.AutoSize = true;
            this.labelBatteryNominalCapacityValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryNominalCapacityValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryNominalCapacityValue.Name = "labelBatteryNominalCapacityValue";
            this.labelBatteryNominalCapacityValue.TabIndex = 103;
            this.labelBatteryNominalCapacityValue.Text = "";
            // 
            // labelBatteryNominalCapacityUnit
            // 
            this.labelBatteryNominalCapacityUnit.AutoSize = true;
            this.labelBatteryNominalCapacityUnit.Location = new System.Drawing.Point(330, 6);
            this.labelBatteryNominalCapacityUnit.Name = "labelBatteryNominalCapacityUnit";
            this.labelBatteryNominalCapacityUnit.TabIndex = 104;
            this.labelBatteryNominalCapacityUnit.Text = "mAh";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.labelBatteryNominalCapacity);
            this.panel22.Controls.Add(this.labelBatteryNominalCapacityValue);
            this.panel22.Controls.Add(this.labelBatteryNominalCapacityUnit);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Margin = new System.Windows.Forms.Padding(0);
            this.panel22.Name = "panel22";
            this.panel22.TabIndex = 105;
            // 
            // labelBatteryNumOfCycles
            // 
            this.labelBatteryNumOfCycles.AutoSize = true;
            this.labelBatteryNumOfCycles.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryNumOfCycles.Name = "labelBatteryNumOfCycles";
            this.labelBatteryNumOfCycles.TabIndex = 106;
            this.labelBatteryNumOfCycles.Text = "Cycles";
            // 
            // labelBatteryNumOfCyclesValue
            // 
            this.labelBatteryNumOfCyclesValue.AutoSize = true;
            this.labelBatteryNumOfCyclesValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryNumOfCyclesValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryNumOfCyclesValue.Name = "labelBatteryNumOfCyclesValue";
            this.labelBatteryNumOfCyclesValue.TabIndex = 107;
            this.labelBatteryNumOfCyclesValue.Text = "";
            // 
            // labelBatteryNumberOfCyclesUnit
            // 
            this.labelBatteryNumberOfCyclesUnit.AutoSize = true;
            this.labelBatteryNumberOfCyclesUnit.Location = new System.Drawing.Point(330, 6);
            this.labelBatteryNumberOfCyclesUnit.Name = "labelBatteryNumberOfCyclesUnit";
            this.labelBatteryNumberOfCyclesUnit.TabIndex = 108;
            this.labelBatteryNumberOfCyclesUnit.Text = "";
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.labelBatteryNumOfCycles);
            this.panel23.Controls.Add(this.labelBatteryNumOfCyclesValue);
            this.panel23.Controls.Add(this.labelBatteryNumberOfCyclesUnit);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Margin = new System.Windows.Forms.Padding(0);
            this.panel23.Name = "panel23";
            this.panel23.TabIndex = 109;
            // 
            // labelBatteryAverageTemperature
            // 
            this.labelBatteryAverageTemperature.AutoSize = true;
            this.labelBatteryAverageTemperature.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryAverageTemperature.Name = "labelBatteryAverageTemperature";
            this.labelBatteryAverageTemperature.TabIndex = 110;
            this.labelBatteryAverageTemperature.Text = "Average temperature";
            // 
            // labelBatteryAverageTemperatureValue
            // 
            this.labelBatteryAverageTemperatureValue.AutoSize = true;
            this.labelBatteryAverageTemperatureValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryAverageTemperatureValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryAverageTemperatureValue.Name = "labelBatteryAverageTemperatureValue";
            this.labelBatteryAverageTemperatureValue.TabIndex = 111;
            this.labelBatteryAverageTemperatureValue.Text = "";
            // 
            // labelBatteryAverageTemperatureUnit
            // 
            this.labelBatteryAverageTemperatureUnit.AutoSize = true;
            this.labelBatteryAverageTemperatureUnit.Location = new System.Drawing.Point(330, 6);
            this.labelBatteryAverageTemperatureUnit.Name = "labelBatteryAverageTemperatureUnit";
            this.labelBatteryAverageTemperatureUnit.TabIndex = 112;
            this.labelBatteryAverageTemperatureUnit.Text = "°C";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.labelBatteryAverageTemperature);
            this.panel24.Controls.Add(this.labelBatteryAverageTemperatureValue);
            this.panel24.Controls.Add(this.labelBatteryAverageTemperatureUnit);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Margin = new System.Windows.Forms.Padding(0);
            this.panel24.Name = "panel24";
            this.panel24.TabIndex = 113;
            // 
            // labelBatteryOperatingTime
            // 
            this.labelBatteryOperatingTime.AutoSize = true;
            this.labelBatteryOperatingTime.Location = new System.Drawing.Point(8, 6);
            this.labelBatteryOperatingTime.Name = "labelBatteryOperatingTime";
            this.labelBatteryOperatingTime.TabIndex = 114;
            this.labelBatteryOperatingTime.Text = "Operating time";
            // 
            // labelBatteryOperatingTimeValue
            // 
            this.labelBatteryOperatingTimeValue.AutoSize = true;
            this.labelBatteryOperatingTimeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatteryOperatingTimeValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatteryOperatingTimeValue.Name = "labelBatteryOperatingTimeValue";
            this.labelBatteryOperatingTimeValue.TabIndex = 115;
            this.labelBatteryOperatingTimeValue.Text = "";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.labelBatteryOperatingTime);
            this.panel25.Controls.Add(this.labelBatteryOperatingTimeValue);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel25.Margin = new System.Windows.Forms.Padding(0);
            this.panel25.Name = "panel25";
            this.panel25.TabIndex = 116;
            // 
            // labelBatterySoH
            // 
            this.labelBatterySoH.AutoSize = true;
            this.labelBatterySoH.Location = new System.Drawing.Point(8, 6);
            this.labelBatterySoH.Name = "labelBatterySoH";
            this.labelBatterySoH.TabIndex = 117;
            this.labelBatterySoH.Text = "State of health";
            // 
            // labelBatterySohValue
            // 
            this.labelBatterySohValue.AutoSize = true;
            this.labelBatterySohValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBatterySohValue.Location = new System.Drawing.Point(230, 6);
            this.labelBatterySohValue.Name = "labelBatterySohValue";
            this.labelBatterySohValue.TabIndex = 118;
            this.labelBatterySohValue.Text = "";
            // 
            // labelBatterySoHUnit
            // 
            this.labelBatterySoHUnit.AutoSize = true;
            this.labelBatterySoHUnit.Location = new System.Drawing.Point(330, 6);
            this.labelBatterySoHUnit.Name = "labelBatterySoHUnit";
            this.labelBatterySoHUnit.TabIndex = 119;
            this.labelBatterySoHUnit.Text = "%";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.labelBatterySoH);
            this.panel26.Controls.Add(this.labelBatterySohValue);
            this.panel26.Controls.Add(this.labelBatterySoHUnit);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Margin = new System.Windows.Forms.Padding(0);
            this.panel26.Name = "panel26";
            this.panel26.TabIndex = 120;
            // 
            // tabPage_Batterie
            // 
            this.tabPage_Batterie.Controls.Add(this.tableLayoutPanel3);
            this.tabPage_Batterie.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Batterie.Name = "tabPage_Batterie";
            this.tabPage_Batterie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Batterie.TabIndex = 121;
            this.tabPage_Batterie.Text = "Battery";
            this.tabPage_Batterie.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel_2ndInterface, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_Baudrate, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel_120Ohm, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel_UsbModbus, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel_DeviceAddress, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.panel_ByteOrder, 0, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 122;
            // 
            // labelInterfaceModule
            // 
            this.labelInterfaceModule.AutoSize = true;
            this.labelInterfaceModule.Location = new System.Drawing.Point(8, 10);
            this.labelInterfaceModule.Name = "labelInterfaceModule";
            this.labelInterfaceModule.TabIndex = 123;
            this.labelInterfaceModule.Text = "Installed module";
            // 
            // labelInterfaceInstalledModule
            // 
            this.labelInterfaceInstalledModule.AutoSize = true;
            this.labelInterfaceInstalledModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelInterfaceInstalledModule.Location = new System.Drawing.Point(230, 10);
            this.labelInterfaceInstalledModule.Name = "labelInterfaceInstalledModule";
            this.labelInterfaceInstalledModule.TabIndex = 124;
            this.labelInterfaceInstalledModule.Text = "";
            this.labelInterfaceInstalledModule.TextChanged += new System.EventHandler(this.labelInterfaceInstalledModule_TextChanged);
            // 
            // panel_2ndInterface
            // 
            this.panel_2ndInterface.Controls.Add(this.labelInterfaceModule);
            this.panel_2ndInterface.Controls.Add(this.labelInterfaceInstalledModule);
            this.panel_2ndInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_2ndInterface.Margin = new System.Windows.Forms.Padding(0);
            this.panel_2ndInterface.Name = "panel_2ndInterface";
            this.panel_2ndInterface.TabIndex = 125;
            // 
            // lblInterfaceBaudrate
            // 
            this.lblInterfaceBaudrate.AutoSize = true;
            this.lblInterfaceBaudrate.Location = new System.Drawing.Point(8, 10);
            this.lblInterfaceBaudrate.Name = "lblInterfaceBaudrate";
            this.lblInterfaceBaudrate.TabIndex = 126;
            this.lblInterfaceBaudrate.Text = "Baud rate";
            // 
            // cbInterfaceBaudrateValue
            // 
            this.cbInterfaceBaudrateValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterfaceBaudrateValue.FormattingEnabled = true;
            this.cbInterfaceBaudrateValue.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbInterfaceBaudrateValue.Location = new System.Drawing.Point(230, 6);
            this.cbInterfaceBaudrateValue.Name = "cbInterfaceBaudrateValue";
            this.cbInterfaceBaudrateValue.Size = new System.Drawing.Size(120, 21);
            this.cbInterfaceBaudrateValue.TabIndex = 127;
            this.cbInterfaceBaudrateValue.SelectedIndexChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // panel_Baudrate
            // 
            this.panel_Baudrate.Controls.Add(this.lblInterfaceBaudrate);
            this.panel_Baudrate.Controls.Add(this.cbInterfaceBaudrateValue);
            this.panel_Baudrate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Baudrate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Baudrate.Name = "panel_Baudrate";
            this.panel_Baudrate.TabIndex = 128;
            // 
            // lblInterfaceTermination
            // 
            this.lblInterfaceTermination.AutoSize = true;
            this.lblInterfaceTermination.Location = new System.Drawing.Point(8, 10);
            this.lblInterfaceTermination.Name = "lblInterfaceTermination";
            this.lblInterfaceTermination.TabIndex = 129;
            this.lblInterfaceTermination.Text = "Termination 120 Ohm";
            // 
            // checkBoxInterface120OhmValue
            // 
            this.checkBoxInterface120OhmValue.AutoSize = true;
            this.checkBoxInterface120OhmValue.Location = new System.Drawing.Point(230, 9);
            this.checkBoxInterface120OhmValue.Name = "checkBoxInterface120OhmValue";
            this.checkBoxInterface120OhmValue.TabIndex = 130;
            this.checkBoxInterface120OhmValue.Text = "";
            this.checkBoxInterface120OhmValue.UseVisualStyleBackColor = true;
            this.checkBoxInterface120OhmValue.CheckedChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // panel_120Ohm
            // 
            this.panel_120Ohm.Controls.Add(this.lblInterfaceTermination);
            this.panel_120Ohm.Controls.Add(this.checkBoxInterface120OhmValue);
            this.panel_120Ohm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_120Ohm.Margin = new System.Windows.Forms.Padding(0);
            this.panel_120Ohm.Name = "panel_120Ohm";
            this.panel_120Ohm.TabIndex = 131;
            // 
            // labelInterfaceModbusUsb
            // 
            this.labelInterfaceModbusUsb.AutoSize = true;
            this.labelInterfaceModbusUsb.Location = new System.Drawing.Point(8, 10);
            this.labelInterfaceModbusUsb.Name = "labelInterfaceModbusUsb";
            this.labelInterfaceModbusUsb.TabIndex = 132;
            this.labelInterfaceModbusUsb.Text = "Modbus over USB";
            // 
            // checkBoxInterfaceUsbMbProtocolValue
            // 
            this.checkBoxInterfaceUsbMbProtocolValue.AutoSize = true;
            this.checkBoxInterfaceUsbMbProtocolValue.Location = new System.Drawing.Point(230, 9);
            this.checkBoxInterfaceUsbMbProtocolValue.Name = "checkBoxInterfaceUsbMbProtocolValue";
            this.checkBoxInterfaceUsbMbProtocolValue.TabIndex = 133;
            this.checkBoxInterfaceUsbMbProtocolValue.Text = "";
            this.checkBoxInterfaceUsbMbProtocolValue.UseVisualStyleBackColor = true;
            this.checkBoxInterfaceUsbMbProtocolValue.CheckedChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // panel_UsbModbus
            // 
            this.panel_UsbModbus.Controls.Add(this.labelInterfaceModbusUsb);
            this.panel_UsbModbus.Controls.Add(this.checkBoxInterfaceUsbMbProtocolValue);
            this.panel_UsbModbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_UsbModbus.Margin = new System.Windows.Forms.Padding(0);
            this.panel_UsbModbus.Name = "panel_UsbModbus";
            this.panel_UsbModbus.TabIndex = 134;
            // 
            // lblInterfaceDeviceId
            // 
            this.lblInterfaceDeviceId.AutoSize = true;
            this.lblInterfaceDeviceId.Location = new System.Drawing.Point(8, 10);
            this.lblInterfaceDeviceId.Name = "lblInterfaceDeviceId";
            this.lblInterfaceDeviceId.TabIndex = 135;
            this.lblInterfaceDeviceId.Text = "Device address";
            // 
            // npInterfaceDeviceAddressValue
            // 
            this.npInterfaceDeviceAddressValue.Location = new System.Drawing.Point(230, 6);
            this.npInterfaceDeviceAddressValue.Name = "npInterfaceDeviceAddressValue";
            this.npInterfaceDeviceAddressValue.Size = new System.Drawing.Size(70, 20);
            this.npInterfaceDeviceAddressValue.TabIndex = 136;
            this.npInterfaceDeviceAddressValue.ValueChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // panel_DeviceAddress
            // 
            this.panel_DeviceAddress.Controls.Add(this.lblInterfaceDeviceId);
            this.panel_DeviceAddress.Controls.Add(this.npInterfaceDeviceAddressValue);
            this.panel_DeviceAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DeviceAddress.Margin = new System.Windows.Forms.Padding(0);
            this.panel_DeviceAddress.Name = "panel_DeviceAddress";
            this.panel_DeviceAddress.TabIndex = 137;
            // 
            // lblInterfaceByteOrder
            // 
            this.lblInterfaceByteOrder.AutoSize = true;
            this.lblInterfaceByteOrder.Location = new System.Drawing.Point(8, 10);
            this.lblInterfaceByteOrder.Name = "lblInterfaceByteOrder";
            this.lblInterfaceByteOrder.TabIndex = 138;
            this.lblInterfaceByteOrder.Text = "Byte order";
            // 
            // cbInterfaceByteOrderValue
            // 
            this.cbInterfaceByteOrderValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterfaceByteOrderValue.FormattingEnabled = true;
            this.cbInterfaceByteOrderValue.Items.AddRange(new object[] {
            "ABCD (big endian)",
            "DCBA (little endian)",
            "BADC (big endian, bytes swapped)",
            "CDAB (little endian, bytes swapped)"});
            this.cbInterfaceByteOrderValue.Location = new System.Drawing.Point(230, 6);
            this.cbInterfaceByteOrderValue.Name = "cbInterfaceByteOrderValue";
            this.cbInterfaceByteOrderValue.Size = new System.Drawing.Size(220, 21);
            this.cbInterfaceByteOrderValue.TabIndex = 139;
            this.cbInterfaceByteOrderValue.SelectedIndexChanged += new System.EventHandler(this.ParameterValues_Changed);
            // 
            // panel_ByteOrder
            // 
            this.panel_ByteOrder.Controls.Add(this.lblInterfaceByteOrder);
            this.panel_ByteOrder.Controls.Add(this.cbInterfaceByteOrderValue);
            this.panel_ByteOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ByteOrder.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ByteOrder.Name = "panel_ByteOrder";
            this.panel_ByteOrder.TabIndex = 140;
            // 
            // tabPageInterface
            // 
            this.tabPageInterface.Controls.Add(this.tableLayoutPanel2);
            this.tabPageInterface.Location = new System.Drawing.Point(4, 22);
            this.tabPageInterface.Name = "tabPageInterface";
            this.tabPageInterface.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInterface.TabIndex = 141;
            this.tabPageInterface.Text = "Interface";
            this.tabPageInterface.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel27, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel28, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel29, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.panel30, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel31, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.panel_ConverterTemperature, 0, 5);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.TabIndex = 142;
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Location = new System.Drawing.Point(8, 6);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.TabIndex = 143;
            this.labelDeviceName.Text = "Device name";
            // 
            // labelDeviceNameValue
            // 
            this.labelDeviceNameValue.AutoSize = true;
            this.labelDeviceNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelDeviceNameValue.Location = new System.Drawing.Point(230, 6);
            this.labelDeviceNameValue.Name = "labelDeviceNameValue";
            this.labelDeviceNameValue.TabIndex = 144;
            this.labelDeviceNameValue.Text = "";
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.labelDeviceName);
            this.panel27.Controls.Add(this.labelDeviceNameValue);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel27.Margin = new System.Windows.Forms.Padding(0);
            this.panel27.Name = "panel27";
            this.panel27.TabIndex = 145;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(8, 6);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.TabIndex = 146;
            this.labelSerialNumber.Text = "Serial number";
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.AutoSize = true;
            this.labelSerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSerialNumberValue.Location = new System.Drawing.Point(230, 6);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.TabIndex = 147;
            this.labelSerialNumberValue.Text = "";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.labelSerialNumber);
            this.panel28.Controls.Add(this.labelSerialNumberValue);
            this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel28.Margin = new System.Windows.Forms.Padding(0);
            this.panel28.Name = "panel28";
            this.panel28.TabIndex = 148;
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoSize = true;
            this.labelFirmware.Location = new System.Drawing.Point(8, 6);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.TabIndex = 149;
            this.labelFirmware.Text = "Firmware";
            this.labelFirmware.Click += new System.EventHandler(this.labelFirmware_Click);
            this.labelFirmware.MouseEnter += new System.EventHandler(this.LabelMouseEnter_Underline);
            this.labelFirmware.MouseLeave += new System.EventHandler(this.LabelMouseLeave_DeUnderline);
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFirmwareVersion.Location = new System.Drawing.Point(230, 6);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.TabIndex = 150;
            this.lblFirmwareVersion.Text = "";
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.labelFirmware);
            this.panel29.Controls.Add(this.lblFirmwareVersion);
            this.panel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel29.Margin = new System.Windows.Forms.Padding(0);
            this.panel29.Name = "panel29";
            this.panel29.TabIndex = 151;
            // 
            // labelHwVersion
            // 
            this.labelHwVersion.AutoSize = true;
            this.labelHwVersion.Location = new System.Drawing.Point(8, 6);
            this.labelHwVersion.Name = "labelHwVersion";
            this.labelHwVersion.TabIndex = 152;
            this.labelHwVersion.Text = "HW version";
            // 
            // labelHwVersionValue
            // 
            this.labelHwVersionValue.AutoSize = true;
            this.labelHwVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelHwVersionValue.Location = new System.Drawing.Point(230, 6);
            this.labelHwVersionValue.Name = "labelHwVersionValue";
            this.labelHwVersionValue.TabIndex = 153;
            this.labelHwVersionValue.Text = "";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.labelHwVersion);
            this.panel30.Controls.Add(this.labelHwVersionValue);
            this.panel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel30.Margin = new System.Windows.Forms.Padding(0);
            this.panel30.Name = "panel30";
            this.panel30.TabIndex = 154;
            // 
            // labelCpuCore
            // 
            this.labelCpuCore.AutoSize = true;
            this.labelCpuCore.Location = new System.Drawing.Point(8, 6);
            this.labelCpuCore.Name = "labelCpuCore";
            this.labelCpuCore.TabIndex = 155;
            this.labelCpuCore.Text = "CPU core temperature";
            // 
            // labelCpuCoreValue
            // 
            this.labelCpuCoreValue.AutoSize = true;
            this.labelCpuCoreValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelCpuCoreValue.Location = new System.Drawing.Point(230, 6);
            this.labelCpuCoreValue.Name = "labelCpuCoreValue";
            this.labelCpuCoreValue.TabIndex = 156;
            this.labelCpuCoreValue.Text = "";
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.labelCpuCore);
            this.panel31.Controls.Add(this.labelCpuCoreValue);
            this.panel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel31.Margin = new System.Windows.Forms.Padding(0);
            this.panel31.Name = "panel31";
            this.panel31.TabIndex = 157;
            // 
            // labelSwNodeTemperature
            // 
            this.labelSwNodeTemperature.AutoSize = true;
            this.labelSwNodeTemperature.Location = new System.Drawing.Point(8, 6);
            this.labelSwNodeTemperature.Name = "labelSwNodeTemperature";
            this.labelSwNodeTemperature.TabIndex = 158;
            this.labelSwNodeTemperature.Text = "Converter temperature";
            // 
            // labelSwNodeTemperatureValue
            // 
            this.labelSwNodeTemperatureValue.AutoSize = true;
            this.labelSwNodeTemperatureValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSwNodeTemperatureValue.Location = new System.Drawing.Point(230, 6);
            this.labelSwNodeTemperatureValue.Name = "labelSwNodeTemperatureValue";
            this.labelSwNodeTemperatureValue.TabIndex = 159;
            this.labelSwNodeTemperatureValue.Text = "";
            // 
            // panel_ConverterTemperature
            // 
            this.panel_ConverterTemperature.Controls.Add(this.labelSwNodeTemperature);
            this.panel_ConverterTemperature.Controls.Add(this.labelSwNodeTemperatureValue);
            this.panel_ConverterTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ConverterTemperature.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ConverterTemperature.Name = "panel_ConverterTemperature";
            this.panel_ConverterTemperature.TabIndex = 160;
            // 
            // tabPage_Info
            // 
            this.tabPage_Info.Controls.Add(this.tableLayoutPanel4);
            this.tabPage_Info.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Info.Name = "tabPage_Info";
            this.tabPage_Info.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Info.TabIndex = 161;
            this.tabPage_Info.Text = "Info";
            this.tabPage_Info.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.TabIndex = 162;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.Name = "label10";
            this.label10.TabIndex = 163;
            this.label10.Text = "Service functions: for trained staff only.";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel_SetOutput);
            this.flowLayoutPanel1.Controls.Add(this.panel_SetBatteryPresent);
            this.flowLayoutPanel1.Controls.Add(this.panel_AdcOffset);
            this.flowLayoutPanel1.Controls.Add(this.panel_SoCoVol);
            this.flowLayoutPanel1.Controls.Add(this.panel_GoIntoIsp);
            this.flowLayoutPanel1.Controls.Add(this.panel_RestartSystem);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 164;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 165;
            this.label1.Text = "UPS output";
            // 
            // btn_SetOutput
            // 
            this.btn_SetOutput.Location = new System.Drawing.Point(150, 4);
            this.btn_SetOutput.Name = "btn_SetOutput";
            this.btn_SetOutput.Size = new System.Drawing.Size(110, 26);
            this.btn_SetOutput.TabIndex = 166;
            this.btn_SetOutput.Text = "Enable";
            this.btn_SetOutput.UseVisualStyleBackColor = true;
            this.btn_SetOutput.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel_SetOutput
            // 
            this.panel_SetOutput.Controls.Add(this.label1);
            this.panel_SetOutput.Controls.Add(this.btn_SetOutput);
            this.panel_SetOutput.Name = "panel_SetOutput";
            this.panel_SetOutput.Size = new System.Drawing.Size(280, 34);
            this.panel_SetOutput.TabIndex = 167;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.TabIndex = 168;
            this.label3.Text = "Battery present";
            // 
            // btn_SetBatteryPresent
            // 
            this.btn_SetBatteryPresent.Location = new System.Drawing.Point(150, 4);
            this.btn_SetBatteryPresent.Name = "btn_SetBatteryPresent";
            this.btn_SetBatteryPresent.Size = new System.Drawing.Size(110, 26);
            this.btn_SetBatteryPresent.TabIndex = 169;
            this.btn_SetBatteryPresent.Text = "Enable";
            this.btn_SetBatteryPresent.UseVisualStyleBackColor = true;
            this.btn_SetBatteryPresent.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel_SetBatteryPresent
            // 
            this.panel_SetBatteryPresent.Controls.Add(this.label3);
            this.panel_SetBatteryPresent.Controls.Add(this.btn_SetBatteryPresent);
            this.panel_SetBatteryPresent.Name = "panel_SetBatteryPresent";
            this.panel_SetBatteryPresent.Size = new System.Drawing.Size(280, 34);
            this.panel_SetBatteryPresent.TabIndex = 170;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 10);
            this.label4.Name = "label4";
            this.label4.TabIndex = 171;
            this.label4.Text = "ADC offset";
            // 
            // btn_ResetAdcOffset
            // 
            this.btn_ResetAdcOffset.Location = new System.Drawing.Point(150, 4);
            this.btn_ResetAdcOffset.Name = "btn_ResetAdcOffset";
            this.btn_ResetAdcOffset.Size = new System.Drawing.Size(110, 26);
            this.btn_ResetAdcOffset.TabIndex = 172;
            this.btn_ResetAdcOffset.Text = "Reset";
            this.btn_ResetAdcOffset.UseVisualStyleBackColor = true;
            this.btn_ResetAdcOffset.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel_AdcOffset
            // 
            this.panel_AdcOffset.Controls.Add(this.label4);
            this.panel_AdcOffset.Controls.Add(this.btn_ResetAdcOffset);
            this.panel_AdcOffset.Name = "panel_AdcOffset";
            this.panel_AdcOffset.Size = new System.Drawing.Size(280, 34);
            this.panel_AdcOffset.TabIndex = 173;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 10);
            this.label6.Name = "label6";
            this.label6.TabIndex = 174;
            this.label6.Text = "SOC from voltage";
            // 
            // btn_SetSocVoltage
            // 
            this.btn_SetSocVoltage.Location = new System.Drawing.Point(150, 4);
            this.btn_SetSocVoltage.Name = "btn_SetSocVoltage";
            this.btn_SetSocVoltage.Size = new System.Drawing.Size(110, 26);
            this.btn_SetSocVoltage.TabIndex = 175;
            this.btn_SetSocVoltage.Text = "Read SOC now";
            this.btn_SetSocVoltage.UseVisualStyleBackColor = true;
            this.btn_SetSocVoltage.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel_SoCoVol
            // 
            this.panel_SoCoVol.Controls.Add(this.label6);
            this.panel_SoCoVol.Controls.Add(this.btn_SetSocVoltage);
            this.panel_SoCoVol.Name = "panel_SoCoVol";
            this.panel_SoCoVol.Size = new System.Drawing.Size(280, 34);
            this.panel_SoCoVol.TabIndex = 176;
            // 
            // btn_GoIntoIsp
            // 
            this.btn_GoIntoIsp.Location = new System.Drawing.Point(150, 4);
            this.btn_GoIntoIsp.Name = "btn_GoIntoIsp";
            this.btn_GoIntoIsp.Size = new System.Drawing.Size(110, 26);
            this.btn_GoIntoIsp.TabIndex = 177;
            this.btn_GoIntoIsp.Text = "Go into ISP mode";
            this.btn_GoIntoIsp.UseVisualStyleBackColor = true;
            this.btn_GoIntoIsp.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel_GoIntoIsp
            // 
            this.panel_GoIntoIsp.Controls.Add(this.btn_GoIntoIsp);
            this.panel_GoIntoIsp.Name = "panel_GoIntoIsp";
            this.panel_GoIntoIsp.Size = new System.Drawing.Size(280, 34);
            this.panel_GoIntoIsp.TabIndex = 178;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 10);
            this.label8.Name = "label8";
            this.label8.TabIndex = 179;
            this.label8.Text = "System";
            // 
            // btn_RestartSystem
            // 
            this.btn_RestartSystem.Location = new System.Drawing.Point(150, 4);
            this.btn_RestartSystem.Name = "btn_RestartSystem";
            this.btn_RestartSystem.Size = new System.Drawing.Size(110, 26);
            this.btn_RestartSystem.TabIndex = 180;
            this.btn_RestartSystem.Text = "Restart";
            this.btn_RestartSystem.UseVisualStyleBackColor = true;
            this.btn_RestartSystem.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel_RestartSystem
            // 
            this.panel_RestartSystem.Controls.Add(this.label8);
            this.panel_RestartSystem.Controls.Add(this.btn_RestartSystem);
            this.panel_RestartSystem.Name = "panel_RestartSystem";
            this.panel_RestartSystem.Size = new System.Drawing.Size(280, 34);
            this.panel_RestartSystem.TabIndex = 181;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.TabIndex = 182;
            this.label2.Text = "UPS";
            // 
            // btn_PowerOff
            // 
            this.btn_PowerOff.Location = new System.Drawing.Point(150, 4);
            this.btn_PowerOff.Name = "btn_PowerOff";
            this.btn_PowerOff.Size = new System.Drawing.Size(110, 26);
            this.btn_PowerOff.TabIndex = 183;
            this.btn_PowerOff.Text = "Power off";
            this.btn_PowerOff.UseVisualStyleBackColor = true;
            this.btn_PowerOff.Click += new System.EventHandler(this.btn_ServiceButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_PowerOff);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 34);
            this.panel1.TabIndex = 184;
            // 
            // tabPage_Service
            // 
            this.tabPage_Service.Controls.Add(this.tableLayoutPanel6);
            this.tabPage_Service.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Service.Name = "tabPage_Service";
            this.tabPage_Service.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Service.TabIndex = 185;
            this.tabPage_Service.Text = "Service";
            this.tabPage_Service.UseVisualStyleBackColor = true;
            // 
            // openFileDialogFwFile
            // 
            this.openFileDialogFwFile.Filter = "Firmware (*.bin)|*.bin";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 620);
            this.Controls.Add(this.tableLayoutMain);
            this.Icon = global::UPSIHIDConfig.Properties.Resources.oblerio_favicon;
            this.MinimumSize = new System.Drawing.Size(600, 560);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UPSI HID Config";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabPage_Service.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_RestartSystem.ResumeLayout(false);
            this.panel_RestartSystem.PerformLayout();
            this.panel_GoIntoIsp.ResumeLayout(false);
            this.panel_SoCoVol.ResumeLayout(false);
            this.panel_SoCoVol.PerformLayout();
            this.panel_AdcOffset.ResumeLayout(false);
            this.panel_AdcOffset.PerformLayout();
            this.panel_SetBatteryPresent.ResumeLayout(false);
            this.panel_SetBatteryPresent.PerformLayout();
            this.panel_SetOutput.ResumeLayout(false);
            this.panel_SetOutput.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tabPage_Info.ResumeLayout(false);
            this.panel_ConverterTemperature.ResumeLayout(false);
            this.panel_ConverterTemperature.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabPageInterface.ResumeLayout(false);
            this.panel_ByteOrder.ResumeLayout(false);
            this.panel_ByteOrder.PerformLayout();
            this.panel_DeviceAddress.ResumeLayout(false);
            this.panel_DeviceAddress.PerformLayout();
            this.panel_UsbModbus.ResumeLayout(false);
            this.panel_UsbModbus.PerformLayout();
            this.panel_120Ohm.ResumeLayout(false);
            this.panel_120Ohm.PerformLayout();
            this.panel_Baudrate.ResumeLayout(false);
            this.panel_Baudrate.PerformLayout();
            this.panel_2ndInterface.ResumeLayout(false);
            this.panel_2ndInterface.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabPage_Batterie.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabPage_Shutdown.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.tableLayoutPanelShutdownMain.ResumeLayout(false);
            this.tabPage_UPS.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panelBatteryLowThreshold.ResumeLayout(false);
            this.panelBatteryLowThreshold.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanelMainFooter.ResumeLayout(false);
            this.tabControlSettings.ResumeLayout(false);
            this.tableLayoutUpsStatus.ResumeLayout(false);
            this.tableLayoutUpsStatus.PerformLayout();
            this.tableLayoutInfoRight.ResumeLayout(false);
            this.tableLayoutInfoRight.PerformLayout();
            this.tableLayoutInfoLeft.ResumeLayout(false);
            this.tableLayoutInfoLeft.PerformLayout();
            this.tableLayoutDeviceInfoMain.ResumeLayout(false);
            this.tableLayoutHeader.ResumeLayout(false);
            this.tableLayoutHeader.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.npInterfaceDeviceAddressValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLoadsensorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMaxBackupTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupShutdownSocValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupShutdownTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupRestartDelayValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBatteryLowThresholdValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNeedCapaValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxProgramLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFirmenLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
