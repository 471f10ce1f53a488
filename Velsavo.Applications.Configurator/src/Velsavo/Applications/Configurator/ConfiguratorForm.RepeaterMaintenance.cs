/*
 * Runs the repeater maintenance commands of the configurator form: restart, factory reset, access
 * password login and change, certificate upload and apply, the test packet, bridge and bridge
 * modem upgrades, and the antenna change. Most operations follow one pattern: a click handler
 * checks the input, sets GalveZaUxMode.Busy and hands a RepeaterModel (mostly a clone of
 * CurrentRepeater) to a BackgroundWorker. Each DoWork sets the shared Communicator's
 * IdentificationNumber and EncryptionKey from the trimmed model values, awaits one command inside
 * Task.Run and blocks on Wait. Exceptions reach RunWorkerCompleted as e.Error, and that handler
 * restores the UX mode and shows a dialog. Factory reset, certificate apply and both upgrades end
 * by clearing the form and clicking the connect button, so the repeater is read again.
 */
using log4net;
using Velsavo.Applications.Configurator.Models;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
    using Configurator = Velsavo.Applications.Configurator.Resources.Configurator;

    public partial class ConfiguratorForm : Form
    {
        #region Methods: btnConfigRepeaterRestart Event handling

        /// <summary>
        /// Handle 'btnConfigRepeaterRestart' click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnRestartRepeater_Click(object sender, EventArgs e)
        {
            // This check runs before Busy is set, so a missing Communicator leaves the UX mode as
            // it was and no worker starts.
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            // Busy is lifted only in BgwConfigRepeaterRestart_RunWorkerCompleted, which sets
            // RepeaterConnected whether the restart failed or not.
            SetUxMode(GalveZaUxMode.Busy);

            // The worker reads the object returned by Clone, not CurrentRepeater itself. This
            // keeps the background thread away from the instance the form holds.
            RepeaterModel repeater = CurrentRepeater.Clone() as RepeaterModel;
            bgwConfigRepeaterRestart.RunWorkerAsync(repeater);
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterRestart' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterRestart_DoWork(object sender, DoWorkEventArgs e)
        {
            // The async lambda runs on the thread pool, and Wait blocks the worker thread until
            // the command sequence finishes, so RunWorkerCompleted fires only afterwards. An
            // exception escaping the lambda is rethrown by Wait inside an AggregateException and
            // lands in e.Error.
            Task.Run(async () =>
            {
                // e.Argument is the clone passed to RunWorkerAsync by btnRestartRepeater_Click.
                RepeaterModel model = e.Argument as RepeaterModel;
                // The null-conditional Trim keeps a null id or key as null instead of throwing,
                // and strips surrounding whitespace typed into the form.
                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                // Communicator is shared by every worker in this form, so its target id and key
                // are overwritten here before each command is sent.
                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async restart process for Repeater ID: " + identificationNumber);

                try
                {
                    // A command timeout is expected after a restart and is not treated as a
                    // failure.
                    await Communicator.RestartCpu();
                }
                catch (Enapi.Exceptions.EnapiCommandTimeoutException timedoutEx)
                {
                    // The timeout is logged at Info and swallowed, so the worker completes without
                    // error and the completed handler shows the success dialog.
                    Logger.Info($"Restart command timedout -- which is expected since there's no response", timedoutEx);
                }
                catch (Exception ex)
                {
                    // Every other failure is rethrown so that it propagates through Wait into
                    // e.Error.
                    Logger.Error("Failed restarting repeater", ex);
                    throw ex;
                }

            }).Wait();
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterRestart' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterRestart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The mode is reset before either dialog, so the form leaves Busy in both outcomes.
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error("Failed restarting repeater", e.Error);
                showErrorDialog(Configurator.FailedRestart, e.Error);
                return;
            }

            // Inform user of successful restart
            showInformationDialog(Configurator.RestartedSuccessfully);
        }

        #endregion

        #region Methods: btnConfigRepeaterFactoryReset Event handling

        /// <summary>
        /// Handle 'btnConfigRepeaterReset' click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnFactoryResetRepeater_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            // Busy is set before the confirmation dialog, so the declined branch below must
            // restore RepeaterConnected, or the form would stay Busy with no worker running.
            SetUxMode(GalveZaUxMode.Busy);

            // The reset runs only after the user confirms. A declined dialog sends nothing to the
            // repeater.
            if (showConfirmDialog(Configurator.ConfirmFactoryResetTitle, Configurator.ConfirmFactoryResetMessage))
            {
                RepeaterModel repeater = CurrentRepeater.Clone() as RepeaterModel;
                bgwConfigRepeaterFactoryReset.RunWorkerAsync(repeater);
            }
            else
            {
                SetUxMode(GalveZaUxMode.RepeaterConnected);
            }
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterFactoryReset' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterFactoryReset_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                RepeaterModel model = e.Argument as RepeaterModel;
                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async factory reset process for Repeater ID: " + identificationNumber);

                try
                {
                    // Unlike the restart, no timeout is tolerated here. Any exception, including a
                    // timeout, is logged and rethrown to e.Error.
                    await Communicator.FactoryReset();
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed factory reset repeater", ex);
                    throw ex;
                }

            }).Wait();
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterFactoryReset' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterFactoryReset_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RepeaterConnected is set first. On success it is replaced by Disconnected below
            // before reconnecting.
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error("Failed setting factory reset on repeater", e.Error);
                showErrorDialog(Configurator.FailedFactoryReset, e.Error);
                return;
            }

            // Inform user
            showInformationDialog(Configurator.FactoryResetSuccessful);

            // After a successful reset, the displayed repeater data and the manual meter rows are
            // cleared and the form goes Disconnected. Clicking the connect button then reads the
            // repeater again from scratch.
            ClearControls();
            ManualMetersDataTable.Clear();
            SetUxMode(GalveZaUxMode.Disconnected);
            btnConfigRepeaterConnect.PerformClick();
        }

        #endregion

        #region Methods: Change Access Password Event handling

        /// <summary>
        /// Handle 'btnLoginWithAccessPasswordRepeater' click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnLoginAccessPasswordRepeater_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            SetUxMode(GalveZaUxMode.Busy);

            // The clone and the password text are both taken on the UI thread, because WinForms
            // controls must not be read from the worker thread.
            RepeaterModel repeater = CurrentRepeater.Clone() as RepeaterModel;


            // Worker arguments travel as a string-keyed dictionary. DoWork reads back "model" and
            // "password" with the same keys, so a key renamed here must also be renamed there.
            var arguments = new Dictionary<string, object>()
            {
                { "model", repeater },
                { "password", txtConfigRepeaterAccessPasswordLogin.Text }
            };
            bgwConfigRepeaterLoginWithAccessPassword.RunWorkerAsync(arguments);
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterLoginWithAccessPassword' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterLoginWithAccessPassword_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var arguments = e.Argument as Dictionary<string, object>;
                // The as casts yield null when an entry holds another type, while a missing key
                // throws KeyNotFoundException inside the task.
                var model = arguments["model"] as RepeaterModel;
                var password = arguments["password"] as string;

                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async change access password process for Repeater ID: " + identificationNumber);

                try
                {
                    // The returned auto-lock status is stored on the clone, which is passed back
                    // through e.Result so the completed handler can show it.
                    model.AutoLockStatus = await Communicator.RestartAutoLockWithAccessPassword(password);

                    // The login counts as successful only when the repeater reports
                    // AutoLockDisable. Any other status becomes an exception with the
                    // AccessPasswordLoginFailed message, reported like a communication failure.
                    if (model.AutoLockStatus.AutoLock != EnapiAutoLock.AutoLockDisable)
                        throw new Exception(Configurator.AccessPasswordLoginFailed);
        
                    // e.Result is read by the completed handler only when e.Error is null.
                    e.Result = model;
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed setting password", ex);
                    throw ex;
                }

            }).Wait();
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterLoginWithAccessPassword' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterLoginWithAccessPassword_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            // The mode is restored before the branch, so the form leaves Busy whether the login
            // failed or not.
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error("Failed setting password", e.Error);
                showErrorDialog(Configurator.FailedSettingPassword, e.Error);
            }
            else
            {
                // The model carries the AutoLockStatus set in DoWork.
                // updateAutolockStatusAccessGroups refreshes the access controls from that model.
                var model = e.Result as RepeaterModel;
                updateAutolockStatusAccessGroups(model);

                // Inform user of successful login
                showInformationDialog(Configurator.AccessPasswordLoginSuccessful);
            }
        }


        /// <summary>
        /// Handle 'btnChangeAccessPasswordRepeater' click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnChangeAccessPasswordRepeater_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            SetUxMode(GalveZaUxMode.Busy);

            RepeaterModel repeater = CurrentRepeater.Clone() as RepeaterModel;


            // The combo's SelectedValue is cast to byte?, so nothing selected or a value that is
            // not a boxed byte gives null. DoWork then calls .Value on it, which throws
            // InvalidOperationException and ends in the failed-password dialog.
            var arguments = new Dictionary<string, object>()
            {
                { "model", repeater },
                { "oldpassword", txtConfigRepeaterOldAccessPassword.Text },
                { "newpassword", txtConfigRepeaterNewAccessPassword.Text },
                { "newpasswordnumber", comboConfigRepeaterNewAccessPasswordNumber.SelectedValue as byte? }
            };

            bgwConfigRepeaterChangeAccessPassword.RunWorkerAsync(arguments);
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterChangeAccessPassword' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterChangeAccessPassword_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var arguments = e.Argument as Dictionary<string, object>;
                var model = arguments["model"] as RepeaterModel;
                var oldPassword = arguments["oldpassword"] as string;
                var newPassword = arguments["newpassword"] as string;
                // The boxed byte unboxes through as byte?, and a null stored above stays null
                // here.
                var passwordNumber = arguments["newpasswordnumber"] as byte?;

                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async change password process for Repeater ID: " + identificationNumber);

                try
                {
                    // The password number is required as a plain byte. For example, a selected
                    // value of 2 is sent as slot number 2 together with both password strings.
                    await Communicator.ChangeAccessPassword(oldPassword, newPassword, passwordNumber.Value);
                    // The new password is returned so the completed handler can include it in the
                    // success message.
                    e.Result = newPassword;
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed changing password", ex);
                    throw ex;
                }

            }).Wait();
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterChangeAccessPassword' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterChangeAccessPassword_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetUxMode(GalveZaUxMode.RepeaterConnected);

            if (e.Error != null)
            {
                Logger.Error("Failed changing access password", e.Error);
                showErrorDialog(Configurator.FailedChangingAccessPassword, e.Error);
                return;
            }

            // Inform user of successful password change
            var password = e.Result as string;
            // The resource string is used as a format string, with the new password as its only
            // argument.
            showInformationDialog(string.Format(Configurator.AccessPasswordChangedSuccessfully, password));
        }

        #endregion

        #region Methods: Bridge Certificates Event handling

        /// <summary>
        /// Browsing only fills the location text box. The file is read later, when the add button
        /// is clicked.
        /// </summary>
        private void btnConfigRepeaterBridgeCertificatesAddCertificateLocationBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                txtConfigRepeaterBridgeCertificatesAddCertificateLocation.Text = fileName;
            }
        }

        /// <summary>
        /// Builds the complete certificate file on the UI thread, then hands it to
        /// addCertificateToRepeater. A failure while parsing, reading or converting shows an error
        /// dialog, and the UX mode is unchanged because Busy is not yet set.
        /// </summary>
        private void btnConfigRepeaterBridgeCertificatesAddCertificate_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = txtConfigRepeaterBridgeCertificatesAddCertificateLocation.Text;
                Logger.Debug("Certificate filename: " + filename);

                // Enum.Parse reads the selected value's text. With nothing selected, the empty
                // string makes Enum.Parse throw ArgumentException, which the catch below reports.
                var certificateType = (EnapiCertificateType)Enum.Parse(typeof(EnapiCertificateType), comboConfigRepeaterBridgeCertificatesAddCertificateType.SelectedValue?.ToString() ?? "");
                // The timestamp is whole seconds between UNIX_EPOCH_REFERENCE and UTC now.
                // Convert.ToUInt32 rounds the double to the nearest integer, so 100.6 elapsed
                // seconds gives 101.
                uint timeStamp = Convert.ToUInt32((DateTime.UtcNow - UNIX_EPOCH_REFERENCE).TotalSeconds);

                // The whole file is loaded into memory, and the same array is both checksummed and
                // sent in chunks later.
                var data = File.ReadAllBytes(filename);
                // Convert.ToUInt16 throws OverflowException for files over 65535 bytes, so such
                // files are rejected here through the error dialog.
                ushort size = Convert.ToUInt16(data.Length);
                // The CRC-16 is computed with the Mbus variant over the entire file contents, so
                // the header sent first already carries the checksum of all the data.
                ushort crc = CrcHelper.Calc(CrcHelper.Algorithm.Crc16Mbus, data);

                var certFile = new EnapiCertificateFile()
                {
                    Header = new EnapiCertificateFileHeader()
                    {
                        Type = certificateType,
                        Timestamp = timeStamp,
                        Size = size,
                        Crc = crc
                    },
                    Filename = filename,
                    Data = data
                };

                addCertificateToRepeater(certFile);
            }
            catch (Exception ex)
            {
                showErrorDialog("Failed adding new certificate", ex);
            }
        }


        /// <summary>
        /// Add certificate to repeater
        /// </summary>
        /// <param name="certificateFile"></param>
        private void addCertificateToRepeater(EnapiCertificateFile certificateFile)
        {
            // A null file or empty data does nothing at all: no Busy mode, no worker and no
            // message. A zero-byte file is therefore ignored silently.
            if (certificateFile?.Data?.Length > 0)
            {
                SetUxMode(GalveZaUxMode.Busy);

                // The worker gets a clone plus the certificate file under the keys "repeater" and
                // "certificateFile", which DoWork reads back.
                RepeaterModel repeater = CurrentRepeater.Clone() as RepeaterModel;
                
                var arguments = new Dictionary<string, object>()
                {
                    { "repeater", repeater },
                    { "certificateFile", certificateFile }
                };

                bgwConfigRepeaterAddCertificate.RunWorkerAsync(arguments);
            }
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterAddCertificate' Background Worker DoWork delegate.
        /// </summary>
        private void BgwConfigRepeaterAddCertificate_DoWork(object sender, DoWorkEventArgs e)
        {
            // This worker has no try/catch of its own, so a failure in the header or any data
            // chunk propagates through Wait straight into e.Error.
            Task.Run(async () =>
            {
                var arguments = e.Argument as Dictionary<string, object>;
                var repeater = arguments["repeater"] as RepeaterModel;
                var certificateFile = arguments["certificateFile"] as EnapiCertificateFile;
                
                string identificationNumber = repeater.RepeaterId?.Trim();
                string encryptionKey = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async add certificate process for Repeater ID: " + identificationNumber);

                // Send certificate file header
                var responseFileHeader = await Communicator.SetCertificateFileHeader(certificateFile.Header);


                // Send data in loop
                ushort nbrOfSentBytes = 0;
                // The loop ends on the byte count reaching Header.Size, not on the Completed flag,
                // which is only logged. For example, with a size of 1000 and chunks of 240 bytes,
                // the offsets are 0, 240, 480, 720 and 960, the last call sends 40, and the total
                // of 1000 ends the loop.
                while (nbrOfSentBytes < certificateFile.Header.Size)
                {
                    Logger.Info($"... sending cert with offset {nbrOfSentBytes}");
                    // Each call gets the full data array and the current offset, and reports how
                    // many bytes it actually sent.
                    var dataResult = await Communicator.SendCertificateData(certificateFile.Header.Type, certificateFile.Data, nbrOfSentBytes);
                    nbrOfSentBytes += dataResult.NbrOfBytesSent;

                    if (dataResult.Completed)
                    {
                        Logger.Info($"... Complete!");
                    }
                }


                Logger.Info($"Finished send-loop -- entire data was sent!");
                // Returning the data file
                e.Result = certificateFile;

            }).Wait();
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterAddCertificate' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        private void BgwConfigRepeaterAddCertificate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed adding certificate", e.Error);
                showErrorDialog(Configurator.FailedAddingCertificate, e.Error);
            }
            else
            {
                var certFile = e.Result as EnapiCertificateFile;
                // A successful upload updates the timestamp box of its type and shows that type's
                // pending label. Those labels later decide which timestamps
                // btnConfigRepeaterBridgeCertificatesApplyCertificates_Click sends. Other types
                // show only the success dialog.
                switch (certFile.Header.Type)
                {
                    case EnapiCertificateType.RootCa:
                        // The timestamp is shown as the raw seconds count that was sent in the
                        // header.
                        txtConfigRepeaterBridgeCertificatesRootCertificateTimestamp.Text = certFile.Header.Timestamp.ToString() ?? "";
                        lblConfigRepeaterBridgeCertificatesPendingRootCertificate.Visible = true;
                        break;

                    case EnapiCertificateType.ClientCertificate:
                        txtConfigRepeaterBridgeCertificatesClientCertificateTimestamp.Text = certFile.Header.Timestamp.ToString() ?? "";
                        lblConfigRepeaterBridgeCertificatesPendingClientCertificate.Visible = true;
                        break;

                    case EnapiCertificateType.ClientKeyCertificate:
                        txtConfigRepeaterBridgeCertificatesClientKeyCertificateTimestamp.Text = certFile.Header.Timestamp.ToString() ?? "";
                        lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate.Visible = true;
                        break;

                    default:
                        break;
                }

                showInformationDialog(Configurator.AddedCertificateSuccessfully);
            }

            // The mode is restored after the dialogs in both branches.
            SetUxMode(GalveZaUxMode.RepeaterConnected);
        }

        private void btnConfigRepeaterBridgeCertificatesApplyCertificates_Click(object sender, EventArgs e)
        {
            try
            {
                // Busy is set inside the try, so the catch below must set RepeaterConnected again
                // if anything fails before the worker starts.
                SetUxMode(GalveZaUxMode.Busy);

                // Zero marks a certificate type with no pending upload. DoWork refuses the request
                // if all three are zero.
                uint rootCertificateTimestamp = 0;
                uint clientCertificateTimestamp = 0;
                uint clientKeyCertificateTimestamp = 0;

                // Every pending type gets this same current timestamp, not the timestamp its
                // header carried during the upload. For example, with only the root label visible
                // the request is (now, 0, 0).
                var now = Convert.ToUInt32((DateTime.UtcNow - UNIX_EPOCH_REFERENCE).TotalSeconds);
                if (lblConfigRepeaterBridgeCertificatesPendingRootCertificate.Visible) { rootCertificateTimestamp = now; }
                if (lblConfigRepeaterBridgeCertificatesPendingClientCertificate.Visible) { clientCertificateTimestamp = now; }
                if (lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate.Visible) { clientKeyCertificateTimestamp = now; }

                RepeaterModel repeater = CurrentRepeater.Clone() as RepeaterModel;
                var arguments = new Dictionary<string, object>()
                {
                    { "repeater", repeater },
                    { "rootCertificateTimestamp", rootCertificateTimestamp },
                    { "clientCertificateTimestamp", clientCertificateTimestamp },
                    { "clientKeyCertificateTimestamp", clientKeyCertificateTimestamp },
                };

                bgwConfigRepeaterApplyCertificates.RunWorkerAsync(arguments);
            }
            catch (Exception ex)
            {
                showErrorDialog("Failed applying certificates", ex);
                SetUxMode(GalveZaUxMode.RepeaterConnected);
            }
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterApplyCertificates' Background Worker DoWork delegate.
        /// </summary>
        private void BgwConfigRepeaterApplyCertificates_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var arguments = e.Argument as Dictionary<string, object>;
                var repeater = arguments["repeater"] as RepeaterModel;
                // The values were boxed as uint and unbox through as uint?, so a null means the
                // entry held another type.
                var rootCertificateTimestamp = arguments["rootCertificateTimestamp"] as uint?;
                var clientCertificateTimestamp = arguments["clientCertificateTimestamp"] as uint?;
                var clientKeyCertificateTimestamp = arguments["clientKeyCertificateTimestamp"] as uint?;

                string identificationNumber = repeater.RepeaterId?.Trim();
                string encryptionKey = repeater.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async apply certificate(s) process for Repeater ID: " + identificationNumber);

                // A null timestamp is rejected with InvalidCertificateTimestamp before any apply
                // command is sent.
                if (rootCertificateTimestamp == null || clientCertificateTimestamp == null || clientKeyCertificateTimestamp == null)
                    throw new Exception(Configurator.InvalidCertificateTimestamp);

                // All three zero means nothing is pending, so the apply is refused through e.Error
                // rather than sending an empty request.
                if ((rootCertificateTimestamp.Value == 0) && (clientCertificateTimestamp.Value == 0) && (clientKeyCertificateTimestamp.Value == 0))
                    throw new Exception(Configurator.InvalidCertificateTimestamp);

                await Communicator.ApplyCertificates(rootCertificateTimestamp.Value, clientCertificateTimestamp.Value, clientKeyCertificateTimestamp.Value);

            }).Wait();
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterApplyCertificates' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        private void BgwConfigRepeaterApplyCertificates_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the pending labels stay visible, so a later apply sends the same set again.
            if (e.Error != null)
            {
                SetUxMode(GalveZaUxMode.RepeaterConnected);
                Logger.Error("Failed applying certificate(s)", e.Error);
                showErrorDialog(Configurator.FailedApplyingCertificates, e.Error);
            }
            else
            {
                // The pending labels are cleared only after a successful apply, so the next upload
                // starts a fresh pending set.
                lblConfigRepeaterBridgeCertificatesPendingRootCertificate.Visible = false;
                lblConfigRepeaterBridgeCertificatesPendingClientCertificate.Visible = false;
                lblConfigRepeaterBridgeCertificatesPendingClientKeyCertificate.Visible = false;

                showInformationDialog(Configurator.AppliedCertificatesSuccessfully);
                
                // After applying, the form resets and reconnects through the connect button, as it
                // does after a factory reset.
                ClearControls();
                ManualMetersDataTable.Clear();
                SetUxMode(GalveZaUxMode.Disconnected);
                btnConfigRepeaterConnect.PerformClick();
            }
        }

        #endregion

        #region Methods: Configure > Test Packet Event Handling

        /// <summary>
        /// Process Handle 'btnConfigureRepeaterMiotyTestPacket.Click' event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnConfigureRepeaterMiotyTestPacket_Click(object sender, EventArgs e)
        {
            try
            {
                SetUxMode(GalveZaUxMode.Busy);

                // The clone's SupportMiotyTestPacket flag decides here, before any command is
                // sent.
                var repeater = CurrentRepeater.Clone() as RepeaterModel;
                if (!repeater.SupportMiotyTestPacket)
                {
                    // An unsupported repeater is handled by the catch below: an error dialog, and
                    // the mode goes back to RepeaterConnected without starting the worker.
                    throw new Exception(Configurator.NotSupported);
                }

                var arguments = new Dictionary<string, object>()
                {
                    { "repeater", repeater }
                };
                
                bgwConfigRepeaterMiotyTestPacket.RunWorkerAsync(arguments);
            }
            catch (Exception ex)
            {
                showErrorDialog("Failed sending test-packet", ex);
                SetUxMode(GalveZaUxMode.RepeaterConnected);
            }
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterMiotyTestPacket' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterMiotyTestPacket_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                var arguments = e.Argument as Dictionary<string, object>;
                var model = arguments["repeater"] as RepeaterModel;

                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async send MIOTY test packet");

                // No result is set here. The completed handler only distinguishes failure from
                // success.
                await Communicator.SendMiotyTestPacket();

            }).Wait();
        }

        /// <summary>
        /// Process 'bgwConfigRepeaterMiotyTestPacket' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterMiotyTestPacket_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Error("Failed mioty test packet", e.Error);
                showErrorDialog(Configurator.FailedPreparingForMiotyTestPacket, e.Error);
            }
            else
            {
                // Inform user that the test packet will be sent
                showInformationDialog(Configurator.MiotyTestPacketWillBeSent);
            }

            // The mode is restored after either dialog.
            SetUxMode(GalveZaUxMode.RepeaterConnected);
        }

        #endregion

        #region Methods: Configure > MQTT upgrade Event Handling

        /// <summary>
        /// Handle 'btnConfigRepaterUpgradeBridge' click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnConfigRepaterMqttUpgradeBridge_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            Exception invalidException = null;
            // Here the model is CurrentRepeater itself, not a clone. The UpgradeBridgeParams built
            // below are stored on CurrentRepeater, and the worker receives that same instance.
            RepeaterModel model = CurrentRepeater;
            // Without SupportUpgradeBridge, UpgradeBridgeParams is left as it was, and
            // ValidateUpgradeBridgeSupport then throws if it is null.
            if (model.SupportUpgradeBridge)
            {
                // Extract params from UX
                model.UpgradeBridgeParams = new EnapiUpgradeBridgeParams();

                try
                {
                    // Extract MCU upgrade param for sending to repeater
                    var mcus = new List<EnapiMcuUpgradeParams>();

                    // Add MCU 1 firmware upgrade param (HW version and model are from the repeaters current version info)
                    if (!string.IsNullOrEmpty(txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Text))
                    {
                        mcus.Add(new EnapiMcuUpgradeParams()
                        {
                            HardwareModel = Convert.ToByte(model.Version.HwModel),
                            HardwareVersion = Convert.ToByte(model.Version.HwVersion),
                            FirmwareVersion = Convert.ToUInt16(txtConfigRepeaterMqttUpgradeMcu1NewFirmwareVersion.Text),
                            FirmwareUrl = txtConfigRepeaterMqttUpgradeMcu1NewFirmwareUrl.Text,
                        });
                    }

                    // Extract MCU 2 firmware upgrade param (HW version and model are from the repeaters current version info)
                    if (model.NbrOfMcus > 1 && !string.IsNullOrEmpty(txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Text))
                    {
                        var version = model.ExtraMcuVersions[0];
                        mcus.Add(new EnapiMcuUpgradeParams()
                        {
                            HardwareModel = Convert.ToByte(version.HwModel),
                            HardwareVersion = Convert.ToByte(version.HwVersion),
                            FirmwareVersion = Convert.ToUInt16(txtConfigRepeaterMqttUpgradeMcu2NewFirmwareVersion.Text),
                            FirmwareUrl = txtConfigRepeaterMqttUpgradeMcu2NewFirmwareUrl.Text,
                        });
                    }

                    // Assign to upgrade param
                    model.UpgradeBridgeParams.Mcus = mcus.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Failed extracing MCU params for bridge upgrade", ex);
                    // The conversion error becomes the inner exception of an
                    // InvalidUpgradeBridgeParams exception, and the validation step below is
                    // skipped.
                    invalidException = new Exception(Configurator.InvalidUpgradeBridgeParams, ex);
                }
            }

            // Perform addidtional checks (ex. cannot skip versions)
            if (invalidException == null)
            {
                try
                {
                    ValidateUpgradeBridgeSupport(model);
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Failed validating bridge upgrade", ex);
                    invalidException = new Exception(Configurator.InvalidUpgradeBridgeParams, ex);
                }
            }

            // If all good, then launch upgrade process that is running on background thread
            if (invalidException == null)
            {
                SetUxMode(GalveZaUxMode.Busy);

                // The worker receives CurrentRepeater with its freshly set UpgradeBridgeParams.
                bgwConfigRepeaterUpgradeBridge.RunWorkerAsync(model);
            }
            else
            {
                Logger.Error("Failed launching upgrade bridge", invalidException);
                // Nothing is sent and the UX mode is not touched, because Busy is set only on the
                // success path.
                showErrorDialog(Configurator.FailedUpgradingBridge, invalidException);
            }
        }


        /// <summary>
        /// Validate if repeater really support bridge upgrade -- ex. it's not allowed to 
        /// skip firmware version, hence we need to block that with an early warning.
        /// </summary>
        /// <param name="repeater"></param>
        private void ValidateUpgradeBridgeSupport(RepeaterModel repeater)
        {
            // Throwing here lets the click handler wrap the failure as invalid parameters and show
            // the error dialog.
            if (repeater == null || repeater.UpgradeBridgeParams == null)
            {
                throw new Exception(Configurator.InvalidUpgradeBridgeParams);
            }

            // The version rule applies only to repeaters for which IsLteBridge is true. Others
            // pass once the parameters are present.
            if (repeater.IsLteBridge())
            {
                // The first Mcus entry is MCU 1's when its URL was given, otherwise MCU 2's if
                // that was added.
                var newMcuFirmware = repeater.UpgradeBridgeParams.Mcus.FirstOrDefault();

                // Repeater version < 1018
                if (repeater.Version.Svn < 1018)
                {
                    // then it's not allowed to go directly to a firmware newer than 1018
                    if (newMcuFirmware.FirmwareVersion > 1018)
                        throw new Exception(string.Format(Configurator.CannotUpgradeFirmwareOneToTwoWithoutGoingViaThree, repeater.Version.Svn, newMcuFirmware.FirmwareVersion, 1018));
                }
            }
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterUpgradeBridge' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterUpgradeBridge_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                RepeaterModel model = e.Argument as RepeaterModel;

                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async upgrade bridge process for Repeater ID: " + identificationNumber);

                // The parameters built on the UI thread are sent as they are. Any failure reaches
                // e.Error through Wait.
                await Communicator.UpgradeBridge(model.UpgradeBridgeParams);

            }).Wait();
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterUpgradeBridge' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterUpgradeBridge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success shows no dialog. The form resets and reconnects, so the upgraded repeater is
            // read again.
            if (e.Error != null)
            {
                Logger.Error("Failed upgrade bridge", e.Error);
                showErrorDialog(Configurator.FailedUpgradingBridge, e.Error);
                SetUxMode(GalveZaUxMode.RepeaterConnected);
            }
            else
            {
                ClearControls();
                ManualMetersDataTable.Clear();
                SetUxMode(GalveZaUxMode.Disconnected);
                btnConfigRepeaterConnect.PerformClick();
            }
        }

        #endregion


        #region Methods: Configure > MQTT upgrade Bridge Modem Event Handling

        /// <summary>
        /// Handle 'btnConfigRepaterUpgradeBridgeModem' click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void btnConfigRepaterMqttUpgradeBridgeModem_Click(object sender, EventArgs e)
        {
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            // The URL is required before anything else, and a missing URL leaves the mode
            // unchanged.
            if (string.IsNullOrEmpty(txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl.Text))
            {
                showErrorDialog(Configurator.InvalidUpgradeBridgeModemParams);
                return;
            }

            // CurrentRepeater is used directly, so the modem parameters set below stay on it and
            // the worker receives the same instance.
            RepeaterModel repeater = CurrentRepeater;
            // Without SupportUpgradeBridgeModem, UpgradeBridgeModemParams is left as it was.
            if (repeater.SupportUpgradeBridgeModem)
            {
                repeater.UpgradeBridgeModemParams = new EnapiUpgradeBridgeModemParams();
                repeater.UpgradeBridgeModemParams.FirmwareUrl = txtConfigRepeaterMqttUpgradeModemNewFirmwareUrl.Text;
            }

            if (repeater != null)
            {
                SetUxMode(GalveZaUxMode.Busy);

                bgwConfigRepeaterUpgradeBridgeModem.RunWorkerAsync(repeater);
            }
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterBridgeModemUpgrade' Background Worker DoWork delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterUpgradeBridgeModem_DoWork(object sender, DoWorkEventArgs e)
        {
            Task.Run(async () =>
            {
                RepeaterModel model = e.Argument as RepeaterModel;

                string identificationNumber = model.RepeaterId?.Trim();
                string encryptionKey = model.EncryptionKey?.Trim();

                Communicator.IdentificationNumber = identificationNumber;
                Communicator.EncryptionKey = encryptionKey;

                Logger.Info($"Starting async upgrade bridge modem process for Repeater ID: " + identificationNumber);

                // The modem parameters carry only the firmware URL taken from the form.
                await Communicator.UpgradeBridgeModem(model.UpgradeBridgeModemParams);

            }).Wait();
        }


        /// <summary>
        /// Process 'bgwConfigRepeaterBridgeModemUpgrade' Background Worker RunWorkerCompleted delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">DoWorkEventArgs.</param>
        private void BgwConfigRepeaterUpgradeBridgeModem_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the form stays connected. On success it resets and reconnects, as after a
            // bridge upgrade.
            if (e.Error != null)
            {
                Logger.Error("Failed upgrade bridge modem", e.Error);
                showErrorDialog(Configurator.FailedUpgradingBridgeModem, e.Error);
                SetUxMode(GalveZaUxMode.RepeaterConnected);
            }
            else
            {
                ClearControls();
                ManualMetersDataTable.Clear();
                SetUxMode(GalveZaUxMode.Disconnected);
                btnConfigRepeaterConnect.PerformClick();
            }
        }

        #endregion

        #region Methods: comboConfigRepeaterWmbusAntenna Event handling

        /// <summary>
        /// This handler fires on every selection change. Nothing is sent unless the form is in
        /// RepeaterConnected mode.
        /// </summary>
        private void comboConfigRepeaterWmbusAntenna_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Communicator check comes before the mode check, so a missing Communicator
            // reports an error even when the form is not connected.
            if (Communicator == null)
            {
                showErrorDialog(Configurator.MissingCommunicator);
                return;
            }

            if (Mode != GalveZaUxMode.RepeaterConnected)
                return;

            // The model is built from the current controls, so it includes the newly selected
            // antenna.
            var updateModel = CreateRepeaterModelFromUx();
            // The antenna gain is refreshed only when the built model reports SupportAntennaGain.
            // Otherwise the change sends nothing.
            if (updateModel.SupportAntennaGain)
            {
                SetUxMode(GalveZaUxMode.Busy);
                bgwConfigRepeaterRefreshAntennaGain.RunWorkerAsync(updateModel);
            }
        }

        #endregion
    }
}
