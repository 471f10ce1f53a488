namespace Velsavo.Applications.Configurator
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class ConfiguratorForm : Form
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            //
            // checkConfigRepeaterStartTimeWeekdayThursday
            //
            this.checkConfigRepeaterStartTimeWeekdayThursday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayThursday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // txtConfigRepeaterMonthlyReadingListenTimer
            // 
            resources.ApplyResources(this.txtConfigRepeaterMonthlyReadingListenTimer, "txtConfigRepeaterMonthlyReadingListenTimer");
            this.txtConfigRepeaterMonthlyReadingListenTimer.Name = "txtConfigRepeaterMonthlyReadingListenTimer";
            this.txtConfigRepeaterMonthlyReadingListenTimer.TextChanged += new System.EventHandler(this.txtConfigRepeaterMonthlyTimer_TextChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays30
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays30, "checkConfigRepeaterStartTimeRepeatWeeklyDays30");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays30.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays30";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays30.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterMonthlyReadingListenTimerExplanation
            // 
            resources.ApplyResources(this.lblConfigRepeaterMonthlyReadingListenTimerExplanation, "lblConfigRepeaterMonthlyReadingListenTimerExplanation");
            this.lblConfigRepeaterMonthlyReadingListenTimerExplanation.Name = "lblConfigRepeaterMonthlyReadingListenTimerExplanation";
            // 
            // checkConfigRepeaterStartTimeWeekdayWednesday
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdayWednesday, "checkConfigRepeaterStartTimeWeekdayWednesday");
            this.checkConfigRepeaterStartTimeWeekdayWednesday.Name = "checkConfigRepeaterStartTimeWeekdayWednesday";
            this.checkConfigRepeaterStartTimeWeekdayWednesday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayWednesday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // lblConfigureRepeaterMonthlyReadingListen
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMonthlyReadingListen, "lblConfigureRepeaterMonthlyReadingListen");
            this.lblConfigureRepeaterMonthlyReadingListen.Name = "lblConfigureRepeaterMonthlyReadingListen";
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays29
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays29, "checkConfigRepeaterStartTimeRepeatWeeklyDays29");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays29.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays29";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays29.UseVisualStyleBackColor = true;
            // 
            // lblConfigureRepeaterMonthlyReadingStart
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMonthlyReadingStart, "lblConfigureRepeaterMonthlyReadingStart");
            this.lblConfigureRepeaterMonthlyReadingStart.Name = "lblConfigureRepeaterMonthlyReadingStart";
            // 
            // checkConfigRepeaterStartTimeWeekdayFriday
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdayFriday, "checkConfigRepeaterStartTimeWeekdayFriday");
            this.checkConfigRepeaterStartTimeWeekdayFriday.Name = "checkConfigRepeaterStartTimeWeekdayFriday";
            this.checkConfigRepeaterStartTimeWeekdayFriday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayFriday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // datePickerConfigRepeaterMonthlyReadingStartTime
            // 
            resources.ApplyResources(this.datePickerConfigRepeaterMonthlyReadingStartTime, "datePickerConfigRepeaterMonthlyReadingStartTime");
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigRepeaterMonthlyReadingStartTime.Name = "datePickerConfigRepeaterMonthlyReadingStartTime";
            this.datePickerConfigRepeaterMonthlyReadingStartTime.ShowCheckBox = true;
            this.datePickerConfigRepeaterMonthlyReadingStartTime.ShowUpDown = true;
            this.datePickerConfigRepeaterMonthlyReadingStartTime.ValueChanged += new System.EventHandler(this.checkConfigRepeaterMonthlyReading_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays28
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays28, "checkConfigRepeaterStartTimeRepeatWeeklyDays28");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays28.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays28";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays28.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeWeekdayTuesday
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdayTuesday, "checkConfigRepeaterStartTimeWeekdayTuesday");
            this.checkConfigRepeaterStartTimeWeekdayTuesday.Name = "checkConfigRepeaterStartTimeWeekdayTuesday";
            this.checkConfigRepeaterStartTimeWeekdayTuesday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayTuesday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // lblMagnetReedTime
            // 
            resources.ApplyResources(this.lblMagnetReedTime, "lblMagnetReedTime");
            this.lblMagnetReedTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMagnetReedTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMagnetReedTime.Name = "lblMagnetReedTime";
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays27
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays27, "checkConfigRepeaterStartTimeRepeatWeeklyDays27");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays27.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays27";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays27.UseVisualStyleBackColor = true;
            // 
            // lblListen
            // 
            resources.ApplyResources(this.lblListen, "lblListen");
            this.lblListen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblListen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListen.Name = "lblListen";
            // 
            // lblMonthly
            // 
            resources.ApplyResources(this.lblMonthly, "lblMonthly");
            this.lblMonthly.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMonthly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonthly.Name = "lblMonthly";
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // checkConfigRepeaterStartTimeWeekdaySaturday
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdaySaturday, "checkConfigRepeaterStartTimeWeekdaySaturday");
            this.checkConfigRepeaterStartTimeWeekdaySaturday.Name = "checkConfigRepeaterStartTimeWeekdaySaturday";
            this.checkConfigRepeaterStartTimeWeekdaySaturday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdaySaturday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays26
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays26, "checkConfigRepeaterStartTimeRepeatWeeklyDays26");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays26.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays26";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays26.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeWeekdayMonday
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdayMonday, "checkConfigRepeaterStartTimeWeekdayMonday");
            this.checkConfigRepeaterStartTimeWeekdayMonday.Name = "checkConfigRepeaterStartTimeWeekdayMonday";
            this.checkConfigRepeaterStartTimeWeekdayMonday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdayMonday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays25
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays25, "checkConfigRepeaterStartTimeRepeatWeeklyDays25");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays25.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays25";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays25.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeWeekdaySunday
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeWeekdaySunday, "checkConfigRepeaterStartTimeWeekdaySunday");
            this.checkConfigRepeaterStartTimeWeekdaySunday.Name = "checkConfigRepeaterStartTimeWeekdaySunday";
            this.checkConfigRepeaterStartTimeWeekdaySunday.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterStartTimeWeekdaySunday.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterStartTimeWeekday_CheckedChanged);
            // 
            // comboConfigureRepeaterStartTimePeriod
            // 
            this.comboConfigureRepeaterStartTimePeriod.FormattingEnabled = true;
            this.comboConfigureRepeaterStartTimePeriod.Items.AddRange(new object[] {
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items1"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items2"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items3"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items4"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items5"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items6"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items7"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items8"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items9"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items10"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items11"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items12"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items13"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items14"),
            resources.GetString("comboConfigureRepeaterStartTimePeriod.Items15")});
            resources.ApplyResources(this.comboConfigureRepeaterStartTimePeriod, "comboConfigureRepeaterStartTimePeriod");
            this.comboConfigureRepeaterStartTimePeriod.Name = "comboConfigureRepeaterStartTimePeriod";
            this.comboConfigureRepeaterStartTimePeriod.SelectedIndexChanged += new System.EventHandler(this.comboConfigureRepeaterStartTimePeriod_SelectedIndexChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays24
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays24, "checkConfigRepeaterStartTimeRepeatWeeklyDays24");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays24.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays24";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays24.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays23
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays23, "checkConfigRepeaterStartTimeRepeatWeeklyDays23");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays23.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays23";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays23.UseVisualStyleBackColor = true;
            // 
            // datePickerConfigRepeaterStartTime
            // 
            resources.ApplyResources(this.datePickerConfigRepeaterStartTime, "datePickerConfigRepeaterStartTime");
            this.datePickerConfigRepeaterStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerConfigRepeaterStartTime.Name = "datePickerConfigRepeaterStartTime";
            this.datePickerConfigRepeaterStartTime.ShowCheckBox = true;
            this.datePickerConfigRepeaterStartTime.ShowUpDown = true;
            this.datePickerConfigRepeaterStartTime.ValueChanged += new System.EventHandler(this.checkConfigRepeaterStartTime_CheckedChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays22
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays22, "checkConfigRepeaterStartTimeRepeatWeeklyDays22");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays22.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays22";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays22.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterStartTimeWeekday
            // 
            resources.ApplyResources(this.lblConfigRepeaterStartTimeWeekday, "lblConfigRepeaterStartTimeWeekday");
            this.lblConfigRepeaterStartTimeWeekday.Name = "lblConfigRepeaterStartTimeWeekday";
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays21
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays21, "checkConfigRepeaterStartTimeRepeatWeeklyDays21");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays21.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays21";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays21.UseVisualStyleBackColor = true;
            // 
            // comboConfigRepeaterStartTimeRepeatWeekly
            // 
            this.comboConfigRepeaterStartTimeRepeatWeekly.FormattingEnabled = true;
            this.comboConfigRepeaterStartTimeRepeatWeekly.Items.AddRange(new object[] {
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items1"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items2"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items3"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items4"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items5"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items6"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items7"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items8"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items9"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items10"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items11"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items12"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items13"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items14"),
            resources.GetString("comboConfigRepeaterStartTimeRepeatWeekly.Items15")});
            resources.ApplyResources(this.comboConfigRepeaterStartTimeRepeatWeekly, "comboConfigRepeaterStartTimeRepeatWeekly");
            this.comboConfigRepeaterStartTimeRepeatWeekly.Name = "comboConfigRepeaterStartTimeRepeatWeekly";
            this.comboConfigRepeaterStartTimeRepeatWeekly.SelectedIndexChanged += new System.EventHandler(this.comboConfigRepeaterStartTimeRepeatWeekly_SelectedIndexChanged);
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays20
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays20, "checkConfigRepeaterStartTimeRepeatWeeklyDays20");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays20.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays20";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays20.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterStartTimeRepeatWeeklyDays
            // 
            resources.ApplyResources(this.lblConfigRepeaterStartTimeRepeatWeeklyDays, "lblConfigRepeaterStartTimeRepeatWeeklyDays");
            this.lblConfigRepeaterStartTimeRepeatWeeklyDays.Name = "lblConfigRepeaterStartTimeRepeatWeeklyDays";
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays19
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays19, "checkConfigRepeaterStartTimeRepeatWeeklyDays19");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays19.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays19";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays19.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays1
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays1, "checkConfigRepeaterStartTimeRepeatWeeklyDays1");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays1.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays1";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays1.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays18
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays18, "checkConfigRepeaterStartTimeRepeatWeeklyDays18");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays18.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays18";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays18.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays2
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays2, "checkConfigRepeaterStartTimeRepeatWeeklyDays2");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays2.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays2";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays2.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays17
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays17, "checkConfigRepeaterStartTimeRepeatWeeklyDays17");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays17.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays17";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays17.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays3
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays3, "checkConfigRepeaterStartTimeRepeatWeeklyDays3");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays3.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays3";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays3.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays16
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays16, "checkConfigRepeaterStartTimeRepeatWeeklyDays16");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays16.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays16";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays16.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays4
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays4, "checkConfigRepeaterStartTimeRepeatWeeklyDays4");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays4.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays4";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays4.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays15
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays15, "checkConfigRepeaterStartTimeRepeatWeeklyDays15");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays15.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays15";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays15.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays5
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays5, "checkConfigRepeaterStartTimeRepeatWeeklyDays5");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays5.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays5";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays5.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays14
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays14, "checkConfigRepeaterStartTimeRepeatWeeklyDays14");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays14.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays14";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays14.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays6
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays6, "checkConfigRepeaterStartTimeRepeatWeeklyDays6");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays6.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays6";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays6.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays13
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays13, "checkConfigRepeaterStartTimeRepeatWeeklyDays13");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays13.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays13";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays13.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays7
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays7, "checkConfigRepeaterStartTimeRepeatWeeklyDays7");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays7.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays7";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays7.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays12
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays12, "checkConfigRepeaterStartTimeRepeatWeeklyDays12");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays12.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays12";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays12.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays8
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays8, "checkConfigRepeaterStartTimeRepeatWeeklyDays8");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays8.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays8";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays8.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays11
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays11, "checkConfigRepeaterStartTimeRepeatWeeklyDays11");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays11.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays11";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays11.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays9
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays9, "checkConfigRepeaterStartTimeRepeatWeeklyDays9");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays9.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays9";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays9.UseVisualStyleBackColor = true;
            // 
            // checkConfigRepeaterStartTimeRepeatWeeklyDays10
            // 
            resources.ApplyResources(this.checkConfigRepeaterStartTimeRepeatWeeklyDays10, "checkConfigRepeaterStartTimeRepeatWeeklyDays10");
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays10.Name = "checkConfigRepeaterStartTimeRepeatWeeklyDays10";
            this.checkConfigRepeaterStartTimeRepeatWeeklyDays10.UseVisualStyleBackColor = true;
            // 
            // tabConfigRepeaterSuppressionTimerGlobal
            // 
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.lblConfigureRepeaterMiotyAsyncSyncNotSupported);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.lblConfigRepeaterInternalSuppressionTimerNotSupported);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.label7);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.label198);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.checkConfigRepeaterMiotyAsyncSyncSupression);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.txtConfigRepeaterGlobalSuppressionTimer);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.comboConfigRepeaterGlobalSuppressionTimer);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.comboConfigRepeaterGlobalSuppressionTimerUnit);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.checkConfigRepeaterInternalSuppressionTimer);
            this.tabConfigRepeaterSuppressionTimerGlobal.Controls.Add(this.label182);
            resources.ApplyResources(this.tabConfigRepeaterSuppressionTimerGlobal, "tabConfigRepeaterSuppressionTimerGlobal");
            this.tabConfigRepeaterSuppressionTimerGlobal.Name = "tabConfigRepeaterSuppressionTimerGlobal";
            this.tabConfigRepeaterSuppressionTimerGlobal.UseVisualStyleBackColor = true;
            // 
            // lblConfigureRepeaterMiotyAsyncSyncNotSupported
            // 
            resources.ApplyResources(this.lblConfigureRepeaterMiotyAsyncSyncNotSupported, "lblConfigureRepeaterMiotyAsyncSyncNotSupported");
            this.lblConfigureRepeaterMiotyAsyncSyncNotSupported.Name = "lblConfigureRepeaterMiotyAsyncSyncNotSupported";
            // 
            // lblConfigRepeaterInternalSuppressionTimerNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterInternalSuppressionTimerNotSupported, "lblConfigRepeaterInternalSuppressionTimerNotSupported");
            this.lblConfigRepeaterInternalSuppressionTimerNotSupported.Name = "lblConfigRepeaterInternalSuppressionTimerNotSupported";
            // 
            // label198
            // 
            resources.ApplyResources(this.label198, "label198");
            this.label198.Name = "label198";
            // 
            // checkConfigRepeaterMiotyAsyncSyncSupression
            // 
            resources.ApplyResources(this.checkConfigRepeaterMiotyAsyncSyncSupression, "checkConfigRepeaterMiotyAsyncSyncSupression");
            this.checkConfigRepeaterMiotyAsyncSyncSupression.Name = "checkConfigRepeaterMiotyAsyncSyncSupression";
            this.checkConfigRepeaterMiotyAsyncSyncSupression.UseVisualStyleBackColor = true;
            // 
            // txtConfigRepeaterGlobalSuppressionTimer
            // 
            resources.ApplyResources(this.txtConfigRepeaterGlobalSuppressionTimer, "txtConfigRepeaterGlobalSuppressionTimer");
            this.txtConfigRepeaterGlobalSuppressionTimer.Name = "txtConfigRepeaterGlobalSuppressionTimer";
            // 
            // comboConfigRepeaterGlobalSuppressionTimer
            // 
            this.comboConfigRepeaterGlobalSuppressionTimer.FormattingEnabled = true;
            this.comboConfigRepeaterGlobalSuppressionTimer.Items.AddRange(new object[] {
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items1"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items2"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items3"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items4"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items5"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items6"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items7"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items8"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items9"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items10"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items11"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items12"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items13"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items14"),
            resources.GetString("comboConfigRepeaterGlobalSuppressionTimer.Items15")});
            resources.ApplyResources(this.comboConfigRepeaterGlobalSuppressionTimer, "comboConfigRepeaterGlobalSuppressionTimer");
            this.comboConfigRepeaterGlobalSuppressionTimer.Name = "comboConfigRepeaterGlobalSuppressionTimer";
            // 
            // comboConfigRepeaterGlobalSuppressionTimerUnit
            // 
            this.comboConfigRepeaterGlobalSuppressionTimerUnit.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterGlobalSuppressionTimerUnit, "comboConfigRepeaterGlobalSuppressionTimerUnit");
            this.comboConfigRepeaterGlobalSuppressionTimerUnit.Name = "comboConfigRepeaterGlobalSuppressionTimerUnit";
            // 
            // checkConfigRepeaterInternalSuppressionTimer
            // 
            resources.ApplyResources(this.checkConfigRepeaterInternalSuppressionTimer, "checkConfigRepeaterInternalSuppressionTimer");
            this.checkConfigRepeaterInternalSuppressionTimer.Name = "checkConfigRepeaterInternalSuppressionTimer";
            this.checkConfigRepeaterInternalSuppressionTimer.UseVisualStyleBackColor = true;
            // 
            // label182
            // 
            resources.ApplyResources(this.label182, "label182");
            this.label182.Name = "label182";
            // 
            // tabConfigRepeaterSuppressionTimerIndexes
            // 
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label161);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label160);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label159);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label158);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label157);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label145);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label92);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label19);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue7);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue6);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue5);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue4);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue3);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue2);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue1);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.txtConfigRepeaterlSuppressionTimerIndexValue0);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label144);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label133);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label134);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label140);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label141);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label129);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label130);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label90);
            this.tabConfigRepeaterSuppressionTimerIndexes.Controls.Add(this.label89);
            resources.ApplyResources(this.tabConfigRepeaterSuppressionTimerIndexes, "tabConfigRepeaterSuppressionTimerIndexes");
            this.tabConfigRepeaterSuppressionTimerIndexes.Name = "tabConfigRepeaterSuppressionTimerIndexes";
            this.tabConfigRepeaterSuppressionTimerIndexes.UseVisualStyleBackColor = true;
            // 
            // label161
            // 
            resources.ApplyResources(this.label161, "label161");
            this.label161.Name = "label161";
            // 
            // label160
            // 
            resources.ApplyResources(this.label160, "label160");
            this.label160.Name = "label160";
            // 
            // label159
            // 
            resources.ApplyResources(this.label159, "label159");
            this.label159.Name = "label159";
            // 
            // label158
            // 
            resources.ApplyResources(this.label158, "label158");
            this.label158.Name = "label158";
            // 
            // label157
            // 
            resources.ApplyResources(this.label157, "label157");
            this.label157.Name = "label157";
            // 
            // label145
            // 
            resources.ApplyResources(this.label145, "label145");
            this.label145.Name = "label145";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue7
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue7, "txtConfigRepeaterlSuppressionTimerIndexValue7");
            this.txtConfigRepeaterlSuppressionTimerIndexValue7.Name = "txtConfigRepeaterlSuppressionTimerIndexValue7";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue6
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue6, "txtConfigRepeaterlSuppressionTimerIndexValue6");
            this.txtConfigRepeaterlSuppressionTimerIndexValue6.Name = "txtConfigRepeaterlSuppressionTimerIndexValue6";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue5
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue5, "txtConfigRepeaterlSuppressionTimerIndexValue5");
            this.txtConfigRepeaterlSuppressionTimerIndexValue5.Name = "txtConfigRepeaterlSuppressionTimerIndexValue5";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue4
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue4, "txtConfigRepeaterlSuppressionTimerIndexValue4");
            this.txtConfigRepeaterlSuppressionTimerIndexValue4.Name = "txtConfigRepeaterlSuppressionTimerIndexValue4";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue3
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue3, "txtConfigRepeaterlSuppressionTimerIndexValue3");
            this.txtConfigRepeaterlSuppressionTimerIndexValue3.Name = "txtConfigRepeaterlSuppressionTimerIndexValue3";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue2
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue2, "txtConfigRepeaterlSuppressionTimerIndexValue2");
            this.txtConfigRepeaterlSuppressionTimerIndexValue2.Name = "txtConfigRepeaterlSuppressionTimerIndexValue2";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue1
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue1, "txtConfigRepeaterlSuppressionTimerIndexValue1");
            this.txtConfigRepeaterlSuppressionTimerIndexValue1.Name = "txtConfigRepeaterlSuppressionTimerIndexValue1";
            // 
            // txtConfigRepeaterlSuppressionTimerIndexValue0
            // 
            resources.ApplyResources(this.txtConfigRepeaterlSuppressionTimerIndexValue0, "txtConfigRepeaterlSuppressionTimerIndexValue0");
            this.txtConfigRepeaterlSuppressionTimerIndexValue0.Name = "txtConfigRepeaterlSuppressionTimerIndexValue0";
            // 
            // label144
            // 
            resources.ApplyResources(this.label144, "label144");
            this.label144.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label144.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label144.Name = "label144";
            // 
            // label133
            // 
            resources.ApplyResources(this.label133, "label133");
            this.label133.Name = "label133";
            // 
            // label134
            // 
            resources.ApplyResources(this.label134, "label134");
            this.label134.Name = "label134";
            // 
            // label140
            // 
            resources.ApplyResources(this.label140, "label140");
            this.label140.Name = "label140";
            // 
            // label141
            // 
            resources.ApplyResources(this.label141, "label141");
            this.label141.Name = "label141";
            // 
            // label129
            // 
            resources.ApplyResources(this.label129, "label129");
            this.label129.Name = "label129";
            // 
            // label130
            // 
            resources.ApplyResources(this.label130, "label130");
            this.label130.Name = "label130";
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            // 
            // tabConfigRepeaterSuppressionTimerDeviceTypes
            // 
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.label149);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.label147);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.comboConfigRepeaterlSuppressionTimerAddDeviceType);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.btnConfigRepeaterlDeviceTypeSuppressionTimerAdd);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.label148);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.label150);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.dataGridConfigRepeaterDeviceTypeSuppressionTimers);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed);
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Controls.Add(this.label146);
            resources.ApplyResources(this.tabConfigRepeaterSuppressionTimerDeviceTypes, "tabConfigRepeaterSuppressionTimerDeviceTypes");
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.Name = "tabConfigRepeaterSuppressionTimerDeviceTypes";
            this.tabConfigRepeaterSuppressionTimerDeviceTypes.UseVisualStyleBackColor = true;
            // 
            // label149
            // 
            resources.ApplyResources(this.label149, "label149");
            this.label149.Name = "label149";
            // 
            // label147
            // 
            resources.ApplyResources(this.label147, "label147");
            this.label147.Name = "label147";
            // 
            // comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex
            // 
            this.comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex, "comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex");
            this.comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex.Name = "comboConfigRepeaterlSuppressionTimerAddSuppressionTimerIndex";
            // 
            // comboConfigRepeaterlSuppressionTimerAddDeviceType
            // 
            this.comboConfigRepeaterlSuppressionTimerAddDeviceType.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterlSuppressionTimerAddDeviceType, "comboConfigRepeaterlSuppressionTimerAddDeviceType");
            this.comboConfigRepeaterlSuppressionTimerAddDeviceType.Name = "comboConfigRepeaterlSuppressionTimerAddDeviceType";
            // 
            // btnConfigRepeaterlDeviceTypeSuppressionTimerAdd
            // 
            resources.ApplyResources(this.btnConfigRepeaterlDeviceTypeSuppressionTimerAdd, "btnConfigRepeaterlDeviceTypeSuppressionTimerAdd");
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerAdd.Name = "btnConfigRepeaterlDeviceTypeSuppressionTimerAdd";
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerAdd.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerAdd.Click += new System.EventHandler(this.btnConfigRepeaterDeviceTypeSuppressionTimersAdd_Click);
            // 
            // label148
            // 
            resources.ApplyResources(this.label148, "label148");
            this.label148.Name = "label148";
            // 
            // btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll
            // 
            resources.ApplyResources(this.btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll, "btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll");
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll.Name = "btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll";
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerGetAll.Click += new System.EventHandler(this.btnConfigRepeaterDeviceTypeSuppressionTimersGetAll_Click);
            // 
            // label150
            // 
            resources.ApplyResources(this.label150, "label150");
            this.label150.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label150.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label150.Name = "label150";
            // 
            // btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected
            // 
            resources.ApplyResources(this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected, "btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected");
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected.Name = "btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected";
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteSelected.Click += new System.EventHandler(this.btnConfigRepeaterDeviceTypeSuppressionTimersDeleteSelected_Click);
            // 
            // btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll
            // 
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll, "btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll");
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll.Name = "btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll";
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll.UseVisualStyleBackColor = false;
            this.btnConfigRepeaterlDeviceTypeSuppressionTimerDeleteAll.Click += new System.EventHandler(this.btnConfigRepeaterDeviceTypeSuppressionTimersDeleteAll_Click);
            // 
            // dataGridConfigRepeaterDeviceTypeSuppressionTimers
            // 
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.AllowUserToAddRows = false;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.AllowUserToDeleteRows = false;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.AllowUserToOrderColumns = true;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.AllowUserToResizeRows = false;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dataGridConfigRepeaterDeviceTypeSuppressionTimers, "dataGridConfigRepeaterDeviceTypeSuppressionTimers");
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.Name = "dataGridConfigRepeaterDeviceTypeSuppressionTimers";
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.RowHeadersVisible = false;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.RowTemplate.Height = 33;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridConfigRepeaterDeviceTypeSuppressionTimers.ShowEditingIcon = false;
            // 
            // txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed
            // 
            resources.ApplyResources(this.txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed, "txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed");
            this.txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed.Name = "txtConfigRepeaterlDeviceTypeSuppressionTimerNumberOfSlotsUsed";
            // 
            // label146
            // 
            resources.ApplyResources(this.label146, "label146");
            this.label146.Name = "label146";
            // 
            // tabConfigRepeaterSuppressionTimerCustomMeters
            // 
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.btnConfigRepeaterCustomMeterSuppressionTimerClearForm);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.label156);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.btnConfigRepeaterCustomMeterSuppressionTimerAdd);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.label155);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.txtConfigRepeaterCustomMeterSuppressionTimerVersion);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.label154);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.comboConfigRepeaterCustomMeterSuppressionTimerDeviceType);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.label153);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.label152);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.txtConfigRepeaterCustomMeterSuppressionTimerIdNumber);
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Controls.Add(this.label151);
            resources.ApplyResources(this.tabConfigRepeaterSuppressionTimerCustomMeters, "tabConfigRepeaterSuppressionTimerCustomMeters");
            this.tabConfigRepeaterSuppressionTimerCustomMeters.Name = "tabConfigRepeaterSuppressionTimerCustomMeters";
            this.tabConfigRepeaterSuppressionTimerCustomMeters.UseVisualStyleBackColor = true;
            // 
            // btnConfigRepeaterCustomMeterSuppressionTimerClearForm
            // 
            resources.ApplyResources(this.btnConfigRepeaterCustomMeterSuppressionTimerClearForm, "btnConfigRepeaterCustomMeterSuppressionTimerClearForm");
            this.btnConfigRepeaterCustomMeterSuppressionTimerClearForm.Name = "btnConfigRepeaterCustomMeterSuppressionTimerClearForm";
            this.btnConfigRepeaterCustomMeterSuppressionTimerClearForm.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterCustomMeterSuppressionTimerClearForm.Click += new System.EventHandler(this.btnConfigRepeaterlCustomMeterSuppressionTimerClearForm_Click);
            // 
            // checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard
            // 
            resources.ApplyResources(this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard, "checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard");
            this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.Name = "checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard";
            this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterlCustomMeterSuppressionTimerIdNumberWildcard_CheckedChanged);
            // 
            // checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard
            // 
            resources.ApplyResources(this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard, "checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard");
            this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.Name = "checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard";
            this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.UseVisualStyleBackColor = true;
            this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard.CheckedChanged += new System.EventHandler(this.checkConfigRepeaterlCustomMeterSuppressionTimerManufacturerCodeWildcard_CheckedChanged);
            // 
            // label156
            // 
            resources.ApplyResources(this.label156, "label156");
            this.label156.Name = "label156";
            // 
            // comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex
            // 
            this.comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex, "comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex");
            this.comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex.Name = "comboConfigRepeaterCustomMeterSuppressionTimerSuppressionTimerIndex";
            // 
            // btnConfigRepeaterCustomMeterSuppressionTimerAdd
            // 
            resources.ApplyResources(this.btnConfigRepeaterCustomMeterSuppressionTimerAdd, "btnConfigRepeaterCustomMeterSuppressionTimerAdd");
            this.btnConfigRepeaterCustomMeterSuppressionTimerAdd.Name = "btnConfigRepeaterCustomMeterSuppressionTimerAdd";
            this.btnConfigRepeaterCustomMeterSuppressionTimerAdd.UseVisualStyleBackColor = true;
            this.btnConfigRepeaterCustomMeterSuppressionTimerAdd.Click += new System.EventHandler(this.btnConfigRepeaterCustomMeterSuppressionTimersAdd_Click);
            // 
            // label155
            // 
            resources.ApplyResources(this.label155, "label155");
            this.label155.Name = "label155";
            // 
            // txtConfigRepeaterCustomMeterSuppressionTimerVersion
            // 
            resources.ApplyResources(this.txtConfigRepeaterCustomMeterSuppressionTimerVersion, "txtConfigRepeaterCustomMeterSuppressionTimerVersion");
            this.txtConfigRepeaterCustomMeterSuppressionTimerVersion.Name = "txtConfigRepeaterCustomMeterSuppressionTimerVersion";
            // 
            // label154
            // 
            resources.ApplyResources(this.label154, "label154");
            this.label154.Name = "label154";
            // 
            // comboConfigRepeaterCustomMeterSuppressionTimerDeviceType
            // 
            this.comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterCustomMeterSuppressionTimerDeviceType, "comboConfigRepeaterCustomMeterSuppressionTimerDeviceType");
            this.comboConfigRepeaterCustomMeterSuppressionTimerDeviceType.Name = "comboConfigRepeaterCustomMeterSuppressionTimerDeviceType";
            // 
            // txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode
            // 
            resources.ApplyResources(this.txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode, "txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode");
            this.txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode.Name = "txtConfigRepeaterCustomMeterSuppressionTimerManufacturerCode";
            // 
            // label153
            // 
            resources.ApplyResources(this.label153, "label153");
            this.label153.Name = "label153";
            // 
            // label152
            // 
            resources.ApplyResources(this.label152, "label152");
            this.label152.Name = "label152";
            // 
            // txtConfigRepeaterCustomMeterSuppressionTimerIdNumber
            // 
            resources.ApplyResources(this.txtConfigRepeaterCustomMeterSuppressionTimerIdNumber, "txtConfigRepeaterCustomMeterSuppressionTimerIdNumber");
            this.txtConfigRepeaterCustomMeterSuppressionTimerIdNumber.Name = "txtConfigRepeaterCustomMeterSuppressionTimerIdNumber";
            // 
            // label151
            // 
            resources.ApplyResources(this.label151, "label151");
            this.label151.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label151.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label151.Name = "label151";
            // 
            // tabConfigRepeaterRouting
            // 
            this.tabConfigRepeaterRouting.Controls.Add(this.tabControlConfigRepeaterRouting);
            resources.ApplyResources(this.tabConfigRepeaterRouting, "tabConfigRepeaterRouting");
            this.tabConfigRepeaterRouting.Name = "tabConfigRepeaterRouting";
            this.tabConfigRepeaterRouting.UseVisualStyleBackColor = true;
            // 
            // tabControlConfigRepeaterRouting
            // 
            this.tabControlConfigRepeaterRouting.Controls.Add(this.tabConfigRepeaterRoutingGeneral);
            this.tabControlConfigRepeaterRouting.Controls.Add(this.tabConfigRepeaterRoutingManufacturerSettings);
            resources.ApplyResources(this.tabControlConfigRepeaterRouting, "tabControlConfigRepeaterRouting");
            this.tabControlConfigRepeaterRouting.Name = "tabControlConfigRepeaterRouting";
            this.tabControlConfigRepeaterRouting.SelectedIndex = 0;
            // 
            // tabConfigRepeaterRoutingGeneral
            // 
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterRouteAllMessagesNotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterMaxHopsNotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterAcceptedRepeaterId2NotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterAcceptedRepeaterId1NotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterAcceptedRepeaterId0NotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterNextHopRepeaterIdNotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblNextHop);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label17);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId1);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterAppendRssiNotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label28);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblRouteMessages);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterRouteAllMessages);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label15);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.txtConfigRepeaterNextHopRepeaterId);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterAcceptedRepeaterId3NotSupported);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label29);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblRetransmitt);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId0);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId2);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.checkConfigRepeaterOnlyRouteLongPackets);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label16);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.comboConfigRepeaterRouteAllMessages);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label14);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.txtConfigRepeaterAcceptedRepeaterId3);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.txtConfigRepeaterMaxHops);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label21);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.checkConfigRepeaterAppendRssi);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblConfigRepeaterRouteOnlyLongPackets);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label4);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label11);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblAppendRSSI);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.label10);
            this.tabConfigRepeaterRoutingGeneral.Controls.Add(this.lblLongestPackets);
            resources.ApplyResources(this.tabConfigRepeaterRoutingGeneral, "tabConfigRepeaterRoutingGeneral");
            this.tabConfigRepeaterRoutingGeneral.Name = "tabConfigRepeaterRoutingGeneral";
            this.tabConfigRepeaterRoutingGeneral.UseVisualStyleBackColor = true;
            // 
            // lblConfigRepeaterRouteAllMessagesNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterRouteAllMessagesNotSupported, "lblConfigRepeaterRouteAllMessagesNotSupported");
            this.lblConfigRepeaterRouteAllMessagesNotSupported.Name = "lblConfigRepeaterRouteAllMessagesNotSupported";
            // 
            // lblConfigRepeaterOnlyRouteLongPacketsNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported, "lblConfigRepeaterOnlyRouteLongPacketsNotSupported");
            this.lblConfigRepeaterOnlyRouteLongPacketsNotSupported.Name = "lblConfigRepeaterOnlyRouteLongPacketsNotSupported";
            // 
            // lblConfigRepeaterMaxHopsNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterMaxHopsNotSupported, "lblConfigRepeaterMaxHopsNotSupported");
            this.lblConfigRepeaterMaxHopsNotSupported.Name = "lblConfigRepeaterMaxHopsNotSupported";
            // 
            // lblConfigRepeaterAcceptedRepeaterId2NotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterAcceptedRepeaterId2NotSupported, "lblConfigRepeaterAcceptedRepeaterId2NotSupported");
            this.lblConfigRepeaterAcceptedRepeaterId2NotSupported.Name = "lblConfigRepeaterAcceptedRepeaterId2NotSupported";
            // 
            // lblConfigRepeaterAcceptedRepeaterId1NotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterAcceptedRepeaterId1NotSupported, "lblConfigRepeaterAcceptedRepeaterId1NotSupported");
            this.lblConfigRepeaterAcceptedRepeaterId1NotSupported.Name = "lblConfigRepeaterAcceptedRepeaterId1NotSupported";
            // 
            // lblConfigRepeaterAcceptedRepeaterId0NotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterAcceptedRepeaterId0NotSupported, "lblConfigRepeaterAcceptedRepeaterId0NotSupported");
            this.lblConfigRepeaterAcceptedRepeaterId0NotSupported.Name = "lblConfigRepeaterAcceptedRepeaterId0NotSupported";
            // 
            // lblConfigRepeaterNextHopRepeaterIdNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterNextHopRepeaterIdNotSupported, "lblConfigRepeaterNextHopRepeaterIdNotSupported");
            this.lblConfigRepeaterNextHopRepeaterIdNotSupported.Name = "lblConfigRepeaterNextHopRepeaterIdNotSupported";
            // 
            // lblNextHop
            // 
            resources.ApplyResources(this.lblNextHop, "lblNextHop");
            this.lblNextHop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNextHop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNextHop.Name = "lblNextHop";
            // 
            // lblConfigRepeaterAppendRssiNotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterAppendRssiNotSupported, "lblConfigRepeaterAppendRssiNotSupported");
            this.lblConfigRepeaterAppendRssiNotSupported.Name = "lblConfigRepeaterAppendRssiNotSupported";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // lblRouteMessages
            // 
            resources.ApplyResources(this.lblRouteMessages, "lblRouteMessages");
            this.lblRouteMessages.Name = "lblRouteMessages";
            // 
            // lblConfigRepeaterRouteAllMessages
            // 
            resources.ApplyResources(this.lblConfigRepeaterRouteAllMessages, "lblConfigRepeaterRouteAllMessages");
            this.lblConfigRepeaterRouteAllMessages.Name = "lblConfigRepeaterRouteAllMessages";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblConfigRepeaterAcceptedRepeaterId3NotSupported
            // 
            resources.ApplyResources(this.lblConfigRepeaterAcceptedRepeaterId3NotSupported, "lblConfigRepeaterAcceptedRepeaterId3NotSupported");
            this.lblConfigRepeaterAcceptedRepeaterId3NotSupported.Name = "lblConfigRepeaterAcceptedRepeaterId3NotSupported";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // lblRetransmitt
            // 
            resources.ApplyResources(this.lblRetransmitt, "lblRetransmitt");
            this.lblRetransmitt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRetransmitt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRetransmitt.Name = "lblRetransmitt";
            // 
            // checkConfigRepeaterOnlyRouteLongPackets
            // 
            resources.ApplyResources(this.checkConfigRepeaterOnlyRouteLongPackets, "checkConfigRepeaterOnlyRouteLongPackets");
            this.checkConfigRepeaterOnlyRouteLongPackets.Name = "checkConfigRepeaterOnlyRouteLongPackets";
            this.checkConfigRepeaterOnlyRouteLongPackets.UseVisualStyleBackColor = true;
            // 
            // comboConfigRepeaterRouteAllMessages
            // 
            this.comboConfigRepeaterRouteAllMessages.FormattingEnabled = true;
            resources.ApplyResources(this.comboConfigRepeaterRouteAllMessages, "comboConfigRepeaterRouteAllMessages");
            this.comboConfigRepeaterRouteAllMessages.Name = "comboConfigRepeaterRouteAllMessages";
            // 
            // txtConfigRepeaterMaxHops
            // 
            resources.ApplyResources(this.txtConfigRepeaterMaxHops, "txtConfigRepeaterMaxHops");
            this.txtConfigRepeaterMaxHops.Name = "txtConfigRepeaterMaxHops";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lblConfigRepeaterRouteOnlyLongPackets
            // 
            resources.ApplyResources(this.lblConfigRepeaterRouteOnlyLongPackets, "lblConfigRepeaterRouteOnlyLongPackets");
            this.lblConfigRepeaterRouteOnlyLongPackets.Name = "lblConfigRepeaterRouteOnlyLongPackets";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblLongestPackets
            // 
            resources.ApplyResources(this.lblLongestPackets, "lblLongestPackets");
            this.lblLongestPackets.Name = "lblLongestPackets";
            // 
            // tabConfigRepeaterRoutingManufacturerSettings
            // 
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.label27);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression11);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression10);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression9);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression8);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression7);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression6);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression5);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression4);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression3);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression2);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression1);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.comboConfigRepeaterManufacturersToRouteFilterSupression0);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.label211);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.label212);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.label213);
            this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(this.label214);
        }
    }
}
