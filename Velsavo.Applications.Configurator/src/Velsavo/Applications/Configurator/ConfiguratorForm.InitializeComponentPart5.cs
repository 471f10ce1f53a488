/*
 * Lays out repeater configuration controls from localized resources and attaches their event
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        /// <summary>
        /// Expects every referenced control to exist already, since it never constructs them.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
            //
            // lblConfigRepeaterNetworkInterfacePolicyNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterNetworkInterfacePolicyNotSupported, "lblConfigRepeaterNetworkInterfacePolicyNotSupported");
            this.lblConfigRepeaterNetworkInterfacePolicyNotSupported.Name = "lblConfigRepeaterNetworkInterfacePolicyNotSupported";
            //
            // lblConfigRepeaterNetworkInterface
            //
            resources.ApplyResources(this.lblConfigRepeaterNetworkInterface, "lblConfigRepeaterNetworkInterface");
            this.lblConfigRepeaterNetworkInterface.Name = "lblConfigRepeaterNetworkInterface";
            //
            // label193
            //
            resources.ApplyResources(this.label193, "label193");
            this.label193.Name = "label193";
            //
            // label31
            //
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            //
            // comboConfigRepeaterNetworkInterfacePolicy
            //
            this.comboConfigRepeaterNetworkInterfacePolicy.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterNetworkInterfacePolicy, "comboConfigRepeaterNetworkInterfacePolicy");
            this.comboConfigRepeaterNetworkInterfacePolicy.Name = "comboConfigRepeaterNetworkInterfacePolicy";
            //
            // lblConfigureRepeaterTlsWarning
            //
            resources.ApplyResources(this.lblConfigureRepeaterTlsWarning, "lblConfigureRepeaterTlsWarning");
            this.lblConfigureRepeaterTlsWarning.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblConfigureRepeaterTlsWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblConfigureRepeaterTlsWarning.ForeColor = System.Drawing.Color.Red;
            this.lblConfigureRepeaterTlsWarning.Name = "lblConfigureRepeaterTlsWarning";
            //
            // label131
            //
            resources.ApplyResources(this.label131, "label131");
            this.label131.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label131.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label131.Name = "label131";
            //
            // label187
            //
            resources.ApplyResources(this.label187, "label187");
            this.label187.Name = "label187";
            //
            // comboConfigureRepeaterModemTransportType
            //
            this.comboConfigureRepeaterModemTransportType.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigureRepeaterModemTransportType, "comboConfigureRepeaterModemTransportType");
            this.comboConfigureRepeaterModemTransportType.Name = "comboConfigureRepeaterModemTransportType";
            this.comboConfigureRepeaterModemTransportType.SelectedIndexChanged += new System.EventHandler(this.comboConfigureRepeaterModemTransportType_SelectedIndexChanged);
            //
            // lblConfigRepeaterModemVersionNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterModemVersionNotSupported, "lblConfigRepeaterModemVersionNotSupported");
            this.lblConfigRepeaterModemVersionNotSupported.Name = "lblConfigRepeaterModemVersionNotSupported";
            //
            // lblConfigRepeaterModemVersion
            //
            resources.ApplyResources(this.lblConfigRepeaterModemVersion, "lblConfigRepeaterModemVersion");
            this.lblConfigRepeaterModemVersion.Name = "lblConfigRepeaterModemVersion";
            //
            // label185
            //
            resources.ApplyResources(this.label185, "label185");
            this.label185.Name = "label185";
            //
            // lblConfigRepeaterModemCommAlwaysOnlineNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterModemCommAlwaysOnlineNotSupported, "lblConfigRepeaterModemCommAlwaysOnlineNotSupported");
            this.lblConfigRepeaterModemCommAlwaysOnlineNotSupported.Name = "lblConfigRepeaterModemCommAlwaysOnlineNotSupported";
            //
            // btnConfigRepeaterFactoryReset
            //
            this.btnConfigRepeaterFactoryReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnConfigRepeaterFactoryReset.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.btnConfigRepeaterFactoryReset, "btnConfigRepeaterFactoryReset");
            this.btnConfigRepeaterFactoryReset.Name = "btnConfigRepeaterFactoryReset";
            this.btnConfigRepeaterFactoryReset.UseVisualStyleBackColor = false;
            this.btnConfigRepeaterFactoryReset.Click += new System.EventHandler(this.btnFactoryResetRepeater_Click);
            //
            // lblConfigRepeaterModemCommParam
            //
            resources.ApplyResources(this.lblConfigRepeaterModemCommParam, "lblConfigRepeaterModemCommParam");
            this.lblConfigRepeaterModemCommParam.Name = "lblConfigRepeaterModemCommParam";
            //
            // lblConfigRepeaterGprsEnabledNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterGprsEnabledNotSupported, "lblConfigRepeaterGprsEnabledNotSupported");
            this.lblConfigRepeaterGprsEnabledNotSupported.Name = "lblConfigRepeaterGprsEnabledNotSupported";
            //
            // checkConfigureRepeaterSni
            //
            resources.ApplyResources(this.checkConfigureRepeaterSni, "checkConfigureRepeaterSni");
            this.checkConfigureRepeaterSni.Name = "checkConfigureRepeaterSni";
            //
            // label143
            //
            resources.ApplyResources(this.label143, "label143");
            this.label143.Name = "label143";
            //
            // chkConfigRepeaterGprsEnabled
            //
            resources.ApplyResources(this.chkConfigRepeaterGprsEnabled, "chkConfigRepeaterGprsEnabled");
            this.chkConfigRepeaterGprsEnabled.Name = "chkConfigRepeaterGprsEnabled";
            this.chkConfigRepeaterGprsEnabled.UseVisualStyleBackColor = true;
            //
            // label62
            //
            resources.ApplyResources(this.label62, "label62");
            this.label62.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label62.Name = "label62";
            //
            // comboConfigureRepeaterAuthmode
            //
            resources.ApplyResources(this.comboConfigureRepeaterAuthmode, "comboConfigureRepeaterAuthmode");
            this.comboConfigureRepeaterAuthmode.Name = "comboConfigureRepeaterAuthmode";
            //
            // label128
            //
            resources.ApplyResources(this.label128, "label128");
            this.label128.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label128.Name = "label128";
            //
            // txtConfigRepeaterModemCommSettingsPort
            //
            resources.ApplyResources(this.txtConfigRepeaterModemCommSettingsPort, "txtConfigRepeaterModemCommSettingsPort");
            this.txtConfigRepeaterModemCommSettingsPort.Name = "txtConfigRepeaterModemCommSettingsPort";
            //
            // label61
            //
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            //
            // lblConfigRepeaterServerPort
            //
            resources.ApplyResources(this.lblConfigRepeaterServerPort, "lblConfigRepeaterServerPort");
            this.lblConfigRepeaterServerPort.Name = "lblConfigRepeaterServerPort";
            //
            // label30
            //
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            //
            // txtConfigRepeaterModemCommSettingsHost
            //
            resources.ApplyResources(this.txtConfigRepeaterModemCommSettingsHost, "txtConfigRepeaterModemCommSettingsHost");
            this.txtConfigRepeaterModemCommSettingsHost.Name = "txtConfigRepeaterModemCommSettingsHost";
            //
            // txtConfigRepeaterModemCommSettingsPassword
            //
            resources.ApplyResources(this.txtConfigRepeaterModemCommSettingsPassword, "txtConfigRepeaterModemCommSettingsPassword");
            this.txtConfigRepeaterModemCommSettingsPassword.Name = "txtConfigRepeaterModemCommSettingsPassword";
            //
            // label64
            //
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            //
            // label63
            //
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            //
            // txtConfigRepeaterModemCommSettingsUsername
            //
            resources.ApplyResources(this.txtConfigRepeaterModemCommSettingsUsername, "txtConfigRepeaterModemCommSettingsUsername");
            this.txtConfigRepeaterModemCommSettingsUsername.Name = "txtConfigRepeaterModemCommSettingsUsername";
            //
            // lblConfigRepeaterServerHostNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterServerHostNotSupported, "lblConfigRepeaterServerHostNotSupported");
            this.lblConfigRepeaterServerHostNotSupported.Name = "lblConfigRepeaterServerHostNotSupported";
            //
            // lblConfigRepeaterServerUsernameNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterServerUsernameNotSupported, "lblConfigRepeaterServerUsernameNotSupported");
            this.lblConfigRepeaterServerUsernameNotSupported.Name = "lblConfigRepeaterServerUsernameNotSupported";
            //
            // lblConfigRepeaterServerPasswordNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterServerPasswordNotSupported, "lblConfigRepeaterServerPasswordNotSupported");
            this.lblConfigRepeaterServerPasswordNotSupported.Name = "lblConfigRepeaterServerPasswordNotSupported";
            //
            // txtConfigRepeaterModemCommParam
            //
            resources.ApplyResources(this.txtConfigRepeaterModemCommParam, "txtConfigRepeaterModemCommParam");
            this.txtConfigRepeaterModemCommParam.Name = "txtConfigRepeaterModemCommParam";
            //
            // lblConfigRepeaterMqttTopicPrefixNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterMqttTopicPrefixNotSupported, "lblConfigRepeaterMqttTopicPrefixNotSupported");
            this.lblConfigRepeaterMqttTopicPrefixNotSupported.Name = "lblConfigRepeaterMqttTopicPrefixNotSupported";
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            //
            // label125
            //
            resources.ApplyResources(this.label125, "label125");
            this.label125.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label125.Name = "label125";
            //
            // label126
            //
            resources.ApplyResources(this.label126, "label126");
            this.label126.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label126.Name = "label126";
            //
            // label127
            //
            resources.ApplyResources(this.label127, "label127");
            this.label127.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label127.Name = "label127";
            //
            // lblConfigRepeaterInternetSecurityNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterInternetSecurityNotSupported, "lblConfigRepeaterInternetSecurityNotSupported");
            this.lblConfigRepeaterInternetSecurityNotSupported.Name = "lblConfigRepeaterInternetSecurityNotSupported";
            //
            // comboConfigureRepeaterTls
            //
            this.comboConfigureRepeaterTls.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigureRepeaterTls, "comboConfigureRepeaterTls");
            this.comboConfigureRepeaterTls.Name = "comboConfigureRepeaterTls";
            this.comboConfigureRepeaterTls.SelectedIndexChanged += new System.EventHandler(this.comboConfigureRepeaterTls_SelectedIndexChanged);
            //
            // label96
            //
            resources.ApplyResources(this.label96, "label96");
            this.label96.Name = "label96";
            //
            // txtConfigRepeaterNtp
            //
            resources.ApplyResources(this.txtConfigRepeaterNtp, "txtConfigRepeaterNtp");
            this.txtConfigRepeaterNtp.Name = "txtConfigRepeaterNtp";
            //
            // label95
            //
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            //
            // label71
            //
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            //
            // txtConfigRepeaterApn
            //
            resources.ApplyResources(this.txtConfigRepeaterApn, "txtConfigRepeaterApn");
            this.txtConfigRepeaterApn.Name = "txtConfigRepeaterApn";
            //
            // lblConfigRepeaterApnNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterApnNotSupported, "lblConfigRepeaterApnNotSupported");
            this.lblConfigRepeaterApnNotSupported.Name = "lblConfigRepeaterApnNotSupported";
            //
            // lblConfigRepeaterNtpNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterNtpNotSupported, "lblConfigRepeaterNtpNotSupported");
            this.lblConfigRepeaterNtpNotSupported.Name = "lblConfigRepeaterNtpNotSupported";
            //
            // label66
            //
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            //
            // chkConfigRepeaterModemCommAlwaysOnline
            //
            resources.ApplyResources(this.chkConfigRepeaterModemCommAlwaysOnline, "chkConfigRepeaterModemCommAlwaysOnline");
            this.chkConfigRepeaterModemCommAlwaysOnline.Name = "chkConfigRepeaterModemCommAlwaysOnline";
            this.chkConfigRepeaterModemCommAlwaysOnline.UseVisualStyleBackColor = true;
            //
            // tabPageConfigRepeaterModemCommTimers
            //
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterMinModemUploadTimeIntervalLegend);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigureRepeaterMinModemUploadIntervalNotSupported);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.txtConfigureRepeaterMinModemUploadInterval);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterRandomModemUploadTimeNotSupported);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigureRepeaterModemUploadTimeIntervalNotSupported);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.label183);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.label177);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.comboConfigureRepeaterModemUploadTimeInterval);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.label25);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.label176);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.label169);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterModemUploadTimeRepeatWeeklyDays);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.comboConfigRepeaterModemUploadTimeRepeatWeekly);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterModemUploadTimeTimerNotSupported);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterRandomModemUploadMinutesLegend);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.lblConfigRepeaterModemUploadTimeWeekday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.txtConfigureRepeaterRandomModemUploadTime);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.datePickerConfigRepeaterModemUploadTime);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.label173);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdaySunday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdayThursday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdayMonday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdayWednesday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdaySaturday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdayFriday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeWeekdayTuesday);
            this.tabPageConfigRepeaterModemCommTimers.Controls.Add(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20);
            resources.ApplyResources(this.tabPageConfigRepeaterModemCommTimers, "tabPageConfigRepeaterModemCommTimers");
            this.tabPageConfigRepeaterModemCommTimers.Name = "tabPageConfigRepeaterModemCommTimers";
            this.tabPageConfigRepeaterModemCommTimers.UseVisualStyleBackColor = true;
            //
            // lblConfigRepeaterMinModemUploadTimeIntervalLegend
            //
            resources.ApplyResources(this.lblConfigRepeaterMinModemUploadTimeIntervalLegend, "lblConfigRepeaterMinModemUploadTimeIntervalLegend");
            this.lblConfigRepeaterMinModemUploadTimeIntervalLegend.Name = "lblConfigRepeaterMinModemUploadTimeIntervalLegend";
            //
            // lblConfigureRepeaterMinModemUploadIntervalNotSupported
            //
            resources.ApplyResources(this.lblConfigureRepeaterMinModemUploadIntervalNotSupported, "lblConfigureRepeaterMinModemUploadIntervalNotSupported");
            this.lblConfigureRepeaterMinModemUploadIntervalNotSupported.Name = "lblConfigureRepeaterMinModemUploadIntervalNotSupported";
            //
            // txtConfigureRepeaterMinModemUploadInterval
            //
            resources.ApplyResources(this.txtConfigureRepeaterMinModemUploadInterval, "txtConfigureRepeaterMinModemUploadInterval");
            this.txtConfigureRepeaterMinModemUploadInterval.Name = "txtConfigureRepeaterMinModemUploadInterval";
            //
            // lblConfigRepeaterRandomModemUploadTimeNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterRandomModemUploadTimeNotSupported, "lblConfigRepeaterRandomModemUploadTimeNotSupported");
            this.lblConfigRepeaterRandomModemUploadTimeNotSupported.Name = "lblConfigRepeaterRandomModemUploadTimeNotSupported";
            //
            // lblConfigureRepeaterModemUploadTimeIntervalNotSupported
            //
            resources.ApplyResources(this.lblConfigureRepeaterModemUploadTimeIntervalNotSupported, "lblConfigureRepeaterModemUploadTimeIntervalNotSupported");
            this.lblConfigureRepeaterModemUploadTimeIntervalNotSupported.Name = "lblConfigureRepeaterModemUploadTimeIntervalNotSupported";
            //
            // label183
            //
            resources.ApplyResources(this.label183, "label183");
            this.label183.Name = "label183";
            //
            // btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear
            //
            resources.ApplyResources(this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear, "btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear");
            this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear.Name = "btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear";
            this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear.Click += new System.EventHandler(this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysClear_Click);
            //
            // btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll
            //
            resources.ApplyResources(this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll, "btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll");
            this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll.Name = "btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll";
            this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll.Click += new System.EventHandler(this.btnConfigRepeaterModemUploadTimeRepeatWeeklyDaysSelectAll_Click);
            //
            // label177
            //
            resources.ApplyResources(this.label177, "label177");
            this.label177.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label177.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label177.Name = "label177";
            //
            // lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported, "lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported");
            this.lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported.Name = "lblConfigRepeaterModemUploadTimeRepeatWeeklyNotSupported";
            //
            // comboConfigureRepeaterModemUploadTimeInterval
            //
            this.comboConfigureRepeaterModemUploadTimeInterval.FormattingEnabled = true;
            this.comboConfigureRepeaterModemUploadTimeInterval.Items.AddRange(new object[] {
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items1"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items2"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items3"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items4"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items5"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items6"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items7"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items8"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items9"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items10"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items11"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items12"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items13"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items14"),
            resources.GetString("comboConfigureRepeaterModemUploadTimeInterval.Items15")});
            resources.ApplyResources(this.comboConfigureRepeaterModemUploadTimeInterval, "comboConfigureRepeaterModemUploadTimeInterval");
            this.comboConfigureRepeaterModemUploadTimeInterval.Name = "comboConfigureRepeaterModemUploadTimeInterval";
            //
            // label25
            //
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays6.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays5.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays7.UseVisualStyleBackColor = true;
            //
            // label176
            //
            resources.ApplyResources(this.label176, "label176");
            this.label176.Name = "label176";
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays4.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays8.UseVisualStyleBackColor = true;
            //
            // label169
            //
            resources.ApplyResources(this.label169, "label169");
            this.label169.Name = "label169";
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays3.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays9.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays31.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays2.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays10.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays30.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays1.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays11.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays29.UseVisualStyleBackColor = true;
            //
            // lblConfigRepeaterModemUploadTimeRepeatWeeklyDays
            //
            resources.ApplyResources(this.lblConfigRepeaterModemUploadTimeRepeatWeeklyDays, "lblConfigRepeaterModemUploadTimeRepeatWeeklyDays");
            this.lblConfigRepeaterModemUploadTimeRepeatWeeklyDays.Name = "lblConfigRepeaterModemUploadTimeRepeatWeeklyDays";
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays12.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays28.UseVisualStyleBackColor = true;
            //
            // comboConfigRepeaterModemUploadTimeRepeatWeekly
            //
            this.comboConfigRepeaterModemUploadTimeRepeatWeekly.FormattingEnabled = true;
            this.comboConfigRepeaterModemUploadTimeRepeatWeekly.Items.AddRange(new object[] {
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items1"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items2"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items3"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items4"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items5"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items6"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items7"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items8"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items9"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items10"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items11"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items12"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items13"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items14"),
            resources.GetString("comboConfigRepeaterModemUploadTimeRepeatWeekly.Items15")});
            resources.ApplyResources(this.comboConfigRepeaterModemUploadTimeRepeatWeekly, "comboConfigRepeaterModemUploadTimeRepeatWeekly");
            this.comboConfigRepeaterModemUploadTimeRepeatWeekly.Name = "comboConfigRepeaterModemUploadTimeRepeatWeekly";
            this.comboConfigRepeaterModemUploadTimeRepeatWeekly.SelectedIndexChanged += new System.EventHandler(this.comboConfigRepeaterModemUploadTimeRepeatWeekly_SelectedIndexChanged);
            //
            // lblConfigRepeaterModemUploadTimeTimerNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterModemUploadTimeTimerNotSupported, "lblConfigRepeaterModemUploadTimeTimerNotSupported");
            this.lblConfigRepeaterModemUploadTimeTimerNotSupported.Name = "lblConfigRepeaterModemUploadTimeTimerNotSupported";
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays13.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays27.UseVisualStyleBackColor = true;
            //
            // lblConfigRepeaterRandomModemUploadMinutesLegend
            //
            resources.ApplyResources(this.lblConfigRepeaterRandomModemUploadMinutesLegend, "lblConfigRepeaterRandomModemUploadMinutesLegend");
            this.lblConfigRepeaterRandomModemUploadMinutesLegend.Name = "lblConfigRepeaterRandomModemUploadMinutesLegend";
            //
            // lblConfigRepeaterModemUploadTimeWeekday
            //
            resources.ApplyResources(this.lblConfigRepeaterModemUploadTimeWeekday, "lblConfigRepeaterModemUploadTimeWeekday");
            this.lblConfigRepeaterModemUploadTimeWeekday.Name = "lblConfigRepeaterModemUploadTimeWeekday";
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays14.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays26.UseVisualStyleBackColor = true;
            //
            // txtConfigureRepeaterRandomModemUploadTime
            //
            resources.ApplyResources(this.txtConfigureRepeaterRandomModemUploadTime, "txtConfigureRepeaterRandomModemUploadTime");
            this.txtConfigureRepeaterRandomModemUploadTime.Name = "txtConfigureRepeaterRandomModemUploadTime";
            //
            // datePickerConfigRepeaterModemUploadTime
            //
            resources.ApplyResources(this.datePickerConfigRepeaterModemUploadTime, "datePickerConfigRepeaterModemUploadTime");
            this.datePickerConfigRepeaterModemUploadTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigRepeaterModemUploadTime.Name = "datePickerConfigRepeaterModemUploadTime";
            this.datePickerConfigRepeaterModemUploadTime.ShowCheckBox = true;
            this.datePickerConfigRepeaterModemUploadTime.ShowUpDown = true;
            this.datePickerConfigRepeaterModemUploadTime.ValueChanged += new System.EventHandler(this.checkConfigRepeaterModemUploadTime_CheckedChanged);
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays15.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays25.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays16.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays24.UseVisualStyleBackColor = true;
            //
            // label173
            //
            resources.ApplyResources(this.label173, "label173");
            this.label173.Name = "label173";
            //
            // checkConfigRepeaterModemUploadTimeWeekdaySunday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdaySunday, "checkConfigRepeaterModemUploadTimeWeekdaySunday");
            this.checkConfigRepeaterModemUploadTimeWeekdaySunday.Name = "checkConfigRepeaterModemUploadTimeWeekdaySunday";
            this.checkConfigRepeaterModemUploadTimeWeekdaySunday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays17.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays23.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeWeekdayThursday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdayThursday, "checkConfigRepeaterModemUploadTimeWeekdayThursday");
            this.checkConfigRepeaterModemUploadTimeWeekdayThursday.Name = "checkConfigRepeaterModemUploadTimeWeekdayThursday";
            this.checkConfigRepeaterModemUploadTimeWeekdayThursday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeWeekdayMonday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdayMonday, "checkConfigRepeaterModemUploadTimeWeekdayMonday");
            this.checkConfigRepeaterModemUploadTimeWeekdayMonday.Name = "checkConfigRepeaterModemUploadTimeWeekdayMonday";
            this.checkConfigRepeaterModemUploadTimeWeekdayMonday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays18.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays22.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeWeekdayWednesday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdayWednesday, "checkConfigRepeaterModemUploadTimeWeekdayWednesday");
            this.checkConfigRepeaterModemUploadTimeWeekdayWednesday.Name = "checkConfigRepeaterModemUploadTimeWeekdayWednesday";
            this.checkConfigRepeaterModemUploadTimeWeekdayWednesday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeWeekdaySaturday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdaySaturday, "checkConfigRepeaterModemUploadTimeWeekdaySaturday");
            this.checkConfigRepeaterModemUploadTimeWeekdaySaturday.Name = "checkConfigRepeaterModemUploadTimeWeekdaySaturday";
            this.checkConfigRepeaterModemUploadTimeWeekdaySaturday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays19.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays21.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeWeekdayFriday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdayFriday, "checkConfigRepeaterModemUploadTimeWeekdayFriday");
            this.checkConfigRepeaterModemUploadTimeWeekdayFriday.Name = "checkConfigRepeaterModemUploadTimeWeekdayFriday";
            this.checkConfigRepeaterModemUploadTimeWeekdayFriday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeWeekdayTuesday
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeWeekdayTuesday, "checkConfigRepeaterModemUploadTimeWeekdayTuesday");
            this.checkConfigRepeaterModemUploadTimeWeekdayTuesday.Name = "checkConfigRepeaterModemUploadTimeWeekdayTuesday";
            this.checkConfigRepeaterModemUploadTimeWeekdayTuesday.UseVisualStyleBackColor = true;
            //
            // checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20
            //
            resources.ApplyResources(this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20, "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20");
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20.Name = "checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20";
            this.checkConfigRepeaterModemUploadTimeRepeatWeeklyDays20.UseVisualStyleBackColor = true;
            //
            // tabPageConfigRepeaterModemCommEthernet
            //
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.btnConfigRepeaterRefreshEthernetSettings);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.txtConfigRepeaterNetworkMask);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label139);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label138);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label137);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.txtConfigRepeaterIpAddress);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.txtConfigRepeaterStandardGatewayAddress);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label136);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label135);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.txtConfigRepeaterMacAddress);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterIpAddressNotSupported);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterNetworkMaskNotSupported);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterMacAddressNotSupported);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterStandardGatewayAddressNotSupported);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label142);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.chkConfigRepeaterDhcpEnabled);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterDhcpEnabledNotSupported);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.txtConfigRepeaterNetworkStatus);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label132);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterNetworkStatusNotSupported);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.txtConfigRepeaterDnsAddress);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.label22);
            this.tabPageConfigRepeaterModemCommEthernet.Controls.Add(this.lblConfigRepeaterDnsAddressNotSupported);
            resources.ApplyResources(this.tabPageConfigRepeaterModemCommEthernet, "tabPageConfigRepeaterModemCommEthernet");
            this.tabPageConfigRepeaterModemCommEthernet.Name = "tabPageConfigRepeaterModemCommEthernet";
            this.tabPageConfigRepeaterModemCommEthernet.UseVisualStyleBackColor = true;
            //
            // btnConfigRepeaterRefreshEthernetSettings
            //
            resources.ApplyResources(this.btnConfigRepeaterRefreshEthernetSettings, "btnConfigRepeaterRefreshEthernetSettings");
            this.btnConfigRepeaterRefreshEthernetSettings.Name = "btnConfigRepeaterRefreshEthernetSettings";
            this.btnConfigRepeaterRefreshEthernetSettings.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterRefreshEthernetSettings.Click += new System.EventHandler(this.btnConfigRepeaterRefreshEthernetSettings_Click);
            //
            // txtConfigRepeaterNetworkMask
            //
            resources.ApplyResources(this.txtConfigRepeaterNetworkMask, "txtConfigRepeaterNetworkMask");
            this.txtConfigRepeaterNetworkMask.Name = "txtConfigRepeaterNetworkMask";
            //
            // label139
            //
            resources.ApplyResources(this.label139, "label139");
            this.label139.Name = "label139";
            //
            // label138
            //
            resources.ApplyResources(this.label138, "label138");
            this.label138.Name = "label138";
            //
            // label137
            //
            resources.ApplyResources(this.label137, "label137");
            this.label137.Name = "label137";
            //
            // txtConfigRepeaterIpAddress
            //
            resources.ApplyResources(this.txtConfigRepeaterIpAddress, "txtConfigRepeaterIpAddress");
            this.txtConfigRepeaterIpAddress.Name = "txtConfigRepeaterIpAddress";
            //
            // txtConfigRepeaterStandardGatewayAddress
            //
            resources.ApplyResources(this.txtConfigRepeaterStandardGatewayAddress, "txtConfigRepeaterStandardGatewayAddress");
            this.txtConfigRepeaterStandardGatewayAddress.Name = "txtConfigRepeaterStandardGatewayAddress";
            //
            // label136
            //
            resources.ApplyResources(this.label136, "label136");
            this.label136.Name = "label136";
            //
            // label135
            //
            resources.ApplyResources(this.label135, "label135");
            this.label135.Name = "label135";
            //
            // txtConfigRepeaterMacAddress
            //
            resources.ApplyResources(this.txtConfigRepeaterMacAddress, "txtConfigRepeaterMacAddress");
            this.txtConfigRepeaterMacAddress.Name = "txtConfigRepeaterMacAddress";
            //
            // lblConfigRepeaterIpAddressNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterIpAddressNotSupported, "lblConfigRepeaterIpAddressNotSupported");
            this.lblConfigRepeaterIpAddressNotSupported.Name = "lblConfigRepeaterIpAddressNotSupported";
            //
            // lblConfigRepeaterNetworkMaskNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterNetworkMaskNotSupported, "lblConfigRepeaterNetworkMaskNotSupported");
            this.lblConfigRepeaterNetworkMaskNotSupported.Name = "lblConfigRepeaterNetworkMaskNotSupported";
            //
            // lblConfigRepeaterMacAddressNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterMacAddressNotSupported, "lblConfigRepeaterMacAddressNotSupported");
            this.lblConfigRepeaterMacAddressNotSupported.Name = "lblConfigRepeaterMacAddressNotSupported";
            //
            // lblConfigRepeaterStandardGatewayAddressNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterStandardGatewayAddressNotSupported, "lblConfigRepeaterStandardGatewayAddressNotSupported");
            this.lblConfigRepeaterStandardGatewayAddressNotSupported.Name = "lblConfigRepeaterStandardGatewayAddressNotSupported";
            //
            // label142
            //
            resources.ApplyResources(this.label142, "label142");
            this.label142.Name = "label142";
            //
            // chkConfigRepeaterDhcpEnabled
            //
            resources.ApplyResources(this.chkConfigRepeaterDhcpEnabled, "chkConfigRepeaterDhcpEnabled");
            this.chkConfigRepeaterDhcpEnabled.Name = "chkConfigRepeaterDhcpEnabled";
            this.chkConfigRepeaterDhcpEnabled.UseVisualStyleBackColor = true;
            //
            // lblConfigRepeaterDhcpEnabledNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterDhcpEnabledNotSupported, "lblConfigRepeaterDhcpEnabledNotSupported");
            this.lblConfigRepeaterDhcpEnabledNotSupported.Name = "lblConfigRepeaterDhcpEnabledNotSupported";
            //
            // txtConfigRepeaterNetworkStatus
            //
            resources.ApplyResources(this.txtConfigRepeaterNetworkStatus, "txtConfigRepeaterNetworkStatus");
            this.txtConfigRepeaterNetworkStatus.Name = "txtConfigRepeaterNetworkStatus";
            //
            // label132
            //
            resources.ApplyResources(this.label132, "label132");
            this.label132.Name = "label132";
            //
            // lblConfigRepeaterNetworkStatusNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterNetworkStatusNotSupported, "lblConfigRepeaterNetworkStatusNotSupported");
            this.lblConfigRepeaterNetworkStatusNotSupported.Name = "lblConfigRepeaterNetworkStatusNotSupported";
            //
            // txtConfigRepeaterDnsAddress
            //
            resources.ApplyResources(this.txtConfigRepeaterDnsAddress, "txtConfigRepeaterDnsAddress");
            this.txtConfigRepeaterDnsAddress.Name = "txtConfigRepeaterDnsAddress";
            //
            // label22
            //
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            //
            // lblConfigRepeaterDnsAddressNotSupported
            //
            resources.ApplyResources(this.lblConfigRepeaterDnsAddressNotSupported, "lblConfigRepeaterDnsAddressNotSupported");
            this.lblConfigRepeaterDnsAddressNotSupported.Name = "lblConfigRepeaterDnsAddressNotSupported";
            //
            // tabPageConfigRepeaterModemCommCertificates
            //
            this.tabPageConfigRepeaterModemCommCertificates.Controls.Add(this.groupConfigRepeaterBridgeCertificateAdd);
            this.tabPageConfigRepeaterModemCommCertificates.Controls.Add(this.groupConfigRepeaterBridgeCertificateStatus);
            resources.ApplyResources(this.tabPageConfigRepeaterModemCommCertificates, "tabPageConfigRepeaterModemCommCertificates");
            this.tabPageConfigRepeaterModemCommCertificates.Name = "tabPageConfigRepeaterModemCommCertificates";
            this.tabPageConfigRepeaterModemCommCertificates.UseVisualStyleBackColor = true;
            //
            // groupConfigRepeaterBridgeCertificateAdd
            //
            this.groupConfigRepeaterBridgeCertificateAdd.Controls.Add(this.label168);
            this.groupConfigRepeaterBridgeCertificateAdd.Controls.Add(this.btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse);
            this.groupConfigRepeaterBridgeCertificateAdd.Controls.Add(this.txtConfigRepeaterBridgeCertificatesAddCertificateLocation);
            this.groupConfigRepeaterBridgeCertificateAdd.Controls.Add(this.label167);
            this.groupConfigRepeaterBridgeCertificateAdd.Controls.Add(this.comboConfigRepeaterBridgeCertificatesAddCertificateType);
            this.groupConfigRepeaterBridgeCertificateAdd.Controls.Add(this.btnConfigRepeaterBridgeCertificatesAddCertificate);
            resources.ApplyResources(this.groupConfigRepeaterBridgeCertificateAdd, "groupConfigRepeaterBridgeCertificateAdd");
            this.groupConfigRepeaterBridgeCertificateAdd.Name = "groupConfigRepeaterBridgeCertificateAdd";
            this.groupConfigRepeaterBridgeCertificateAdd.TabStop = false;
            //
            // label168
            //
            resources.ApplyResources(this.label168, "label168");
            this.label168.Name = "label168";
            //
            // btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse
            //
            resources.ApplyResources(this.btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse, "btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse");
            this.btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse.Name = "btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse";
            this.btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse.Click += new System.EventHandler(this.btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse_Click);
            //
            // txtConfigRepeaterBridgeCertificatesAddCertificateLocation
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesAddCertificateLocation, "txtConfigRepeaterBridgeCertificatesAddCertificateLocation");
            this.txtConfigRepeaterBridgeCertificatesAddCertificateLocation.Name = "txtConfigRepeaterBridgeCertificatesAddCertificateLocation";
            //
            // label167
            //
            resources.ApplyResources(this.label167, "label167");
            this.label167.Name = "label167";
            //
            // comboConfigRepeaterBridgeCertificatesAddCertificateType
            //
            this.comboConfigRepeaterBridgeCertificatesAddCertificateType.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterBridgeCertificatesAddCertificateType, "comboConfigRepeaterBridgeCertificatesAddCertificateType");
            this.comboConfigRepeaterBridgeCertificatesAddCertificateType.Name = "comboConfigRepeaterBridgeCertificatesAddCertificateType";
            //
            // btnConfigRepeaterBridgeCertificatesAddCertificate
            //
            resources.ApplyResources(this.btnConfigRepeaterBridgeCertificatesAddCertificate, "btnConfigRepeaterBridgeCertificatesAddCertificate");
            this.btnConfigRepeaterBridgeCertificatesAddCertificate.Name = "btnConfigRepeaterBridgeCertificatesAddCertificate";
            this.btnConfigRepeaterBridgeCertificatesAddCertificate.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterBridgeCertificatesAddCertificate.Click += new System.EventHandler(this.btnConfigRepeaterBridgeCertificatesAddCertificate_Click);
            //
            // groupConfigRepeaterBridgeCertificateStatus
            //
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.lblConfigRepeaterBridgeCertificatesPendingClientCertificate);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.lblConfigRepeaterBridgeCertificatesPendingRootCertificate);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.btnConfigRepeaterBridgeCertificatesApplyCertificates);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.txtConfigRepeaterBridgeCertificatesClientCertificateApplied);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.label164);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.label163);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.label162);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.txtConfigRepeaterBridgeCertificatesRootCertificateApplied);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.label166);
            this.groupConfigRepeaterBridgeCertificateStatus.Controls.Add(this.label165);
            resources.ApplyResources(this.groupConfigRepeaterBridgeCertificateStatus, "groupConfigRepeaterBridgeCertificateStatus");
            this.groupConfigRepeaterBridgeCertificateStatus.Name = "groupConfigRepeaterBridgeCertificateStatus";
            this.groupConfigRepeaterBridgeCertificateStatus.TabStop = false;
            //
            // lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate
            //
            resources.ApplyResources(this.lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate, "lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate");
            this.lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate.Name = "lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate";
            //
            // lblConfigRepeaterBridgeCertificatesPendingClientCertificate
            //
            resources.ApplyResources(this.lblConfigRepeaterBridgeCertificatesPendingClientCertificate, "lblConfigRepeaterBridgeCertificatesPendingClientCertificate");
            this.lblConfigRepeaterBridgeCertificatesPendingClientCertificate.Name = "lblConfigRepeaterBridgeCertificatesPendingClientCertificate";
            //
            // lblConfigRepeaterBridgeCertificatesPendingRootCertificate
            //
            resources.ApplyResources(this.lblConfigRepeaterBridgeCertificatesPendingRootCertificate, "lblConfigRepeaterBridgeCertificatesPendingRootCertificate");
            this.lblConfigRepeaterBridgeCertificatesPendingRootCertificate.Name = "lblConfigRepeaterBridgeCertificatesPendingRootCertificate";
            //
            // btnConfigRepeaterBridgeCertificatesApplyCertificates
            //
            resources.ApplyResources(this.btnConfigRepeaterBridgeCertificatesApplyCertificates, "btnConfigRepeaterBridgeCertificatesApplyCertificates");
            this.btnConfigRepeaterBridgeCertificatesApplyCertificates.Name = "btnConfigRepeaterBridgeCertificatesApplyCertificates";
            this.btnConfigRepeaterBridgeCertificatesApplyCertificates.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterBridgeCertificatesApplyCertificates.Click += new System.EventHandler(this.btnConfigRepeaterBridgeCertificatesApplyCertificates_Click);
            //
            // txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp, "txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp");
            this.txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp.Name = "txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp";
            //
            // txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied, "txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied");
            this.txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied.Name = "txtConfigRepeaterBridgeCertificatesClientKeyCertificateApplied";
            //
            // txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp, "txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp");
            this.txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp.Name = "txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp";
            //
            // txtConfigRepeaterBridgeCertificatesClientCertificateApplied
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesClientCertificateApplied, "txtConfigRepeaterBridgeCertificatesClientCertificateApplied");
            this.txtConfigRepeaterBridgeCertificatesClientCertificateApplied.Name = "txtConfigRepeaterBridgeCertificatesClientCertificateApplied";
            //
            // txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp, "txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp");
            this.txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp.Name = "txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp";
            //
            // label164
            //
            resources.ApplyResources(this.label164, "label164");
            this.label164.Name = "label164";
            //
            // label163
            //
            resources.ApplyResources(this.label163, "label163");
            this.label163.Name = "label163";
            //
            // label162
            //
            resources.ApplyResources(this.label162, "label162");
            this.label162.Name = "label162";
            //
            // txtConfigRepeaterBridgeCertificatesRootCertificateApplied
            //
            resources.ApplyResources(this.txtConfigRepeaterBridgeCertificatesRootCertificateApplied, "txtConfigRepeaterBridgeCertificatesRootCertificateApplied");
            this.txtConfigRepeaterBridgeCertificatesRootCertificateApplied.Name = "txtConfigRepeaterBridgeCertificatesRootCertificateApplied";
            //
            // label166
            //
            resources.ApplyResources(this.label166, "label166");
            this.label166.Name = "label166";
            //
            // label165
            //
            resources.ApplyResources(this.label165, "label165");
            this.label165.Name = "label165";
            //
            // tabPageConfigRepeaterModemCommFirmware
            //
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.btnConfigRepeaterMqttUpgradeBridgeModem);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeModemFirmwareCurrentVersionValue);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.label191);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.label194);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.label195);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu1);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.btnConfigRepeaterMqttUpgradeBridge);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2FirmwareVersionValue);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion);
            this.tabPageConfigRepeaterModemCommFirmware.Controls.Add(this.lblConfigRepeaterMqttUpgradeMcu2HardwareVersionValue);
        }
    }
}
