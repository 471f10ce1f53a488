using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Velsavo.Applications.Configurator
{
    public partial class ConfiguratorForm : Form
    {
        private void InitializeComponentPart4()
        {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
        //
        // tabConfigRepeaterRoutingManufacturerSettings
        //
        // Controls
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion11);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType11);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion10);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label26);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType10);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion9);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType9);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion8);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType8);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion7);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType7);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion6);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType6);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode11);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode10);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode9);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode8);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode7);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode6);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label207);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label208);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label209);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label210);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label204);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label206);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label203);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion5);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType5);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion4);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType4);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion3);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType3);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion2);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType2);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion1);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType1);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteVersion0);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.comboConfigRepeaterManufacturersToRouteDeviceType0);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode5);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode4);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode3);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode2);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode1);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.txtConfigRepeaterManufacturersToRouteManufacturerCode0);
        this.tabConfigRepeaterRoutingManufacturerSettings.Controls.Add(
            this.label202);
        //
        // tabConfigRepeaterRoutingManufacturerSettings
        //
        resources.ApplyResources(this.tabConfigRepeaterRoutingManufacturerSettings,
            "tabConfigRepeaterRoutingManufacturerSettings");
        this.tabConfigRepeaterRoutingManufacturerSettings.Name =
            "tabConfigRepeaterRoutingManufacturerSettings";
        this.tabConfigRepeaterRoutingManufacturerSettings.UseVisualStyleBackColor = true;
        //
        // label27
        //
        resources.ApplyResources(this.label27, "label27");
        this.label27.BackColor = System.Drawing.Color.WhiteSmoke;
        this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label27.Name = "label27";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression11
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression11.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression11,
            "comboConfigRepeaterManufacturersToRouteFilterSupression11");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression11.Name =
            "comboConfigRepeaterManufacturersToRouteFilterSupression11";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression10
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression10.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression10,
            "comboConfigRepeaterManufacturersToRouteFilterSupression10");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression10.Name =
            "comboConfigRepeaterManufacturersToRouteFilterSupression10";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression9
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression9.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression9,
            "comboConfigRepeaterManufacturersToRouteFilterSupression9");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression9.Name =
            "comboConfigRepeaterManufacturersToRouteFilterSupression9";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression8
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression8.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression8,
            "comboConfigRepeaterManufacturersToRouteFilterSupression8");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression8.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression8";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression7
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression7.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression7,
            "comboConfigRepeaterManufacturersToRouteFilterSupression7");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression7.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression7";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression6
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression6.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression6,
            "comboConfigRepeaterManufacturersToRouteFilterSupression6");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression6.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression6";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression5
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression5.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression5,
            "comboConfigRepeaterManufacturersToRouteFilterSupression5");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression5.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression5";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression4
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression4.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression4,
            "comboConfigRepeaterManufacturersToRouteFilterSupression4");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression4.Name =
            "comboConfigRepeaterManufacturersToRouteFilterSupression4";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression3
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression3.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression3,
            "comboConfigRepeaterManufacturersToRouteFilterSupression3");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression3.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression3";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression2
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression2.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression2,
            "comboConfigRepeaterManufacturersToRouteFilterSupression2");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression2.Name =
            "comboConfigRepeaterManufacturersToRouteFilterSupression2";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression1
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression1.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression1,
            "comboConfigRepeaterManufacturersToRouteFilterSupression1");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression1.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression1";
        //
        // comboConfigRepeaterManufacturersToRouteFilterSupression0
        //
        this.comboConfigRepeaterManufacturersToRouteFilterSupression0.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteFilterSupression0,
            "comboConfigRepeaterManufacturersToRouteFilterSupression0");
        this.comboConfigRepeaterManufacturersToRouteFilterSupression0.Name = 
            "comboConfigRepeaterManufacturersToRouteFilterSupression0";
        //
        // label211
        //
        resources.ApplyResources(this.label211, "label211");
        this.label211.Name = "label211";
        //
        // label212
        //
        resources.ApplyResources(this.label212, "label212");
        this.label212.Name = "label212";
        //
        // label213
        //
        resources.ApplyResources(this.label213, "label213");
        this.label213.Name = "label213";
        //
        // label214
        //
        resources.ApplyResources(this.label214, "label214");
        this.label214.Name = "label214";
        //
        // txtConfigRepeaterManufacturersToRouteVersion11
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion11,
            "txtConfigRepeaterManufacturersToRouteVersion11");
        this.txtConfigRepeaterManufacturersToRouteVersion11.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion11";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType11
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType11.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType11,
            "comboConfigRepeaterManufacturersToRouteDeviceType11");
        this.comboConfigRepeaterManufacturersToRouteDeviceType11.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType11";
        //
        // txtConfigRepeaterManufacturersToRouteVersion10
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion10,
            "txtConfigRepeaterManufacturersToRouteVersion10");
        this.txtConfigRepeaterManufacturersToRouteVersion10.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion10";
        //
        // label26
        //
        resources.ApplyResources(this.label26, "label26");
        this.label26.BackColor = System.Drawing.Color.WhiteSmoke;
        this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label26.Name = "label26";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType10
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType10.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType10,
            "comboConfigRepeaterManufacturersToRouteDeviceType10");
        this.comboConfigRepeaterManufacturersToRouteDeviceType10.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType10";
        //
        // txtConfigRepeaterManufacturersToRouteVersion9
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion9,
            "txtConfigRepeaterManufacturersToRouteVersion9");
        this.txtConfigRepeaterManufacturersToRouteVersion9.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion9";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType9
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType9.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType9,
            "comboConfigRepeaterManufacturersToRouteDeviceType9");
        this.comboConfigRepeaterManufacturersToRouteDeviceType9.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType9";
        //
        // txtConfigRepeaterManufacturersToRouteVersion8
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion8,
            "txtConfigRepeaterManufacturersToRouteVersion8");
        this.txtConfigRepeaterManufacturersToRouteVersion8.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion8";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType8
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType8.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType8,
            "comboConfigRepeaterManufacturersToRouteDeviceType8");
        this.comboConfigRepeaterManufacturersToRouteDeviceType8.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType8";
        //
        // txtConfigRepeaterManufacturersToRouteVersion7
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion7,
            "txtConfigRepeaterManufacturersToRouteVersion7");
        this.txtConfigRepeaterManufacturersToRouteVersion7.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion7";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType7
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType7.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType7,
            "comboConfigRepeaterManufacturersToRouteDeviceType7");
        this.comboConfigRepeaterManufacturersToRouteDeviceType7.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType7";
        //
        // txtConfigRepeaterManufacturersToRouteVersion6
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion6,
            "txtConfigRepeaterManufacturersToRouteVersion6");
        this.txtConfigRepeaterManufacturersToRouteVersion6.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion6";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType6
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType6.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType6,
            "comboConfigRepeaterManufacturersToRouteDeviceType6");
        this.comboConfigRepeaterManufacturersToRouteDeviceType6.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType6";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode11
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode11,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode11");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode11.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode11";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode10
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode10,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode10");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode10.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode10";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode9
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode9,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode9");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode9.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode9";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode8
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode8,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode8");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode8.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode8";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode7
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode7,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode7");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode7.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode7";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode6
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode6,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode6");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode6.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode6";
        //
        // label207
        //
        resources.ApplyResources(this.label207, "label207");
        this.label207.Name = "label207";
        //
        // label208
        //
        resources.ApplyResources(this.label208, "label208");
        this.label208.Name = "label208";
        //
        // label209
        //
        resources.ApplyResources(this.label209, "label209");
        this.label209.Name = "label209";
        //
        // label210
        //
        resources.ApplyResources(this.label210, "label210");
        this.label210.Name = "label210";
        //
        // label204
        //
        resources.ApplyResources(this.label204, "label204");
        this.label204.Name = "label204";
        //
        // label206
        //
        resources.ApplyResources(this.label206, "label206");
        this.label206.Name = "label206";
        //
        // label203
        //
        resources.ApplyResources(this.label203, "label203");
        this.label203.Name = "label203";
        //
        // lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression
        //
        resources.ApplyResources(this.lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression,
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression");
        this.lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression.Name=
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderFilterSupression";
        //
        // txtConfigRepeaterManufacturersToRouteVersion5
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion5,
            "txtConfigRepeaterManufacturersToRouteVersion5");
        this.txtConfigRepeaterManufacturersToRouteVersion5.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion5";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType5
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType5.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType5,
            "comboConfigRepeaterManufacturersToRouteDeviceType5");
        this.comboConfigRepeaterManufacturersToRouteDeviceType5.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType5";
        //
        // txtConfigRepeaterManufacturersToRouteVersion4
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion4,
            "txtConfigRepeaterManufacturersToRouteVersion4");
        this.txtConfigRepeaterManufacturersToRouteVersion4.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion4";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType4
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType4.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType4,
            "comboConfigRepeaterManufacturersToRouteDeviceType4");
        this.comboConfigRepeaterManufacturersToRouteDeviceType4.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType4";
        //
        // txtConfigRepeaterManufacturersToRouteVersion3
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion3,
            "txtConfigRepeaterManufacturersToRouteVersion3");
        this.txtConfigRepeaterManufacturersToRouteVersion3.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion3";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType3
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType3.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType3,
            "comboConfigRepeaterManufacturersToRouteDeviceType3");
        this.comboConfigRepeaterManufacturersToRouteDeviceType3.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType3";
        //
        // txtConfigRepeaterManufacturersToRouteVersion2
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion2,
            "txtConfigRepeaterManufacturersToRouteVersion2");
        this.txtConfigRepeaterManufacturersToRouteVersion2.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion2";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType2
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType2.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType2,
            "comboConfigRepeaterManufacturersToRouteDeviceType2");
        this.comboConfigRepeaterManufacturersToRouteDeviceType2.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType2";
        //
        // txtConfigRepeaterManufacturersToRouteVersion1
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion1,
            "txtConfigRepeaterManufacturersToRouteVersion1");
        this.txtConfigRepeaterManufacturersToRouteVersion1.Name = 
            "txtConfigRepeaterManufacturersToRouteVersion1";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType1
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType1.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType1,
            "comboConfigRepeaterManufacturersToRouteDeviceType1");
        this.comboConfigRepeaterManufacturersToRouteDeviceType1.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType1";
        //
        // lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion
        //
        resources.ApplyResources(this.lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion,
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion");
        this.lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion.Name=
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderVersion";
        //
        // txtConfigRepeaterManufacturersToRouteVersion0
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteVersion0,
            "txtConfigRepeaterManufacturersToRouteVersion0");
        this.txtConfigRepeaterManufacturersToRouteVersion0.Name =
            "txtConfigRepeaterManufacturersToRouteVersion0";
        //
        // lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType
        //
        resources.ApplyResources(this.lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType,
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType");
        this.lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType.Name=
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderDeviceType";
        //
        // comboConfigRepeaterManufacturersToRouteDeviceType0
        //
        this.comboConfigRepeaterManufacturersToRouteDeviceType0.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManufacturersToRouteDeviceType0,
            "comboConfigRepeaterManufacturersToRouteDeviceType0");
        this.comboConfigRepeaterManufacturersToRouteDeviceType0.Name = 
            "comboConfigRepeaterManufacturersToRouteDeviceType0";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode5
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode5,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode5");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode5.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode5";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode4
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode4,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode4");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode4.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode4";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode3
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode3,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode3");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode3.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode3";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode2
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode2,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode2");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode2.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode2";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode1
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode1,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode1");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode1.Name = 
            "txtConfigRepeaterManufacturersToRouteManufacturerCode1";
        //
        // lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer
        //
        resources.ApplyResources(this.lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer,
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer");
        this.lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer.Name=
            "lblConfigRepeaterRoutingManufacturerSettingsHeaderManufacturer";
        //
        // txtConfigRepeaterManufacturersToRouteManufacturerCode0
        //
        resources.ApplyResources(this.txtConfigRepeaterManufacturersToRouteManufacturerCode0,
            "txtConfigRepeaterManufacturersToRouteManufacturerCode0");
        this.txtConfigRepeaterManufacturersToRouteManufacturerCode0.Name =
            "txtConfigRepeaterManufacturersToRouteManufacturerCode0";
        //
        // label202
        //
        resources.ApplyResources(this.label202, "label202");
        this.label202.Name = "label202";
        //////////////////////////////////////////
        //
        // tabConfigRepeaterManualMeters
        //
        // Controls
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddVersion5);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.comboConfigRepeaterManualMetersAddDeviceType5);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddVersion4);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.comboConfigRepeaterManualMetersAddDeviceType4);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddVersion3);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.comboConfigRepeaterManualMetersAddDeviceType3);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddVersion2);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.comboConfigRepeaterManualMetersAddDeviceType2);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddVersion1);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.checkConfigureRepeaterMiotyAutomaticMeterListClear);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.comboConfigRepeaterManualMetersAddDeviceType1);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblConfigRepeaterManualMetersAddVersion);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label196);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddVersion0);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblConfigRepeaterManualMetersAddDeviceType);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.comboConfigRepeaterManualMetersAddDeviceType0);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label124);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label99);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.btnConfigRepeaterManualMetersImportBrowse);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersImportFilename);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label24);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.btnConfigRepeaterManualMetersImport);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label109);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddIdentificationNumber5);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddManufacturingCode5);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddIdentificationNumber4);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddManufacturingCode4);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddIdentificationNumber3);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddManufacturingCode3);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddIdentificationNumber2);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddManufacturingCode2);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddIdentificationNumber1);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddManufacturingCode1);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.dataGridConfigRepeaterManualMeters);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label98);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblAddManual);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblConfigRepeaterAutomaticMeterInstallationNotSupported);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblAutomaticInstallation);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblLoadAllMeter);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label94);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label93);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label23);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.btnConfigRepeaterManualMetersAdd);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.checkConfigRepeaterAutomaticMeterInstallation);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddIdentificationNumber0);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersAddManufacturingCode0);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label91);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.lblConfigRepeaterMetersNumberOfAvailableSlots);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.txtConfigRepeaterManualMetersNumberOfSlotsUsed);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.label20);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.btnConfigRepeaterManualMetersGetAll);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.btnConfigRepeaterManualMetersDeleteSelected);
        this.tabConfigRepeaterManualMeters.Controls.Add(
            this.btnConfigRepeaterManualMetersDeleteAll);
        //
        // tabConfigRepeaterManualMeters
        //
        resources.ApplyResources(this.tabConfigRepeaterManualMeters, "tabConfigRepeaterManualMeters");
        this.tabConfigRepeaterManualMeters.Name = "tabConfigRepeaterManualMeters";
        this.tabConfigRepeaterManualMeters.UseVisualStyleBackColor = true;
        //
        // txtConfigRepeaterManualMetersAddVersion5
        //
        resources.ApplyResources(
            this.txtConfigRepeaterManualMetersAddVersion5, "txtConfigRepeaterManualMetersAddVersion5");
        this.txtConfigRepeaterManualMetersAddVersion5.Name = "txtConfigRepeaterManualMetersAddVersion5";
        //
        // comboConfigRepeaterManualMetersAddDeviceType5
        //
        this.comboConfigRepeaterManualMetersAddDeviceType5.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManualMetersAddDeviceType5,
            "comboConfigRepeaterManualMetersAddDeviceType5");
        this.comboConfigRepeaterManualMetersAddDeviceType5.Name = 
            "comboConfigRepeaterManualMetersAddDeviceType5";
        //
        // txtConfigRepeaterManualMetersAddVersion4
        //
        resources.ApplyResources(
            this.txtConfigRepeaterManualMetersAddVersion4, "txtConfigRepeaterManualMetersAddVersion4");
        this.txtConfigRepeaterManualMetersAddVersion4.Name = "txtConfigRepeaterManualMetersAddVersion4";
        //
        // comboConfigRepeaterManualMetersAddDeviceType4
        //
        this.comboConfigRepeaterManualMetersAddDeviceType4.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManualMetersAddDeviceType4,
            "comboConfigRepeaterManualMetersAddDeviceType4");
        this.comboConfigRepeaterManualMetersAddDeviceType4.Name = 
            "comboConfigRepeaterManualMetersAddDeviceType4";
        //
        // txtConfigRepeaterManualMetersAddVersion3
        //
        resources.ApplyResources(
            this.txtConfigRepeaterManualMetersAddVersion3, "txtConfigRepeaterManualMetersAddVersion3");
        this.txtConfigRepeaterManualMetersAddVersion3.Name = "txtConfigRepeaterManualMetersAddVersion3";
        //
        // comboConfigRepeaterManualMetersAddDeviceType3
        //
        this.comboConfigRepeaterManualMetersAddDeviceType3.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManualMetersAddDeviceType3,
            "comboConfigRepeaterManualMetersAddDeviceType3");
        this.comboConfigRepeaterManualMetersAddDeviceType3.Name = 
            "comboConfigRepeaterManualMetersAddDeviceType3";
        //
        // txtConfigRepeaterManualMetersAddVersion2
        //
        resources.ApplyResources(
            this.txtConfigRepeaterManualMetersAddVersion2, "txtConfigRepeaterManualMetersAddVersion2");
        this.txtConfigRepeaterManualMetersAddVersion2.Name = "txtConfigRepeaterManualMetersAddVersion2";
        //
        // comboConfigRepeaterManualMetersAddDeviceType2
        //
        this.comboConfigRepeaterManualMetersAddDeviceType2.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManualMetersAddDeviceType2,
            "comboConfigRepeaterManualMetersAddDeviceType2");
        this.comboConfigRepeaterManualMetersAddDeviceType2.Name =
            "comboConfigRepeaterManualMetersAddDeviceType2";
        //
        // txtConfigRepeaterManualMetersAddVersion1
        //
        resources.ApplyResources(
            this.txtConfigRepeaterManualMetersAddVersion1, "txtConfigRepeaterManualMetersAddVersion1");
        this.txtConfigRepeaterManualMetersAddVersion1.Name = "txtConfigRepeaterManualMetersAddVersion1";
        //
        // lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported
        //
        resources.ApplyResources(this.lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported,
            "lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported");
        this.lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported.Name = 
            "lblConfigureRepeaterMiotyAutomaticMeterListClearNotSupported";
        //
        // checkConfigureRepeaterMiotyAutomaticMeterListClear
        //
        resources.ApplyResources(this.checkConfigureRepeaterMiotyAutomaticMeterListClear,
            "checkConfigureRepeaterMiotyAutomaticMeterListClear");
        this.checkConfigureRepeaterMiotyAutomaticMeterListClear.Name = 
            "checkConfigureRepeaterMiotyAutomaticMeterListClear";
        this.checkConfigureRepeaterMiotyAutomaticMeterListClear.UseVisualStyleBackColor = true;
        //
        // comboConfigRepeaterManualMetersAddDeviceType1
        //
        this.comboConfigRepeaterManualMetersAddDeviceType1.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManualMetersAddDeviceType1, 
            "comboConfigRepeaterManualMetersAddDeviceType1");
        this.comboConfigRepeaterManualMetersAddDeviceType1.Name = 
            "comboConfigRepeaterManualMetersAddDeviceType1";
        //
        // lblConfigRepeaterManualMetersAddVersion
        //
        resources.ApplyResources(
            this.lblConfigRepeaterManualMetersAddVersion, "lblConfigRepeaterManualMetersAddVersion");
        this.lblConfigRepeaterManualMetersAddVersion.Name = "lblConfigRepeaterManualMetersAddVersion";
        //
        // label196
        //
        resources.ApplyResources(this.label196, "label196");
        this.label196.Name = "label196";
        //
        // txtConfigRepeaterManualMetersAddVersion0
        //
        resources.ApplyResources(
            this.txtConfigRepeaterManualMetersAddVersion0, "txtConfigRepeaterManualMetersAddVersion0");
        this.txtConfigRepeaterManualMetersAddVersion0.Name = "txtConfigRepeaterManualMetersAddVersion0";
        //
        // lblConfigRepeaterManualMetersAddDeviceType
        //
        resources.ApplyResources(
            this.lblConfigRepeaterManualMetersAddDeviceType, "lblConfigRepeaterManualMetersAddDeviceType");
        this.lblConfigRepeaterManualMetersAddDeviceType.Name = "lblConfigRepeaterManualMetersAddDeviceType";
        //
        // comboConfigRepeaterManualMetersAddDeviceType0
        //
        this.comboConfigRepeaterManualMetersAddDeviceType0.FormattingEnabled = true;
        resources.ApplyResources(
            this.comboConfigRepeaterManualMetersAddDeviceType0,
            "comboConfigRepeaterManualMetersAddDeviceType0");
        this.comboConfigRepeaterManualMetersAddDeviceType0.Name =
            "comboConfigRepeaterManualMetersAddDeviceType0";
        //
        // label124
        //
        resources.ApplyResources(this.label124, "label124");
        this.label124.BackColor = System.Drawing.Color.WhiteSmoke;
        this.label124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label124.Name = "label124";
        //
        // label99
        //
        resources.ApplyResources(this.label99, "label99");
        this.label99.BackColor = System.Drawing.Color.WhiteSmoke;
        this.label99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label99.Name = "label99";
        //
        // btnConfigRepeaterManualMetersImportBrowse
        //
        resources.ApplyResources(this.btnConfigRepeaterManualMetersImportBrowse, 
            "btnConfigRepeaterManualMetersImportBrowse");
        this.btnConfigRepeaterManualMetersImportBrowse.Name = 
            "btnConfigRepeaterManualMetersImportBrowse";
        this.btnConfigRepeaterManualMetersImportBrowse.UseVisualStyleBackColor = true;
        this.btnConfigRepeaterManualMetersImportBrowse.Click +=
            new System.EventHandler(this.btnConfigRepeaterManualMetersImportBrowse_Click);
        //
        // txtConfigRepeaterManualMetersImportFilename
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersImportFilename, 
            "txtConfigRepeaterManualMetersImportFilename");
        this.txtConfigRepeaterManualMetersImportFilename.Name = 
            "txtConfigRepeaterManualMetersImportFilename";
        this.txtConfigRepeaterManualMetersImportFilename.TextChanged +=
            new System.EventHandler(this.txtConfigRepeaterManualMetersImportFilename_TextChanged);
        //
        // label24
        //
        resources.ApplyResources(this.label24, "label24");
        this.label24.BackColor = System.Drawing.Color.WhiteSmoke;
        this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label24.Name = "label24";
        //
        // btnConfigRepeaterManualMetersImport
        //
        resources.ApplyResources(this.btnConfigRepeaterManualMetersImport, 
            "btnConfigRepeaterManualMetersImport");
        this.btnConfigRepeaterManualMetersImport.Name = 
            "btnConfigRepeaterManualMetersImport";
        this.btnConfigRepeaterManualMetersImport.UseVisualStyleBackColor = true;
        this.btnConfigRepeaterManualMetersImport.Click +=
            new System.EventHandler(this.btnConfigRepeaterManualMetersImport_Click);
        //
        // label109
        //
        resources.ApplyResources(this.label109, "label109");
        this.label109.Name = "label109";
        //
        // txtConfigRepeaterManualMetersAddIdentificationNumber5
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddIdentificationNumber5, 
            "txtConfigRepeaterManualMetersAddIdentificationNumber5");
        this.txtConfigRepeaterManualMetersAddIdentificationNumber5.Name = 
            "txtConfigRepeaterManualMetersAddIdentificationNumber5";
        //
        // txtConfigRepeaterManualMetersAddManufacturingCode5
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddManufacturingCode5, 
            "txtConfigRepeaterManualMetersAddManufacturingCode5");
        this.txtConfigRepeaterManualMetersAddManufacturingCode5.Name = 
            "txtConfigRepeaterManualMetersAddManufacturingCode5";
        //
        // txtConfigRepeaterManualMetersAddIdentificationNumber4
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddIdentificationNumber4, 
            "txtConfigRepeaterManualMetersAddIdentificationNumber4");
        this.txtConfigRepeaterManualMetersAddIdentificationNumber4.Name = 
            "txtConfigRepeaterManualMetersAddIdentificationNumber4";
        //
        // txtConfigRepeaterManualMetersAddManufacturingCode4
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddManufacturingCode4, 
            "txtConfigRepeaterManualMetersAddManufacturingCode4");
        this.txtConfigRepeaterManualMetersAddManufacturingCode4.Name = 
            "txtConfigRepeaterManualMetersAddManufacturingCode4";
        //
        // txtConfigRepeaterManualMetersAddIdentificationNumber3
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddIdentificationNumber3, 
            "txtConfigRepeaterManualMetersAddIdentificationNumber3");
        this.txtConfigRepeaterManualMetersAddIdentificationNumber3.Name = 
            "txtConfigRepeaterManualMetersAddIdentificationNumber3";
        //
        // txtConfigRepeaterManualMetersAddManufacturingCode3
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddManufacturingCode3, 
            "txtConfigRepeaterManualMetersAddManufacturingCode3");
        this.txtConfigRepeaterManualMetersAddManufacturingCode3.Name = 
            "txtConfigRepeaterManualMetersAddManufacturingCode3";
        //
        // txtConfigRepeaterManualMetersAddIdentificationNumber2
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddIdentificationNumber2, 
            "txtConfigRepeaterManualMetersAddIdentificationNumber2");
        this.txtConfigRepeaterManualMetersAddIdentificationNumber2.Name = 
            "txtConfigRepeaterManualMetersAddIdentificationNumber2";
        //
        // txtConfigRepeaterManualMetersAddManufacturingCode2
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddManufacturingCode2, 
            "txtConfigRepeaterManualMetersAddManufacturingCode2");
        this.txtConfigRepeaterManualMetersAddManufacturingCode2.Name = 
            "txtConfigRepeaterManualMetersAddManufacturingCode2";
        //
        // txtConfigRepeaterManualMetersAddIdentificationNumber1
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddIdentificationNumber1, 
            "txtConfigRepeaterManualMetersAddIdentificationNumber1");
        this.txtConfigRepeaterManualMetersAddIdentificationNumber1.Name = 
            "txtConfigRepeaterManualMetersAddIdentificationNumber1";
        //
        // txtConfigRepeaterManualMetersAddManufacturingCode1
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddManufacturingCode1, 
            "txtConfigRepeaterManualMetersAddManufacturingCode1");
        this.txtConfigRepeaterManualMetersAddManufacturingCode1.Name = 
            "txtConfigRepeaterManualMetersAddManufacturingCode1";
        //
        // dataGridConfigRepeaterManualMeters
        //
        this.dataGridConfigRepeaterManualMeters.AllowUserToAddRows = false;
        this.dataGridConfigRepeaterManualMeters.AllowUserToDeleteRows = false;
        this.dataGridConfigRepeaterManualMeters.AllowUserToOrderColumns = true;
        this.dataGridConfigRepeaterManualMeters.AllowUserToResizeRows = false;
        this.dataGridConfigRepeaterManualMeters.AutoSizeRowsMode = 
            System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        dataGridViewCellStyle3.Alignment = 
            System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.Navy;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dataGridConfigRepeaterManualMeters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.dataGridConfigRepeaterManualMeters.ColumnHeadersHeightSizeMode =
            System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        dataGridViewCellStyle4.Alignment = 
            System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, 
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dataGridConfigRepeaterManualMeters.DefaultCellStyle = dataGridViewCellStyle4;
        resources.ApplyResources(this.dataGridConfigRepeaterManualMeters, 
            "dataGridConfigRepeaterManualMeters");
        this.dataGridConfigRepeaterManualMeters.Name =
            "dataGridConfigRepeaterManualMeters";
        this.dataGridConfigRepeaterManualMeters.RowHeadersVisible = false;
        this.dataGridConfigRepeaterManualMeters.RowTemplate.Height = 33;
        this.dataGridConfigRepeaterManualMeters.SelectionMode =
            System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridConfigRepeaterManualMeters.ShowEditingIcon = false;
        this.dataGridConfigRepeaterManualMeters.CellContentClick +=
            new System.Windows.Forms.DataGridViewCellEventHandler(
                this.dataGridConfigRepeaterManualMeters_CellContentClick);
        //
        // label98
        //
        resources.ApplyResources(this.label98, "label98");
        this.label98.BackColor = System.Drawing.Color.WhiteSmoke;
        this.label98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label98.Name = "label98";
        //
        // lblAddManual
        //
        resources.ApplyResources(this.lblAddManual, "lblAddManual");
        this.lblAddManual.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lblAddManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblAddManual.Name = "lblAddManual";
        //
        // lblConfigRepeaterAutomaticMeterInstallationNotSupported
        //
        resources.ApplyResources(this.lblConfigRepeaterAutomaticMeterInstallationNotSupported,
            "lblConfigRepeaterAutomaticMeterInstallationNotSupported");
        this.lblConfigRepeaterAutomaticMeterInstallationNotSupported.Name = 
            "lblConfigRepeaterAutomaticMeterInstallationNotSupported";
        //
        // lblAutomaticInstallation
        //
        resources.ApplyResources(this.lblAutomaticInstallation, "lblAutomaticInstallation");
        this.lblAutomaticInstallation.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lblAutomaticInstallation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblAutomaticInstallation.Name = "lblAutomaticInstallation";
        //
        // lblLoadAllMeter
        //
        resources.ApplyResources(this.lblLoadAllMeter, "lblLoadAllMeter");
        this.lblLoadAllMeter.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lblLoadAllMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblLoadAllMeter.Name = "lblLoadAllMeter";
        //
        // label94
        //
        resources.ApplyResources(this.label94, "label94");
        this.label94.Name = "label94";
        //
        // label93
        //
        resources.ApplyResources(this.label93, "label93");
        this.label93.Name = "label93";
        //
        // label23
        //
        resources.ApplyResources(this.label23, "label23");
        this.label23.Name = "label23";
        //
        // btnConfigRepeaterManualMetersAdd
        //
        resources.ApplyResources(this.btnConfigRepeaterManualMetersAdd, 
            "btnConfigRepeaterManualMetersAdd");
        this.btnConfigRepeaterManualMetersAdd.Name = 
            "btnConfigRepeaterManualMetersAdd";
        this.btnConfigRepeaterManualMetersAdd.UseVisualStyleBackColor = true;
        this.btnConfigRepeaterManualMetersAdd.Click +=
            new System.EventHandler(this.btnConfigRepeaterManualMetersAdd_Click);
        //
        // checkConfigRepeaterAutomaticMeterInstallation
        //
        resources.ApplyResources(this.checkConfigRepeaterAutomaticMeterInstallation, 
            "checkConfigRepeaterAutomaticMeterInstallation");
        this.checkConfigRepeaterAutomaticMeterInstallation.Name = 
            "checkConfigRepeaterAutomaticMeterInstallation";
        this.checkConfigRepeaterAutomaticMeterInstallation.UseVisualStyleBackColor = true;
        this.checkConfigRepeaterAutomaticMeterInstallation.CheckedChanged +=
            new System.EventHandler(this.checkConfigRepeaterAutomaticMeterInstallation_CheckedChanged);
        //
        // txtConfigRepeaterManualMetersAddIdentificationNumber0
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddIdentificationNumber0, 
            "txtConfigRepeaterManualMetersAddIdentificationNumber0");
        this.txtConfigRepeaterManualMetersAddIdentificationNumber0.Name = 
            "txtConfigRepeaterManualMetersAddIdentificationNumber0";
        //
        // txtConfigRepeaterManualMetersAddManufacturingCode0
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersAddManufacturingCode0, 
            "txtConfigRepeaterManualMetersAddManufacturingCode0");
        this.txtConfigRepeaterManualMetersAddManufacturingCode0.Name = 
            "txtConfigRepeaterManualMetersAddManufacturingCode0";
        //
        // label91
        //
        resources.ApplyResources(this.label91, "label91");
        this.label91.Name = "label91";
        //
        // lblConfigRepeaterMetersNumberOfAvailableSlots
        //
        resources.ApplyResources(this.lblConfigRepeaterMetersNumberOfAvailableSlots,
            "lblConfigRepeaterMetersNumberOfAvailableSlots");
        this.lblConfigRepeaterMetersNumberOfAvailableSlots.Name = 
            "lblConfigRepeaterMetersNumberOfAvailableSlots";
        //
        // txtConfigRepeaterManualMetersNumberOfSlotsUsed
        //
        resources.ApplyResources(this.txtConfigRepeaterManualMetersNumberOfSlotsUsed,
            "txtConfigRepeaterManualMetersNumberOfSlotsUsed");
        this.txtConfigRepeaterManualMetersNumberOfSlotsUsed.Name = 
            "txtConfigRepeaterManualMetersNumberOfSlotsUsed";
        //
        // label20
        //
        resources.ApplyResources(this.label20, "label20");
        this.label20.Name = "label20";
        //
        // btnConfigRepeaterManualMetersGetAll
        //
        resources.ApplyResources(this.btnConfigRepeaterManualMetersGetAll, 
            "btnConfigRepeaterManualMetersGetAll");
        this.btnConfigRepeaterManualMetersGetAll.Name = 
            "btnConfigRepeaterManualMetersGetAll";
        this.btnConfigRepeaterManualMetersGetAll.UseVisualStyleBackColor = true;
        this.btnConfigRepeaterManualMetersGetAll.Click +=
            new System.EventHandler(this.btnConfigRepeaterManualMetersGetAll_Click);
        //
        // btnConfigRepeaterManualMetersDeleteSelected
        //
        resources.ApplyResources(this.btnConfigRepeaterManualMetersDeleteSelected, 
            "btnConfigRepeaterManualMetersDeleteSelected");
        this.btnConfigRepeaterManualMetersDeleteSelected.Name = 
            "btnConfigRepeaterManualMetersDeleteSelected";
        this.btnConfigRepeaterManualMetersDeleteSelected.UseVisualStyleBackColor = true;
        this.btnConfigRepeaterManualMetersDeleteSelected.Click += 
            new System.EventHandler(this.btnConfigRepeaterManualMetersDeleteSelected_Click);
        //
        // btnConfigRepeaterManualMetersDeleteAll
        //
        this.btnConfigRepeaterManualMetersDeleteAll.BackColor = System.Drawing.Color.FromArgb(
            ((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
        this.btnConfigRepeaterManualMetersDeleteAll.FlatAppearance.BorderColor =
            System.Drawing.Color.Maroon;
        resources.ApplyResources(this.btnConfigRepeaterManualMetersDeleteAll, 
            "btnConfigRepeaterManualMetersDeleteAll");
        this.btnConfigRepeaterManualMetersDeleteAll.Name =
            "btnConfigRepeaterManualMetersDeleteAll";
        this.btnConfigRepeaterManualMetersDeleteAll.UseVisualStyleBackColor = false;
        this.btnConfigRepeaterManualMetersDeleteAll.Click +=
            new System.EventHandler(this.btnConfigRepeaterManualMetersDeleteAll_Click);
        //
        //////////////////////////////////////////
        //
        // tabConfigRepeaterClock
        //
        // Controls
        this.tabConfigRepeaterClock.Controls.Add(this.txtConfigRepeaterCurrentTime);
        this.tabConfigRepeaterClock.Controls.Add(this.label35);
        this.tabConfigRepeaterClock.Controls.Add(this.label36);
        this.tabConfigRepeaterClock.Controls.Add(this.label37);
        this.tabConfigRepeaterClock.Controls.Add(this.txtConfigRepeaterClockDiff);
        this.tabConfigRepeaterClock.Controls.Add(this.btnConfigRepeaterSyncClock);
        this.tabConfigRepeaterClock.Controls.Add(this.lblClockSync);
        //
        // tabConfigRepeaterClock
        //
        resources.ApplyResources(this.tabConfigRepeaterClock, "tabConfigRepeaterClock");
        this.tabConfigRepeaterClock.Name = "tabConfigRepeaterClock";
        this.tabConfigRepeaterClock.UseVisualStyleBackColor = true;
        //
        // txtConfigRepeaterCurrentTime
        //
        resources.ApplyResources(this.txtConfigRepeaterCurrentTime, "txtConfigRepeaterCurrentTime");
        this.txtConfigRepeaterCurrentTime.Name = "txtConfigRepeaterCurrentTime";
        //
        // label35
        //
        resources.ApplyResources(this.label35, "label35");
        this.label35.Name = "label35";
        //
        // label36
        //
        resources.ApplyResources(this.label36, "label36");
        this.label36.Name = "label36";
        //
        // label37
        //
        resources.ApplyResources(this.label37, "label37");
        this.label37.Name = "label37";
        //
        // txtConfigRepeaterClockDiff
        //
        resources.ApplyResources(this.txtConfigRepeaterClockDiff, "txtConfigRepeaterClockDiff");
        this.txtConfigRepeaterClockDiff.Name = "txtConfigRepeaterClockDiff";
        //
        // btnConfigRepeaterSyncClock
        //
        resources.ApplyResources(this.btnConfigRepeaterSyncClock, "btnConfigRepeaterSyncClock");
        this.btnConfigRepeaterSyncClock.Name = "btnConfigRepeaterSyncClock";
        this.btnConfigRepeaterSyncClock.UseVisualStyleBackColor = true;
        this.btnConfigRepeaterSyncClock.Click +=
            new System.EventHandler(this.btnConfigRepeaterSyncClock_Click);
        //
        // lblClockSync
        //
        resources.ApplyResources(this.lblClockSync, "lblClockSync");
        this.lblClockSync.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lblClockSync.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblClockSync.Name = "lblClockSync";
        //////////////////////////////////////////
        //
        // tabConfigRepeaterModemComm
        //
        // Controls
        this.tabConfigRepeaterModemComm.Controls.Add(this.tabControlConfigRepeaterModemComm);
        //
        // tabConfigRepeaterModemComm
        //
        resources.ApplyResources(this.tabConfigRepeaterModemComm, "tabConfigRepeaterModemComm");
        this.tabConfigRepeaterModemComm.Name = "tabConfigRepeaterModemComm";
        this.tabConfigRepeaterModemComm.UseVisualStyleBackColor = true;
        //
        // Controls
        this.tabControlConfigRepeaterModemComm.Controls.Add(this.tabPageConfigRepeaterModemCommSettings);
        this.tabControlConfigRepeaterModemComm.Controls.Add(this.tabPageConfigRepeaterModemCommTimers);
        this.tabControlConfigRepeaterModemComm.Controls.Add(this.tabPageConfigRepeaterModemCommEthernet);
        this.tabControlConfigRepeaterModemComm.Controls.Add(this.tabPageConfigRepeaterModemCommCertificates);
        this.tabControlConfigRepeaterModemComm.Controls.Add(this.tabPageConfigRepeaterModemCommFirmware);
        this.tabControlConfigRepeaterModemComm.Controls.Add(this.tabPageConfigRepeaterModemCommExtensionCard);
        //
        // tabControlConfigRepeaterModemComm
        //
        resources.ApplyResources(this.tabControlConfigRepeaterModemComm, "tabControlConfigRepeaterModemComm");
        this.tabControlConfigRepeaterModemComm.Name = "tabControlConfigRepeaterModemComm";
        this.tabControlConfigRepeaterModemComm.SelectedIndex = 0;
        //
        // tabPageConfigRepeaterModemCommSettings
        //
        // Controls
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterNetworkInterfaceNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterNetworkInterfacePolicyNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterNetworkInterface);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label193);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label31);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.comboConfigRepeaterNetworkInterfacePolicy);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigureRepeaterTlsWarning);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label131);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label187);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.comboConfigureRepeaterModemTransportType);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterModemVersionNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterModemVersion);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label185);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterModemCommAlwaysOnlineNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.btnConfigRepeaterFactoryReset);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterModemCommParam);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterGprsEnabledNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.checkConfigureRepeaterSni);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label143);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.chkConfigRepeaterGprsEnabled);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label62);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.comboConfigureRepeaterAuthmode);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label128);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterModemCommSettingsPort);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label61);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterServerPort);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label30);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterModemCommSettingsHost);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterModemCommSettingsPassword);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label64);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label63);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterModemCommSettingsUsername);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterServerHostNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterServerUsernameNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterServerPasswordNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterModemCommParam);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterMqttTopicPrefixNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label5);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label125);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label126);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label127);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterInternetSecurityNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.comboConfigureRepeaterTls);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label96);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterNtp);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label95);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label71);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.txtConfigRepeaterApn);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterApnNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.lblConfigRepeaterNtpNotSupported);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.label66);
        this.tabPageConfigRepeaterModemCommSettings.Controls.Add(
            this.chkConfigRepeaterModemCommAlwaysOnline);
        //
        // tabPageConfigRepeaterModemCommSettings
        //
        resources.ApplyResources(this.tabPageConfigRepeaterModemCommSettings, 
            "tabPageConfigRepeaterModemCommSettings");
        this.tabPageConfigRepeaterModemCommSettings.Name = "tabPageConfigRepeaterModemCommSettings";
        this.tabPageConfigRepeaterModemCommSettings.UseVisualStyleBackColor = true;
        //
        // lblConfigRepeaterNetworkInterfaceNotSupported
        //
        resources.ApplyResources(this.lblConfigRepeaterNetworkInterfaceNotSupported,
            "lblConfigRepeaterNetworkInterfaceNotSupported");
        this.lblConfigRepeaterNetworkInterfaceNotSupported.Name = 
            "lblConfigRepeaterNetworkInterfaceNotSupported";
        }
    }
}
