/*
 * Lays out the pulse counter, Modbus master, sniffer, custom control and debug tabs from
 * resources, and wires their event handlers.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Its closing ResumeLayout and EndInit calls cover containers and grids across the whole
        /// form, so it belongs at the end of initialization.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabConfigPulseCounter.Controls.Add(this.label116);
            this.tabConfigPulseCounter.Controls.Add(this.label114);
            this.tabConfigPulseCounter.Controls.Add(this.txtConfigPulseCounterNewAesKey);
            this.tabConfigPulseCounter.Controls.Add(this.lblConfigPulseCounterDeviceId);
            this.tabConfigPulseCounter.Controls.Add(this.lblConfigPulseCounterVersion);
            this.tabConfigPulseCounter.Controls.Add(this.label112);
            this.tabConfigPulseCounter.Controls.Add(this.label113);
            this.tabConfigPulseCounter.Controls.Add(this.txtConfigPulseCounterTxInterval);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterEncryptionMode);
            this.tabConfigPulseCounter.Controls.Add(this.label100);
            this.tabConfigPulseCounter.Controls.Add(this.btnConfigPulseCounterApplyChanges);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterMbusInput);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterMbusOutput);
            this.tabConfigPulseCounter.Controls.Add(this.comboConfigPulseCounterMbusFrameFormatOutput);
            this.tabConfigPulseCounter.Controls.Add(this.label120);
            this.tabConfigPulseCounter.Controls.Add(this.label101);
            this.tabConfigPulseCounter.Controls.Add(this.label103);
            this.tabConfigPulseCounter.Controls.Add(this.label107);
            this.tabConfigPulseCounter.Controls.Add(this.label108);
            this.tabConfigPulseCounter.Controls.Add(this.label110);
            this.tabConfigPulseCounter.Controls.Add(this.txtConfigPulseCounterAesKey);
            this.tabConfigPulseCounter.Controls.Add(this.label111);
            this.tabConfigPulseCounter.Controls.Add(this.btnConfigPulseCounterConnect);
            this.tabConfigPulseCounter.Controls.Add(this.btnConfigPulseCounterDisconnect);
            this.tabConfigPulseCounter.Controls.Add(this.btnConfigPulseCounterRestart);
            resources.ApplyResources(this.tabConfigPulseCounter, "tabConfigPulseCounter");
            this.tabConfigPulseCounter.Name = "tabConfigPulseCounter";
            this.tabConfigPulseCounter.UseVisualStyleBackColor = true;
            // 
            // label118
            // 
            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";
            // 
            // txtConfigPulseCounterPulse1
            // 
            resources.ApplyResources(this.txtConfigPulseCounterPulse1, "txtConfigPulseCounterPulse1");
            this.txtConfigPulseCounterPulse1.Name = "txtConfigPulseCounterPulse1";
            // 
            // comboConfigPulseCounterNodeType
            // 
            this.comboConfigPulseCounterNodeType.FormattingEnabled = true;
            this.comboConfigPulseCounterNodeType.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseCounterNodeType.Items"),
            resources.GetString("comboConfigPulseCounterNodeType.Items1"),
            resources.GetString("comboConfigPulseCounterNodeType.Items2"),
            resources.GetString("comboConfigPulseCounterNodeType.Items3"),
            resources.GetString("comboConfigPulseCounterNodeType.Items4"),
            resources.GetString("comboConfigPulseCounterNodeType.Items5"),
            resources.GetString("comboConfigPulseCounterNodeType.Items6"),
            resources.GetString("comboConfigPulseCounterNodeType.Items7"),
            resources.GetString("comboConfigPulseCounterNodeType.Items8"),
            resources.GetString("comboConfigPulseCounterNodeType.Items9"),
            resources.GetString("comboConfigPulseCounterNodeType.Items10"),
            resources.GetString("comboConfigPulseCounterNodeType.Items11"),
            resources.GetString("comboConfigPulseCounterNodeType.Items12"),
            resources.GetString("comboConfigPulseCounterNodeType.Items13"),
            resources.GetString("comboConfigPulseCounterNodeType.Items14"),
            resources.GetString("comboConfigPulseCounterNodeType.Items15")});
            resources.ApplyResources(this.comboConfigPulseCounterNodeType, "comboConfigPulseCounterNodeType");
            this.comboConfigPulseCounterNodeType.Name = "comboConfigPulseCounterNodeType";
            // 
            // label115
            // 
            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";
            // 
            // lblConfigPulseCounterVifUnit
            // 
            resources.ApplyResources(this.lblConfigPulseCounterVifUnit, "lblConfigPulseCounterVifUnit");
            this.lblConfigPulseCounterVifUnit.Name = "lblConfigPulseCounterVifUnit";
            // 
            // comboConfigPulseCounterVifType
            // 
            this.comboConfigPulseCounterVifType.FormattingEnabled = true;
            this.comboConfigPulseCounterVifType.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseCounterVifType.Items"),
            resources.GetString("comboConfigPulseCounterVifType.Items1"),
            resources.GetString("comboConfigPulseCounterVifType.Items2"),
            resources.GetString("comboConfigPulseCounterVifType.Items3"),
            resources.GetString("comboConfigPulseCounterVifType.Items4"),
            resources.GetString("comboConfigPulseCounterVifType.Items5"),
            resources.GetString("comboConfigPulseCounterVifType.Items6"),
            resources.GetString("comboConfigPulseCounterVifType.Items7"),
            resources.GetString("comboConfigPulseCounterVifType.Items8"),
            resources.GetString("comboConfigPulseCounterVifType.Items9"),
            resources.GetString("comboConfigPulseCounterVifType.Items10"),
            resources.GetString("comboConfigPulseCounterVifType.Items11"),
            resources.GetString("comboConfigPulseCounterVifType.Items12"),
            resources.GetString("comboConfigPulseCounterVifType.Items13"),
            resources.GetString("comboConfigPulseCounterVifType.Items14"),
            resources.GetString("comboConfigPulseCounterVifType.Items15")});
            resources.ApplyResources(this.comboConfigPulseCounterVifType, "comboConfigPulseCounterVifType");
            this.comboConfigPulseCounterVifType.Name = "comboConfigPulseCounterVifType";
            this.comboConfigPulseCounterVifType.SelectedIndexChanged += new System.EventHandler(this.comboConfigPulseCounterVifType_SelectedIndexChanged);
            // 
            // comboConfigPulseCounterVifValue
            // 
            this.comboConfigPulseCounterVifValue.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigPulseCounterVifValue, "comboConfigPulseCounterVifValue");
            this.comboConfigPulseCounterVifValue.Name = "comboConfigPulseCounterVifValue";
            // 
            // label119
            // 
            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";
            // 
            // lblConfigPulseCounterVifValue
            // 
            resources.ApplyResources(this.lblConfigPulseCounterVifValue, "lblConfigPulseCounterVifValue");
            this.lblConfigPulseCounterVifValue.Name = "lblConfigPulseCounterVifValue";
            // 
            // label122
            // 
            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";
            // 
            // label117
            // 
            resources.ApplyResources(this.label117, "label117");
            this.label117.Name = "label117";
            // 
            // txtConfigPulseCounterPulse0
            // 
            resources.ApplyResources(this.txtConfigPulseCounterPulse0, "txtConfigPulseCounterPulse0");
            this.txtConfigPulseCounterPulse0.Name = "txtConfigPulseCounterPulse0";
            // 
            // lblConfigPulseCounterAutoLock
            // 
            resources.ApplyResources(this.lblConfigPulseCounterAutoLock, "lblConfigPulseCounterAutoLock");
            this.lblConfigPulseCounterAutoLock.Name = "lblConfigPulseCounterAutoLock";
            // 
            // label116
            // 
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            // 
            // label114
            // 
            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";
            // 
            // txtConfigPulseCounterNewAesKey
            // 
            resources.ApplyResources(this.txtConfigPulseCounterNewAesKey, "txtConfigPulseCounterNewAesKey");
            this.txtConfigPulseCounterNewAesKey.Name = "txtConfigPulseCounterNewAesKey";
            // 
            // lblConfigPulseCounterDeviceId
            // 
            resources.ApplyResources(this.lblConfigPulseCounterDeviceId, "lblConfigPulseCounterDeviceId");
            this.lblConfigPulseCounterDeviceId.Name = "lblConfigPulseCounterDeviceId";
            // 
            // lblConfigPulseCounterVersion
            // 
            resources.ApplyResources(this.lblConfigPulseCounterVersion, "lblConfigPulseCounterVersion");
            this.lblConfigPulseCounterVersion.Name = "lblConfigPulseCounterVersion";
            // 
            // label112
            // 
            resources.ApplyResources(this.label112, "label112");
            this.label112.Name = "label112";
            // 
            // label113
            // 
            resources.ApplyResources(this.label113, "label113");
            this.label113.Name = "label113";
            // 
            // txtConfigPulseCounterTxInterval
            // 
            resources.ApplyResources(this.txtConfigPulseCounterTxInterval, "txtConfigPulseCounterTxInterval");
            this.txtConfigPulseCounterTxInterval.Name = "txtConfigPulseCounterTxInterval";
            // 
            // comboConfigPulseCounterEncryptionMode
            // 
            this.comboConfigPulseCounterEncryptionMode.FormattingEnabled = true;
            this.comboConfigPulseCounterEncryptionMode.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items1"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items2"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items3"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items4"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items5"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items6"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items7"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items8"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items9"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items10"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items11"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items12"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items13"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items14"),
            resources.GetString("comboConfigPulseCounterEncryptionMode.Items15")});
            resources.ApplyResources(this.comboConfigPulseCounterEncryptionMode, "comboConfigPulseCounterEncryptionMode");
            this.comboConfigPulseCounterEncryptionMode.Name = "comboConfigPulseCounterEncryptionMode";
            // 
            // label100
            // 
            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";
            // 
            // btnConfigPulseCounterApplyChanges
            // 
            resources.ApplyResources(this.btnConfigPulseCounterApplyChanges, "btnConfigPulseCounterApplyChanges");
            this.btnConfigPulseCounterApplyChanges.Name = "btnConfigPulseCounterApplyChanges";
            this.btnConfigPulseCounterApplyChanges.UseVisualStyleBackColor = true;
            this.btnConfigPulseCounterApplyChanges.Click += new System.EventHandler(this.btnConfigPulseCounterApplyChanges_Click);
            // 
            // comboConfigPulseCounterMbusInput
            // 
            resources.ApplyResources(this.comboConfigPulseCounterMbusInput, "comboConfigPulseCounterMbusInput");
            this.comboConfigPulseCounterMbusInput.FormattingEnabled = true;
            this.comboConfigPulseCounterMbusInput.Items.AddRange(new object[] {
            resources.GetString("comboConfigPulseCounterMbusInput.Items"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items1"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items2"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items3"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items4"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items5"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items6"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items7"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items8"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items9"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items10"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items11"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items12"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items13"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items14"),
            resources.GetString("comboConfigPulseCounterMbusInput.Items15")});
            this.comboConfigPulseCounterMbusInput.Name = "comboConfigPulseCounterMbusInput";
            // 
            // comboConfigPulseCounterMbusOutput
            // 
            resources.ApplyResources(this.comboConfigPulseCounterMbusOutput, "comboConfigPulseCounterMbusOutput");
            this.comboConfigPulseCounterMbusOutput.FormattingEnabled = true;
            this.comboConfigPulseCounterMbusOutput.Name = "comboConfigPulseCounterMbusOutput";
            // 
            // comboConfigPulseCounterMbusFrameFormatOutput
            // 
            resources.ApplyResources(this.comboConfigPulseCounterMbusFrameFormatOutput, "comboConfigPulseCounterMbusFrameFormatOutput");
            this.comboConfigPulseCounterMbusFrameFormatOutput.FormattingEnabled = true;
            this.comboConfigPulseCounterMbusFrameFormatOutput.Name = "comboConfigPulseCounterMbusFrameFormatOutput";
            // 
            // label120
            // 
            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            // 
            // label107
            // 
            resources.ApplyResources(this.label107, "label107");
            this.label107.Name = "label107";
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            // 
            // label110
            // 
            resources.ApplyResources(this.label110, "label110");
            this.label110.Name = "label110";
            // 
            // txtConfigPulseCounterAesKey
            // 
            resources.ApplyResources(this.txtConfigPulseCounterAesKey, "txtConfigPulseCounterAesKey");
            this.txtConfigPulseCounterAesKey.Name = "txtConfigPulseCounterAesKey";
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";
            // 
            // btnConfigPulseCounterConnect
            // 
            resources.ApplyResources(this.btnConfigPulseCounterConnect, "btnConfigPulseCounterConnect");
            this.btnConfigPulseCounterConnect.Name = "btnConfigPulseCounterConnect";
            this.btnConfigPulseCounterConnect.UseVisualStyleBackColor = true;
            this.btnConfigPulseCounterConnect.Click += new System.EventHandler(this.btnConfigPulseCounterConnect_Click);
            // 
            // btnConfigPulseCounterDisconnect
            // 
            resources.ApplyResources(this.btnConfigPulseCounterDisconnect, "btnConfigPulseCounterDisconnect");
            this.btnConfigPulseCounterDisconnect.Name = "btnConfigPulseCounterDisconnect";
            this.btnConfigPulseCounterDisconnect.UseVisualStyleBackColor = true;
            this.btnConfigPulseCounterDisconnect.Click += new System.EventHandler(this.btnConfigPulseCounterDisconnect_Click);
            // 
            // btnConfigPulseCounterRestart
            // 
            resources.ApplyResources(this.btnConfigPulseCounterRestart, "btnConfigPulseCounterRestart");
            this.btnConfigPulseCounterRestart.Name = "btnConfigPulseCounterRestart";
            this.btnConfigPulseCounterRestart.UseVisualStyleBackColor = true;
            this.btnConfigPulseCounterRestart.Click += new System.EventHandler(this.btnConfigPulseCounterRestart_Click);
            // 
            // tabConfigModbusMaster
            // 
            this.tabConfigModbusMaster.Controls.Add(this.label121);
            this.tabConfigModbusMaster.Controls.Add(this.btnConfigModbusMasterApplyChanges);
            this.tabConfigModbusMaster.Controls.Add(this.dataGridConfigModbusMasterSettings);
            this.tabConfigModbusMaster.Controls.Add(this.comboConfigModbusMasterMbusInput);
            this.tabConfigModbusMaster.Controls.Add(this.comboConfigModbusMasterMbusOutput);
            this.tabConfigModbusMaster.Controls.Add(this.comboConfigModbusMasterMbusFrameFormatOutput);
            this.tabConfigModbusMaster.Controls.Add(this.lblConfigModbusMasterVersion);
            this.tabConfigModbusMaster.Controls.Add(this.label102);
            this.tabConfigModbusMaster.Controls.Add(this.label104);
            this.tabConfigModbusMaster.Controls.Add(this.label105);
            this.tabConfigModbusMaster.Controls.Add(this.label106);
            this.tabConfigModbusMaster.Controls.Add(this.label3);
            this.tabConfigModbusMaster.Controls.Add(this.label65);
            this.tabConfigModbusMaster.Controls.Add(this.txtConfigModbusMasterAesKey);
            this.tabConfigModbusMaster.Controls.Add(this.label97);
            this.tabConfigModbusMaster.Controls.Add(this.txtConfigModbusMasterId);
            this.tabConfigModbusMaster.Controls.Add(this.btnConfigModbusMasterConnect);
            this.tabConfigModbusMaster.Controls.Add(this.btnConfigModbusMasterDisconnect);
            this.tabConfigModbusMaster.Controls.Add(this.btnConfigModbusMasterRestart);
            resources.ApplyResources(this.tabConfigModbusMaster, "tabConfigModbusMaster");
            this.tabConfigModbusMaster.Name = "tabConfigModbusMaster";
            this.tabConfigModbusMaster.UseVisualStyleBackColor = true;
            // 
            // label121
            // 
            resources.ApplyResources(this.label121, "label121");
            this.label121.Name = "label121";
            // 
            // btnConfigModbusMasterApplyChanges
            // 
            resources.ApplyResources(this.btnConfigModbusMasterApplyChanges, "btnConfigModbusMasterApplyChanges");
            this.btnConfigModbusMasterApplyChanges.Name = "btnConfigModbusMasterApplyChanges";
            this.btnConfigModbusMasterApplyChanges.UseVisualStyleBackColor = true;
            this.btnConfigModbusMasterApplyChanges.Click += new System.EventHandler(this.btnConfigModbusMasterApplyChanges_Click);
            // 
            // dataGridConfigModbusMasterSettings
            // 
            this.dataGridConfigModbusMasterSettings.AllowUserToAddRows = false;
            this.dataGridConfigModbusMasterSettings.AllowUserToDeleteRows = false;
            this.dataGridConfigModbusMasterSettings.AllowUserToOrderColumns = true;
            this.dataGridConfigModbusMasterSettings.AllowUserToResizeRows = false;
            this.dataGridConfigModbusMasterSettings.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridConfigModbusMasterSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridConfigModbusMasterSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridConfigModbusMasterSettings.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dataGridConfigModbusMasterSettings, "dataGridConfigModbusMasterSettings");
            this.dataGridConfigModbusMasterSettings.Name = "dataGridConfigModbusMasterSettings";
            this.dataGridConfigModbusMasterSettings.RowHeadersVisible = false;
            this.dataGridConfigModbusMasterSettings.RowTemplate.Height = 33;
            this.dataGridConfigModbusMasterSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridConfigModbusMasterSettings.ShowEditingIcon = false;
            this.dataGridConfigModbusMasterSettings.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridConfigModbusMasterSettings_CellBeginEdit);
            this.dataGridConfigModbusMasterSettings.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridConfigModbusMasterSettings_CellClick);
            this.dataGridConfigModbusMasterSettings.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridConfigModbusMasterSettings_CellContentClick);
            this.dataGridConfigModbusMasterSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridConfigModbusMasterSettings_DataError);
            this.dataGridConfigModbusMasterSettings.EnabledChanged += new System.EventHandler(this.dataGridConfigModbusMasterSettings_EnabledChanged);
            // 
            // comboConfigModbusMasterMbusInput
            // 
            resources.ApplyResources(this.comboConfigModbusMasterMbusInput, "comboConfigModbusMasterMbusInput");
            this.comboConfigModbusMasterMbusInput.FormattingEnabled = true;
            this.comboConfigModbusMasterMbusInput.Items.AddRange(new object[] {
            resources.GetString("comboConfigModbusMasterMbusInput.Items"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items1"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items2"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items3"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items4"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items5"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items6"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items7"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items8"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items9"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items10"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items11"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items12"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items13"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items14"),
            resources.GetString("comboConfigModbusMasterMbusInput.Items15")});
            this.comboConfigModbusMasterMbusInput.Name = "comboConfigModbusMasterMbusInput";
            // 
            // comboConfigModbusMasterMbusOutput
            // 
            resources.ApplyResources(this.comboConfigModbusMasterMbusOutput, "comboConfigModbusMasterMbusOutput");
            this.comboConfigModbusMasterMbusOutput.FormattingEnabled = true;
            this.comboConfigModbusMasterMbusOutput.Name = "comboConfigModbusMasterMbusOutput";
            // 
            // comboConfigModbusMasterMbusFrameFormatOutput
            // 
            resources.ApplyResources(this.comboConfigModbusMasterMbusFrameFormatOutput, "comboConfigModbusMasterMbusFrameFormatOutput");
            this.comboConfigModbusMasterMbusFrameFormatOutput.FormattingEnabled = true;
            this.comboConfigModbusMasterMbusFrameFormatOutput.Name = "comboConfigModbusMasterMbusFrameFormatOutput";
            // 
            // lblConfigModbusMasterVersion
            // 
            resources.ApplyResources(this.lblConfigModbusMasterVersion, "lblConfigModbusMasterVersion");
            this.lblConfigModbusMasterVersion.Name = "lblConfigModbusMasterVersion";
            // 
            // label102
            // 
            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";
            // 
            // label104
            // 
            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";
            // 
            // label105
            // 
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            // 
            // label106
            // 
            resources.ApplyResources(this.label106, "label106");
            this.label106.Name = "label106";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // txtConfigModbusMasterAesKey
            // 
            resources.ApplyResources(this.txtConfigModbusMasterAesKey, "txtConfigModbusMasterAesKey");
            this.txtConfigModbusMasterAesKey.Name = "txtConfigModbusMasterAesKey";
            // 
            // label97
            // 
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            // 
            // txtConfigModbusMasterId
            // 
            resources.ApplyResources(this.txtConfigModbusMasterId, "txtConfigModbusMasterId");
            this.txtConfigModbusMasterId.Name = "txtConfigModbusMasterId";
            // 
            // btnConfigModbusMasterConnect
            // 
            resources.ApplyResources(this.btnConfigModbusMasterConnect, "btnConfigModbusMasterConnect");
            this.btnConfigModbusMasterConnect.Name = "btnConfigModbusMasterConnect";
            this.btnConfigModbusMasterConnect.UseVisualStyleBackColor = true;
            this.btnConfigModbusMasterConnect.Click += new System.EventHandler(this.btnConfigModbusMasterConnect_Click);
            // 
            // btnConfigModbusMasterDisconnect
            // 
            resources.ApplyResources(this.btnConfigModbusMasterDisconnect, "btnConfigModbusMasterDisconnect");
            this.btnConfigModbusMasterDisconnect.Name = "btnConfigModbusMasterDisconnect";
            this.btnConfigModbusMasterDisconnect.UseVisualStyleBackColor = true;
            this.btnConfigModbusMasterDisconnect.Click += new System.EventHandler(this.btnConfigModbusMasterDisconnect_Click);
            // 
            // btnConfigModbusMasterRestart
            // 
            resources.ApplyResources(this.btnConfigModbusMasterRestart, "btnConfigModbusMasterRestart");
            this.btnConfigModbusMasterRestart.Name = "btnConfigModbusMasterRestart";
            this.btnConfigModbusMasterRestart.UseVisualStyleBackColor = true;
            this.btnConfigModbusMasterRestart.Click += new System.EventHandler(this.btnConfigModbusMasterRestart_Click);
            // 
            // tabPacketSnifferV2
            // 
            this.tabPacketSnifferV2.Controls.Add(this.btnSnifferStartStop);
            this.tabPacketSnifferV2.Controls.Add(this.dataGridCompleteLog);
            this.tabPacketSnifferV2.Controls.Add(this.btnSnifferClearAll);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxFilterRepeaterData);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxOnlyLastPacket);
            this.tabPacketSnifferV2.Controls.Add(this.tabFiltering);
            this.tabPacketSnifferV2.Controls.Add(this.chkAutoscroll);
            this.tabPacketSnifferV2.Controls.Add(this.chkBoxFilterMeterData);
            resources.ApplyResources(this.tabPacketSnifferV2, "tabPacketSnifferV2");
            this.tabPacketSnifferV2.Name = "tabPacketSnifferV2";
            this.tabPacketSnifferV2.UseVisualStyleBackColor = true;
            // 
            // btnSnifferStartStop
            // 
            resources.ApplyResources(this.btnSnifferStartStop, "btnSnifferStartStop");
            this.btnSnifferStartStop.Name = "btnSnifferStartStop";
            this.btnSnifferStartStop.UseVisualStyleBackColor = true;
            this.btnSnifferStartStop.Click += new System.EventHandler(this.btnSnifferStartStop_Click);
            // 
            // dataGridCompleteLog
            // 
            this.dataGridCompleteLog.AllowUserToAddRows = false;
            this.dataGridCompleteLog.AllowUserToDeleteRows = false;
            this.dataGridCompleteLog.AllowUserToOrderColumns = true;
            this.dataGridCompleteLog.AllowUserToResizeRows = false;
            this.dataGridCompleteLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridCompleteLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridCompleteLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridCompleteLog.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.dataGridCompleteLog, "dataGridCompleteLog");
            this.dataGridCompleteLog.Name = "dataGridCompleteLog";
            this.dataGridCompleteLog.ReadOnly = true;
            this.dataGridCompleteLog.RowHeadersVisible = false;
            this.dataGridCompleteLog.RowTemplate.Height = 33;
            this.dataGridCompleteLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridCompleteLog.ShowEditingIcon = false;
            // 
            // btnSnifferClearAll
            // 
            resources.ApplyResources(this.btnSnifferClearAll, "btnSnifferClearAll");
            this.btnSnifferClearAll.Name = "btnSnifferClearAll";
            this.btnSnifferClearAll.UseVisualStyleBackColor = true;
            this.btnSnifferClearAll.Click += new System.EventHandler(this.btnSnifferClearAll_Click);
            // 
            // chkBoxFilterRepeaterData
            // 
            resources.ApplyResources(this.chkBoxFilterRepeaterData, "chkBoxFilterRepeaterData");
            this.chkBoxFilterRepeaterData.Name = "chkBoxFilterRepeaterData";
            this.chkBoxFilterRepeaterData.UseVisualStyleBackColor = true;
            this.chkBoxFilterRepeaterData.CheckedChanged += new System.EventHandler(this.chkBoxFilterRepeaters_CheckedChanged);
            // 
            // chkBoxOnlyLastPacket
            // 
            resources.ApplyResources(this.chkBoxOnlyLastPacket, "chkBoxOnlyLastPacket");
            this.chkBoxOnlyLastPacket.Name = "chkBoxOnlyLastPacket";
            this.chkBoxOnlyLastPacket.UseVisualStyleBackColor = true;
            this.chkBoxOnlyLastPacket.CheckedChanged += new System.EventHandler(this.chkBoxOnlyLastPacket_CheckedChanged);
            // 
            // tabFiltering
            // 
            this.tabFiltering.Controls.Add(this.tabPage2);
            this.tabFiltering.Controls.Add(this.tabPage3);
            this.tabFiltering.Controls.Add(this.tabPage1);
            this.tabFiltering.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabFiltering, "tabFiltering");
            this.tabFiltering.Name = "tabFiltering";
            this.tabFiltering.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridMeters);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridMeters
            // 
            this.dataGridMeters.AllowUserToAddRows = false;
            this.dataGridMeters.AllowUserToDeleteRows = false;
            this.dataGridMeters.AllowUserToOrderColumns = true;
            this.dataGridMeters.AllowUserToResizeRows = false;
            this.dataGridMeters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMeters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridMeters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridMeters.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.dataGridMeters, "dataGridMeters");
            this.dataGridMeters.Name = "dataGridMeters";
            this.dataGridMeters.RowHeadersVisible = false;
            this.dataGridMeters.RowTemplate.Height = 33;
            this.dataGridMeters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMeters.ShowEditingIcon = false;
            this.dataGridMeters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMeters_CellClick);
            this.dataGridMeters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMeters_CellContentClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chkBoxListRepeaters);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkBoxListRepeaters
            // 
            this.chkBoxListRepeaters.CheckOnClick = true;
            this.chkBoxListRepeaters.FormattingEnabled = true;
            resources.ApplyResources(this.chkBoxListRepeaters, "chkBoxListRepeaters");
            this.chkBoxListRepeaters.Name = "chkBoxListRepeaters";
            this.chkBoxListRepeaters.SelectedIndexChanged += new System.EventHandler(this.chkBoxListRepeaters_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkBoxListColumns);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkBoxListColumns
            // 
            this.chkBoxListColumns.CheckOnClick = true;
            this.chkBoxListColumns.FormattingEnabled = true;
            resources.ApplyResources(this.chkBoxListColumns, "chkBoxListColumns");
            this.chkBoxListColumns.Name = "chkBoxListColumns";
            this.chkBoxListColumns.SelectedIndexChanged += new System.EventHandler(this.chkBoxListColumns_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnClearEncryptionKeys);
            this.tabPage4.Controls.Add(this.btnLoadAndAddEncryptionKeys);
            this.tabPage4.Controls.Add(this.dataGridEncryptionKeys);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnClearEncryptionKeys
            // 
            resources.ApplyResources(this.btnClearEncryptionKeys, "btnClearEncryptionKeys");
            this.btnClearEncryptionKeys.Name = "btnClearEncryptionKeys";
            this.btnClearEncryptionKeys.UseVisualStyleBackColor = true;
            this.btnClearEncryptionKeys.Click += new System.EventHandler(this.btnClearEncryptionKeys_Click);
            // 
            // btnLoadAndAddEncryptionKeys
            // 
            resources.ApplyResources(this.btnLoadAndAddEncryptionKeys, "btnLoadAndAddEncryptionKeys");
            this.btnLoadAndAddEncryptionKeys.Name = "btnLoadAndAddEncryptionKeys";
            this.btnLoadAndAddEncryptionKeys.UseVisualStyleBackColor = true;
            this.btnLoadAndAddEncryptionKeys.Click += new System.EventHandler(this.btnLoadAndAddEncryptionKeys_Click);
            // 
            // dataGridEncryptionKeys
            // 
            this.dataGridEncryptionKeys.AllowUserToAddRows = false;
            this.dataGridEncryptionKeys.AllowUserToDeleteRows = false;
            this.dataGridEncryptionKeys.AllowUserToOrderColumns = true;
            this.dataGridEncryptionKeys.AllowUserToResizeRows = false;
            this.dataGridEncryptionKeys.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridEncryptionKeys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridEncryptionKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridEncryptionKeys.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.dataGridEncryptionKeys, "dataGridEncryptionKeys");
            this.dataGridEncryptionKeys.Name = "dataGridEncryptionKeys";
            this.dataGridEncryptionKeys.RowHeadersVisible = false;
            this.dataGridEncryptionKeys.RowTemplate.Height = 33;
            this.dataGridEncryptionKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridEncryptionKeys.ShowEditingIcon = false;
            // 
            // chkAutoscroll
            // 
            resources.ApplyResources(this.chkAutoscroll, "chkAutoscroll");
            this.chkAutoscroll.Checked = true;
            this.chkAutoscroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoscroll.Name = "chkAutoscroll";
            this.chkAutoscroll.UseVisualStyleBackColor = true;
            this.chkAutoscroll.CheckedChanged += new System.EventHandler(this.chkAutoscroll_CheckedChanged);
            // 
            // chkBoxFilterMeterData
            // 
            resources.ApplyResources(this.chkBoxFilterMeterData, "chkBoxFilterMeterData");
            this.chkBoxFilterMeterData.Name = "chkBoxFilterMeterData";
            this.chkBoxFilterMeterData.UseVisualStyleBackColor = true;
            this.chkBoxFilterMeterData.CheckedChanged += new System.EventHandler(this.chkBoxFilterData_CheckedChanged);
            // 
            // tabCustomControl
            // 
            this.tabCustomControl.Controls.Add(this.groupBox2);
            this.tabCustomControl.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabCustomControl, "tabCustomControl");
            this.tabCustomControl.Name = "tabCustomControl";
            this.tabCustomControl.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label83);
            this.groupBox2.Controls.Add(this.txtCustomControlResultReceivedPacket);
            this.groupBox2.Controls.Add(this.label80);
            this.groupBox2.Controls.Add(this.txtCustomControlResultSentPacket);
            this.groupBox2.Controls.Add(this.txtCustomControlResultDeviceId);
            this.groupBox2.Controls.Add(this.label86);
            this.groupBox2.Controls.Add(this.lblCustomControlRequestResultIdentifiedResponse);
            this.groupBox2.Controls.Add(this.label84);
            this.groupBox2.Controls.Add(this.txtCustomControlResultReceivedPayload);
            this.groupBox2.Controls.Add(this.label85);
            this.groupBox2.Controls.Add(this.txtCustomControlResultReceivedCommand);
            this.groupBox2.Controls.Add(this.lblCustomControlRequestResultIdentifiedRequest);
            this.groupBox2.Controls.Add(this.label81);
            this.groupBox2.Controls.Add(this.txtCustomControlResultSentPayload);
            this.groupBox2.Controls.Add(this.label82);
            this.groupBox2.Controls.Add(this.txtCustomControlResultSentCommand);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // txtCustomControlResultReceivedPacket
            // 
            resources.ApplyResources(this.txtCustomControlResultReceivedPacket, "txtCustomControlResultReceivedPacket");
            this.txtCustomControlResultReceivedPacket.Name = "txtCustomControlResultReceivedPacket";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // txtCustomControlResultSentPacket
            // 
            resources.ApplyResources(this.txtCustomControlResultSentPacket, "txtCustomControlResultSentPacket");
            this.txtCustomControlResultSentPacket.Name = "txtCustomControlResultSentPacket";
            // 
            // txtCustomControlResultDeviceId
            // 
            resources.ApplyResources(this.txtCustomControlResultDeviceId, "txtCustomControlResultDeviceId");
            this.txtCustomControlResultDeviceId.Name = "txtCustomControlResultDeviceId";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // lblCustomControlRequestResultIdentifiedResponse
            // 
            resources.ApplyResources(this.lblCustomControlRequestResultIdentifiedResponse, "lblCustomControlRequestResultIdentifiedResponse");
            this.lblCustomControlRequestResultIdentifiedResponse.Name = "lblCustomControlRequestResultIdentifiedResponse";
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // txtCustomControlResultReceivedPayload
            // 
            resources.ApplyResources(this.txtCustomControlResultReceivedPayload, "txtCustomControlResultReceivedPayload");
            this.txtCustomControlResultReceivedPayload.Name = "txtCustomControlResultReceivedPayload";
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // txtCustomControlResultReceivedCommand
            // 
            resources.ApplyResources(this.txtCustomControlResultReceivedCommand, "txtCustomControlResultReceivedCommand");
            this.txtCustomControlResultReceivedCommand.Name = "txtCustomControlResultReceivedCommand";
            this.txtCustomControlResultReceivedCommand.TextChanged += new System.EventHandler(this.txtCustomControlResultReceivedCommand_TextChanged);
            // 
            // lblCustomControlRequestResultIdentifiedRequest
            // 
            resources.ApplyResources(this.lblCustomControlRequestResultIdentifiedRequest, "lblCustomControlRequestResultIdentifiedRequest");
            this.lblCustomControlRequestResultIdentifiedRequest.Name = "lblCustomControlRequestResultIdentifiedRequest";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // txtCustomControlResultSentPayload
            // 
            resources.ApplyResources(this.txtCustomControlResultSentPayload, "txtCustomControlResultSentPayload");
            this.txtCustomControlResultSentPayload.Name = "txtCustomControlResultSentPayload";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // txtCustomControlResultSentCommand
            // 
            resources.ApplyResources(this.txtCustomControlResultSentCommand, "txtCustomControlResultSentCommand");
            this.txtCustomControlResultSentCommand.Name = "txtCustomControlResultSentCommand";
            this.txtCustomControlResultSentCommand.TextChanged += new System.EventHandler(this.txtCustomControlResultSentCommand_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCustomControlRequestIdentifiedCommand);
            this.groupBox1.Controls.Add(this.label75);
            this.groupBox1.Controls.Add(this.btnCustomControlSendRequest);
            this.groupBox1.Controls.Add(this.txtCustomControlDeviceId);
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.label73);
            this.groupBox1.Controls.Add(this.txtCustomControlAesKey);
            this.groupBox1.Controls.Add(this.txtCustomControlRequestPayload);
            this.groupBox1.Controls.Add(this.label67);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.txtCustomControlRequestCommand);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblCustomControlRequestIdentifiedCommand
            // 
            resources.ApplyResources(this.lblCustomControlRequestIdentifiedCommand, "lblCustomControlRequestIdentifiedCommand");
            this.lblCustomControlRequestIdentifiedCommand.Name = "lblCustomControlRequestIdentifiedCommand";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // btnCustomControlSendRequest
            // 
            resources.ApplyResources(this.btnCustomControlSendRequest, "btnCustomControlSendRequest");
            this.btnCustomControlSendRequest.Name = "btnCustomControlSendRequest";
            this.btnCustomControlSendRequest.UseVisualStyleBackColor = true;
            this.btnCustomControlSendRequest.Click += new System.EventHandler(this.btnCustomControlSendRequest_Click);
            // 
            // txtCustomControlDeviceId
            // 
            resources.ApplyResources(this.txtCustomControlDeviceId, "txtCustomControlDeviceId");
            this.txtCustomControlDeviceId.Name = "txtCustomControlDeviceId";
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // txtCustomControlAesKey
            // 
            resources.ApplyResources(this.txtCustomControlAesKey, "txtCustomControlAesKey");
            this.txtCustomControlAesKey.Name = "txtCustomControlAesKey";
            // 
            // txtCustomControlRequestPayload
            // 
            resources.ApplyResources(this.txtCustomControlRequestPayload, "txtCustomControlRequestPayload");
            this.txtCustomControlRequestPayload.Name = "txtCustomControlRequestPayload";
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // txtCustomControlRequestCommand
            // 
            resources.ApplyResources(this.txtCustomControlRequestCommand, "txtCustomControlRequestCommand");
            this.txtCustomControlRequestCommand.Name = "txtCustomControlRequestCommand";
            this.txtCustomControlRequestCommand.TextChanged += new System.EventHandler(this.txtCustomControlRequestCommand_TextChanged);
            // 
            // tabExtendedDebug
            // 
            this.tabExtendedDebug.Controls.Add(this.buttonExtendedDebugClearAll);
            this.tabExtendedDebug.Controls.Add(this.label60);
            this.tabExtendedDebug.Controls.Add(this.tabControl1);
            this.tabExtendedDebug.Controls.Add(this.comboExtendedDebugDebug);
            this.tabExtendedDebug.Controls.Add(this.dataGridExtendedDebugLog);
            resources.ApplyResources(this.tabExtendedDebug, "tabExtendedDebug");
            this.tabExtendedDebug.Name = "tabExtendedDebug";
            this.tabExtendedDebug.UseVisualStyleBackColor = true;
            // 
            // buttonExtendedDebugClearAll
            // 
            resources.ApplyResources(this.buttonExtendedDebugClearAll, "buttonExtendedDebugClearAll");
            this.buttonExtendedDebugClearAll.Name = "buttonExtendedDebugClearAll";
            this.buttonExtendedDebugClearAll.UseVisualStyleBackColor = true;
            this.buttonExtendedDebugClearAll.Click += new System.EventHandler(this.buttonExtendedDebugClearAll_Click);
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage9);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.chkBoxListExtendedDebugCommands);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // chkBoxListExtendedDebugCommands
            // 
            this.chkBoxListExtendedDebugCommands.CheckOnClick = true;
            this.chkBoxListExtendedDebugCommands.FormattingEnabled = true;
            resources.ApplyResources(this.chkBoxListExtendedDebugCommands, "chkBoxListExtendedDebugCommands");
            this.chkBoxListExtendedDebugCommands.Name = "chkBoxListExtendedDebugCommands";
            this.chkBoxListExtendedDebugCommands.SelectedIndexChanged += new System.EventHandler(this.chkBoxListExtendedDebugCommands_SelectedIndexChanged);
            // 
            // comboExtendedDebugDebug
            // 
            this.comboExtendedDebugDebug.FormattingEnabled = true;
            resources.ApplyResources(this.comboExtendedDebugDebug, "comboExtendedDebugDebug");
            this.comboExtendedDebugDebug.Name = "comboExtendedDebugDebug";
            this.comboExtendedDebugDebug.SelectedIndexChanged += new System.EventHandler(this.comboExtendedDebugDebug_SelectedIndexChanged);
            // 
            // dataGridExtendedDebugLog
            // 
            this.dataGridExtendedDebugLog.AllowUserToAddRows = false;
            this.dataGridExtendedDebugLog.AllowUserToDeleteRows = false;
            this.dataGridExtendedDebugLog.AllowUserToOrderColumns = true;
            this.dataGridExtendedDebugLog.AllowUserToResizeRows = false;
            this.dataGridExtendedDebugLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridExtendedDebugLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridExtendedDebugLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridExtendedDebugLog.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.dataGridExtendedDebugLog, "dataGridExtendedDebugLog");
            this.dataGridExtendedDebugLog.Name = "dataGridExtendedDebugLog";
            this.dataGridExtendedDebugLog.ReadOnly = true;
            this.dataGridExtendedDebugLog.RowHeadersVisible = false;
            this.dataGridExtendedDebugLog.RowTemplate.Height = 33;
            this.dataGridExtendedDebugLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridExtendedDebugLog.ShowEditingIcon = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // lblConnectedTransport
            // 
            resources.ApplyResources(this.lblConnectedTransport, "lblConnectedTransport");
            this.lblConnectedTransport.Name = "lblConnectedTransport";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // logfile_textbox
            // 
            resources.ApplyResources(this.logfile_textbox, "logfile_textbox");
            this.logfile_textbox.Name = "logfile_textbox";
            this.logfile_textbox.TextChanged += new System.EventHandler(this.logfile_textbox_TextChanged);
            // 
            // chkLogToFile
            // 
            resources.ApplyResources(this.chkLogToFile, "chkLogToFile");
            this.chkLogToFile.Name = "chkLogToFile";
            this.chkLogToFile.UseVisualStyleBackColor = true;
            this.chkLogToFile.CheckedChanged += new System.EventHandler(this.chkLogToFile_CheckedChanged);
            // 
            // btnStartLogging
            // 
            resources.ApplyResources(this.btnStartLogging, "btnStartLogging");
            this.btnStartLogging.Name = "btnStartLogging";
            this.btnStartLogging.UseVisualStyleBackColor = true;
            this.btnStartLogging.Click += new System.EventHandler(this.btnStartLogging_click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chkLogToFile);
            this.Controls.Add(this.logfile_textbox);
            this.Controls.Add(this.btnStartLogging);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblConnectedTransport);
            this.Controls.Add(this.tabControl);
            this.Name = "ConfiguratorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfiguratorForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabConfigRepeater.ResumeLayout(false);
            this.tabConfigRepeater.PerformLayout();
            this.tabControlConfigRepeater.ResumeLayout(false);
            this.tabConfigRepeaterBasic.ResumeLayout(false);
            this.tabConfigRepeaterBasic.PerformLayout();
            this.tabControlConfigRepeaterAccessGroups.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabConfigRepeaterTimers.ResumeLayout(false);
            this.tabControlConfigRepeaterSuppressionTimers.ResumeLayout(false);
            this.tabConfigRepeaterListenTimers.ResumeLayout(false);
            this.tabConfigRepeaterListenTimers.PerformLayout();
            this.tabConfigRepeaterSuppressionTimerGlobal.ResumeLayout(false);
            this.tabConfigRepeaterSuppressionTimerGlobal.PerformLayout();
            this.tabConfigRepeaterSuppressionTimerIndexes.ResumeLayout(false);
            this.tabConfigRepeaterSuppressionTimerIndexes.PerformLayout();
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.ResumeLayout(false);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConfigRepeaterDeviceTypeSuppressionTimers)).EndInit();
            this.tabConfigRepeaterSuppressionTimerCustomMeters.ResumeLayout(false);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.PerformLayout();
            this.tabConfigRepeaterRouting.ResumeLayout(false);
            this.tabControlConfigRepeaterRouting.ResumeLayout(false);
            this.tabConfigRepeaterRoutingGeneral.ResumeLayout(false);
            this.tabConfigRepeaterRoutingGeneral.PerformLayout();
            this.tabConfigRepeaterRoutingManufacturerSettings.ResumeLayout(false);
            this.tabConfigRepeaterRoutingManufacturerSettings.PerformLayout();
            this.tabConfigRepeaterManualMeters.ResumeLayout(false);
            this.tabConfigRepeaterManualMeters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConfigRepeaterManualMeters)).EndInit();
            this.tabConfigRepeaterClock.ResumeLayout(false);
            this.tabConfigRepeaterClock.PerformLayout();
            this.tabConfigRepeaterModemComm.ResumeLayout(false);
            this.tabControlConfigRepeaterModemComm.ResumeLayout(false);
            this.tabPageConfigRepeaterModemCommSettings.ResumeLayout(false);
            this.tabPageConfigRepeaterModemCommSettings.PerformLayout();
            this.tabPageConfigRepeaterModemCommTimers.ResumeLayout(false);
            this.tabPageConfigRepeaterModemCommTimers.PerformLayout();
            this.tabPageConfigRepeaterModemCommEthernet.ResumeLayout(false);
            this.tabPageConfigRepeaterModemCommEthernet.PerformLayout();
            this.tabPageConfigRepeaterModemCommCertificates.ResumeLayout(false);
            this.groupConfigRepeaterBridgeCertificateAdd.ResumeLayout(false);
            this.groupConfigRepeaterBridgeCertificateAdd.PerformLayout();
            this.groupConfigRepeaterBridgeCertificateStatus.ResumeLayout(false);
            this.groupConfigRepeaterBridgeCertificateStatus.PerformLayout();
            this.tabPageConfigRepeaterModemCommFirmware.ResumeLayout(false);
            this.tabPageConfigRepeaterModemCommFirmware.PerformLayout();
            this.tabPageConfigRepeaterModemCommExtensionCard.ResumeLayout(false);
            this.tabPageConfigRepeaterModemCommExtensionCard.PerformLayout();
            this.tabControlConfigRepeaterBridgeExtensionCardPulse.ResumeLayout(false);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.ResumeLayout(false);
            this.tabConfigureRepeaterExtensionCardsPulseCounterSettings.PerformLayout();
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.ResumeLayout(false);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort1.PerformLayout();
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.ResumeLayout(false);
            this.groupConfigRepeaterBridgeExtensionCardPulsePort0.PerformLayout();
            this.tabConfigRepeaterMioty.ResumeLayout(false);
            this.tabConfigRepeaterMioty.PerformLayout();
            this.tabConfigPulseMeter.ResumeLayout(false);
            this.tabConfigPulseMeter.PerformLayout();
            this.tabConfigPulseCounter.ResumeLayout(false);
            this.tabConfigPulseCounter.PerformLayout();
            this.tabConfigModbusMaster.ResumeLayout(false);
            this.tabConfigModbusMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridConfigModbusMasterSettings)).EndInit();
            this.tabPacketSnifferV2.ResumeLayout(false);
            this.tabPacketSnifferV2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCompleteLog)).EndInit();
            this.tabFiltering.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMeters)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEncryptionKeys)).EndInit();
            this.tabCustomControl.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabExtendedDebug.ResumeLayout(false);
            this.tabExtendedDebug.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridExtendedDebugLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
