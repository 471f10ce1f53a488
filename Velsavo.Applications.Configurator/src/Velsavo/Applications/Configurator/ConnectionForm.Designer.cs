using Velsavo.Helpers;
using System;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    partial class ConnectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionForm));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bgwConnectWired = new System.ComponentModel.BackgroundWorker();
            this.bgwConnectDongle = new System.ComponentModel.BackgroundWorker();
            this.bgwConnectMqtt = new System.ComponentModel.BackgroundWorker();
            this.comboUartPorts = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnConnectTransport = new System.Windows.Forms.Button();
            this.tabControlTransports = new System.Windows.Forms.TabControl();
            this.tabUart = new System.Windows.Forms.TabPage();
            this.comboUartType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.tabMqtt = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.btnMqttTlsPfxCertificateBrowse = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMqttTlsPfxCertificateFilename = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMqttTlsPfxCertificatePassword = new System.Windows.Forms.TextBox();
            this.comboMqttQoS = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboMqttTls = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMqttTopicIndication = new System.Windows.Forms.TextBox();
            this.checkMqttCustomTopics = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMqttTopicResponse = new System.Windows.Forms.TextBox();
            this.txtMqttTopicConfig = new System.Windows.Forms.TextBox();
            this.txtMqttTopicData = new System.Windows.Forms.TextBox();
            this.txtMqttIdentificationNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMqttPassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMqttUsername = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMqttPort = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMqttHost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.checkConnectSaveCredentials = new System.Windows.Forms.CheckBox();
            this.tabControlTransports.SuspendLayout();
            this.tabUart.SuspendLayout();
            this.tabMqtt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // comboUartPorts
            // 
            resources.ApplyResources(this.comboUartPorts, "comboUartPorts");
            this.comboUartPorts.FormattingEnabled = true;
            this.comboUartPorts.Name = "comboUartPorts";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnConnectTransport
            // 
            resources.ApplyResources(this.btnConnectTransport, "btnConnectTransport");
            this.btnConnectTransport.Name = "btnConnectTransport";
            this.btnConnectTransport.UseVisualStyleBackColor = true;
            this.btnConnectTransport.Click += new System.EventHandler(this.btnConnectTransport_Click);
            // 
            // tabControlTransports
            // 
            resources.ApplyResources(this.tabControlTransports, "tabControlTransports");
            this.tabControlTransports.Controls.Add(this.tabUart);
            this.tabControlTransports.Controls.Add(this.tabMqtt);
            this.tabControlTransports.Name = "tabControlTransports";
            this.tabControlTransports.SelectedIndex = 0;
            // 
            // tabUart
            // 
            resources.ApplyResources(this.tabUart, "tabUart");
            this.tabUart.Controls.Add(this.comboUartType);
            this.tabUart.Controls.Add(this.label1);
            this.tabUart.Controls.Add(this.label70);
            this.tabUart.Controls.Add(this.comboUartPorts);
            this.tabUart.Controls.Add(this.label3);
            this.tabUart.Name = "tabUart";
            this.tabUart.UseVisualStyleBackColor = true;
            // 
            // comboUartType
            // 
            resources.ApplyResources(this.comboUartType, "comboUartType");
            this.comboUartType.FormattingEnabled = true;
            this.comboUartType.Name = "comboUartType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label70.Name = "label70";
            // 
            // tabMqtt
            // 
            resources.ApplyResources(this.tabMqtt, "tabMqtt");
            this.tabMqtt.Controls.Add(this.label18);
            this.tabMqtt.Controls.Add(this.btnMqttTlsPfxCertificateBrowse);
            this.tabMqtt.Controls.Add(this.label17);
            this.tabMqtt.Controls.Add(this.txtMqttTlsPfxCertificateFilename);
            this.tabMqtt.Controls.Add(this.label16);
            this.tabMqtt.Controls.Add(this.txtMqttTlsPfxCertificatePassword);
            this.tabMqtt.Controls.Add(this.comboMqttQoS);
            this.tabMqtt.Controls.Add(this.label14);
            this.tabMqtt.Controls.Add(this.comboMqttTls);
            this.tabMqtt.Controls.Add(this.label13);
            this.tabMqtt.Controls.Add(this.label12);
            this.tabMqtt.Controls.Add(this.txtMqttTopicIndication);
            this.tabMqtt.Controls.Add(this.checkMqttCustomTopics);
            this.tabMqtt.Controls.Add(this.label9);
            this.tabMqtt.Controls.Add(this.label10);
            this.tabMqtt.Controls.Add(this.label11);
            this.tabMqtt.Controls.Add(this.txtMqttTopicResponse);
            this.tabMqtt.Controls.Add(this.txtMqttTopicConfig);
            this.tabMqtt.Controls.Add(this.txtMqttTopicData);
            this.tabMqtt.Controls.Add(this.txtMqttIdentificationNumber);
            this.tabMqtt.Controls.Add(this.label8);
            this.tabMqtt.Controls.Add(this.txtMqttPassword);
            this.tabMqtt.Controls.Add(this.label7);
            this.tabMqtt.Controls.Add(this.txtMqttUsername);
            this.tabMqtt.Controls.Add(this.label6);
            this.tabMqtt.Controls.Add(this.txtMqttPort);
            this.tabMqtt.Controls.Add(this.label5);
            this.tabMqtt.Controls.Add(this.txtMqttHost);
            this.tabMqtt.Controls.Add(this.label2);
            this.tabMqtt.Controls.Add(this.label4);
            this.tabMqtt.Name = "tabMqtt";
            this.tabMqtt.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Name = "label18";
            // 
            // btnMqttTlsPfxCertificateBrowse
            // 
            resources.ApplyResources(this.btnMqttTlsPfxCertificateBrowse, "btnMqttTlsPfxCertificateBrowse");
            this.btnMqttTlsPfxCertificateBrowse.Name = "btnMqttTlsPfxCertificateBrowse";
            this.btnMqttTlsPfxCertificateBrowse.UseVisualStyleBackColor = true;
            this.btnMqttTlsPfxCertificateBrowse.Click += new System.EventHandler(this.btnMqttPfxCertificateBrowse_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtMqttTlsPfxCertificateFilename
            // 
            resources.ApplyResources(this.txtMqttTlsPfxCertificateFilename, "txtMqttTlsPfxCertificateFilename");
            this.txtMqttTlsPfxCertificateFilename.Name = "txtMqttTlsPfxCertificateFilename";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtMqttTlsPfxCertificatePassword
            // 
            resources.ApplyResources(this.txtMqttTlsPfxCertificatePassword, "txtMqttTlsPfxCertificatePassword");
            this.txtMqttTlsPfxCertificatePassword.Name = "txtMqttTlsPfxCertificatePassword";
            // 
            // comboMqttQoS
            // 
            resources.ApplyResources(this.comboMqttQoS, "comboMqttQoS");
            this.comboMqttQoS.FormattingEnabled = true;
            this.comboMqttQoS.Name = "comboMqttQoS";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboMqttTls
            // 
            resources.ApplyResources(this.comboMqttTls, "comboMqttTls");
            this.comboMqttTls.FormattingEnabled = true;
            this.comboMqttTls.Name = "comboMqttTls";
            this.comboMqttTls.SelectedIndexChanged += new System.EventHandler(this.comboMqttTls_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtMqttTopicIndication
            // 
            resources.ApplyResources(this.txtMqttTopicIndication, "txtMqttTopicIndication");
            this.txtMqttTopicIndication.Name = "txtMqttTopicIndication";
            // 
            // checkMqttCustomTopics
            // 
            resources.ApplyResources(this.checkMqttCustomTopics, "checkMqttCustomTopics");
            this.checkMqttCustomTopics.Name = "checkMqttCustomTopics";
            this.checkMqttCustomTopics.UseVisualStyleBackColor = true;
            this.checkMqttCustomTopics.CheckedChanged += new System.EventHandler(this.checkMqttCustomTopics_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtMqttTopicResponse
            // 
            resources.ApplyResources(this.txtMqttTopicResponse, "txtMqttTopicResponse");
            this.txtMqttTopicResponse.Name = "txtMqttTopicResponse";
            // 
            // txtMqttTopicConfig
            // 
            resources.ApplyResources(this.txtMqttTopicConfig, "txtMqttTopicConfig");
            this.txtMqttTopicConfig.Name = "txtMqttTopicConfig";
            // 
            // txtMqttTopicData
            // 
            resources.ApplyResources(this.txtMqttTopicData, "txtMqttTopicData");
            this.txtMqttTopicData.Name = "txtMqttTopicData";
            // 
            // txtMqttIdentificationNumber
            // 
            resources.ApplyResources(this.txtMqttIdentificationNumber, "txtMqttIdentificationNumber");
            this.txtMqttIdentificationNumber.Name = "txtMqttIdentificationNumber";
            this.txtMqttIdentificationNumber.TextChanged += new System.EventHandler(this.txtMqttSerial_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtMqttPassword
            // 
            resources.ApplyResources(this.txtMqttPassword, "txtMqttPassword");
            this.txtMqttPassword.Name = "txtMqttPassword";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtMqttUsername
            // 
            resources.ApplyResources(this.txtMqttUsername, "txtMqttUsername");
            this.txtMqttUsername.Name = "txtMqttUsername";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtMqttPort
            // 
            resources.ApplyResources(this.txtMqttPort, "txtMqttPort");
            this.txtMqttPort.Name = "txtMqttPort";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtMqttHost
            // 
            resources.ApplyResources(this.txtMqttHost, "txtMqttHost");
            this.txtMqttHost.Name = "txtMqttHost";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboLanguage
            // 
            resources.ApplyResources(this.comboLanguage, "comboLanguage");
            this.comboLanguage.FormattingEnabled = true;
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // checkConnectSaveCredentials
            // 
            resources.ApplyResources(this.checkConnectSaveCredentials, "checkConnectSaveCredentials");
            this.checkConnectSaveCredentials.Checked = true;
            this.checkConnectSaveCredentials.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkConnectSaveCredentials.Name = "checkConnectSaveCredentials";
            this.checkConnectSaveCredentials.UseVisualStyleBackColor = true;
            // 
            // ConnectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkConnectSaveCredentials);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.comboLanguage);
            this.Controls.Add(this.btnConnectTransport);
            this.Controls.Add(this.tabControlTransports);
            this.Name = "ConnectionForm";
            this.tabControlTransports.ResumeLayout(false);
            this.tabUart.ResumeLayout(false);
            this.tabMqtt.ResumeLayout(false);
            this.tabMqtt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.ComponentModel.BackgroundWorker bgwConnectWired;
        private System.ComponentModel.BackgroundWorker bgwConnectDongle;
        private System.ComponentModel.BackgroundWorker bgwConnectMqtt;
        private System.Windows.Forms.ComboBox comboUartPorts;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnConnectTransport;
        private System.Windows.Forms.TabControl tabControlTransports;
        private System.Windows.Forms.TabPage tabUart;
        private System.Windows.Forms.TabPage tabMqtt;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMqttPassword;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMqttUsername;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMqttPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMqttHost;
        private System.Windows.Forms.TextBox txtMqttIdentificationNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox comboUartType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkMqttCustomTopics;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMqttTopicResponse;
        private System.Windows.Forms.TextBox txtMqttTopicConfig;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMqttTopicIndication;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMqttTopicData;
        private System.Windows.Forms.ComboBox comboMqttTls;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboMqttQoS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkConnectSaveCredentials;
        private System.Windows.Forms.Button btnMqttTlsPfxCertificateBrowse;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtMqttTlsPfxCertificateFilename;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMqttTlsPfxCertificatePassword;
        private System.Windows.Forms.Label label18;
    }
}
