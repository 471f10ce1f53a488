/*
 * Runs the pulse counter tab. A connect/refresh click passes the typed AES key to a
 * BackgroundWorker. Its DoWork sets the shared Communicator's identification number and key,
 * clears CurrentPulseCounter, and reads each setting from the device in turn, blocking until the
 * async calls finish. RunWorkerCompleted runs back on the UI thread. It either reports the error
 * and returns to Disconnected mode, or copies the model into the controls and switches to
 * PulseCounterConnected. Apply builds a model from the controls on the UI thread and only starts
 * its own worker if that model could be built.
 */
using Velsavo.Applications.Configurator.Models;
using Velsavo.Applications.Configurator.Resources;
using Velsavo.Enapi.Models;
using Velsavo.Helpers;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velsavo.Applications.Configurator
{
   public partial class ConfiguratorForm
   {
      /// <summary>
      /// The key is read from the text box here, on the UI thread, and carried to the worker inside
      /// the model, so DoWork never touches a control.
      /// </summary>
      private void btnConfigPulseCounterConnect_Click(object sender, EventArgs e)
      {
         Logger.Info($"Connect/refresh Pulse counter clicked");
         SetUxMode(GalveZaUxMode.Busy);

         var pulseCounter = new PulseCounterModel()
         {
            EncryptionKey = txtConfigPulseCounterAesKey.Text?.Trim()
         };
         bgwConfigPulseCounterConnect.RunWorkerAsync(pulseCounter);
      }

      /// <summary>
      /// Anything thrown here reaches RunWorkerCompleted as e.Error. That includes the
      /// missing-communicator case and any device read failure. Failures inside Task.Run arrive
      /// wrapped in an AggregateException because of Wait().
      /// </summary>
      private void BgwConfigPulseCounterConnect_DoWork(object sender, DoWorkEventArgs e)
      {
         var pulseCounter = e.Argument as PulseCounterModel;
         var encryptionKey = pulseCounter.EncryptionKey?.Trim();

         Logger.Info($"Starting async refresh process for Pulse counter");
         if (Communicator == null)
         {
            Logger.Error("Failed finding any communicator to work with...");
            throw new Exception(Resources.Configurator.MissingCommunicator);
         }
         // The counter is addressed with a null identification number and only the key. Both are
         // set on the shared Communicator before any read is issued.
         Communicator.IdentificationNumber = null;
         Communicator.EncryptionKey = encryptionKey;
         // Cleared so a failed refresh leaves no stale model behind. It is only set again in
         // ReflectPulseCounterObjectOnUx on success.
         CurrentPulseCounter = null;
         // Each read is awaited before the next starts, so requests go out strictly in this order
         // and the first failure skips the rest. Wait() keeps DoWork synchronous, so e.Result is
         // set before the worker finishes.
         Task.Run(async () =>
         {
            var version = await Communicator.GetVersion();
            var deviceId = await Communicator.GetDeviceId();
            var mbusMode = await Communicator.GetMbusMode();
            var encryptionMode = await Communicator.GetEncryptionMode();
            var txInterval = await Communicator.GetTxInterval();
            var pulse0 = await Communicator.GetPulse(0);
            var pulse1 = await Communicator.GetPulse(1);
            var vif = await Communicator.GetVif();
            var nodeType = await Communicator.GetNodeType();
            var autoLock = await Communicator.GetAutoLockStatus();


            // EncryptionKey is not copied into the result and no Updated flag is set, so those
            // keep their defaults when the model is reflected on the UI.
            e.Result = new PulseCounterModel()
            {
               Version = version,
               DeviceId = deviceId,
               MbusMode = mbusMode,
               EncryptionMode = encryptionMode,
               TxInterval = txInterval,
               AutoLock = autoLock.AutoLock,
               Pulse0 = pulse0,
               Pulse1 = pulse1,
               Vif = vif,
               NodeType = nodeType
            };
         }).Wait();
      }

      private void BgwConfigPulseCounterConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
      }

      /// <summary>
      /// On success the button is relabelled "Refresh", so later clicks re-read an already
      /// connected counter.
      /// </summary>
      private void BgwConfigPulseCounterConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         if (e.Error != null)
         {
            Logger.Error($"Failed connecting to pulse counter", e.Error);
            showErrorDialog(Resources.Configurator.FailedConnectingToPulseCounter, e.Error);
            SetUxMode(GalveZaUxMode.Disconnected);
         }
         else
         {
            var pulseCounter = e.Result as PulseCounterModel;
            ReflectPulseCounterObjectOnUx(pulseCounter);
            SetUxMode(GalveZaUxMode.PulseCounterConnected);

            btnConfigPulseCounterConnect.Text = "Refresh";
         }
      }

      /// <summary>
      /// Rebuilds the VIF value list for the newly chosen type and passes 0 as the value to select.
      /// When loading from the device, the device's Vif.Value is passed instead.
      /// </summary>
      private void comboConfigPulseCounterVifType_SelectedIndexChanged(object sender, EventArgs e)
      {
         Logger.Info($"VIF Type selected: {comboConfigPulseCounterVifType.SelectedText}");
         updatePossibleVifValues(
            comboConfigPulseCounterVifType, 
            comboConfigPulseCounterVifValue, 
            lblConfigPulseCounterVifValue, 
            lblConfigPulseCounterVifUnit, 
            0);
      }

      /// <summary>
      /// Stores the model as CurrentPulseCounter, then fills every control and marks each one
      /// changed from the model's matching Updated flag. Enum combos are selected by index: the
      /// value's position in Enum.GetValues of its own type. This only lines up because each list
      /// is built from the same enum in the same order. A value that is not found gives IndexOf -1,
      /// which leaves the combo with no selection.
      /// </summary>
      private void ReflectPulseCounterObjectOnUx(PulseCounterModel pulseCounter)
      {
         Logger.Debug($"Reflecting Pulse counter data on Ux");
         CurrentPulseCounter = pulseCounter;
         lblConfigPulseCounterVersion.Text = $"{pulseCounter.Version}";
         lblConfigPulseCounterDeviceId.Text = $"{pulseCounter.DeviceId}";
         lblConfigPulseCounterAutoLock.Text = $"{pulseCounter.AutoLock}";

         comboConfigPulseCounterMbusInput.DataSource = Enum.GetValues(typeof(EnapiMbusModeInputType));
         // Worked case: if InputMode is the third value Enum.GetValues returns, SelectedIndex
         // becomes 2. The list here is bound to that same Enum.GetValues output, so position 2 is
         // that value.
         comboConfigPulseCounterMbusInput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseCounter.MbusMode.InputMode.GetType()), pulseCounter.MbusMode.InputMode);
         SetControlChanged(comboConfigPulseCounterMbusInput, pulseCounter.UpdatedMbusModeInput);

         comboConfigPulseCounterMbusOutput.DataSource = Enum.GetValues(typeof(EnapiMbusModeOutputType));
         comboConfigPulseCounterMbusOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseCounter.MbusMode.OutputMode.GetType()), pulseCounter.MbusMode.OutputMode);
         SetControlChanged(comboConfigPulseCounterMbusOutput, pulseCounter.UpdatedMbusModeOutput);

         // The index lookup below assumes EnumHelper's description list keeps Enum.GetValues
         // order. Otherwise the wrong description would be selected.
         comboConfigPulseCounterMbusFrameFormatOutput.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiMbusFrameOutputFormat));
         comboConfigPulseCounterMbusFrameFormatOutput.DisplayMember = "Description";
         comboConfigPulseCounterMbusFrameFormatOutput.ValueMember = "Value";
         comboConfigPulseCounterMbusFrameFormatOutput.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseCounter.MbusMode.OutputModeFormat.GetType()), pulseCounter.MbusMode.OutputModeFormat);
         SetControlChanged(comboConfigPulseCounterMbusFrameFormatOutput, pulseCounter.UpdatedMbusFrameFormatOutput);

         comboConfigPulseCounterEncryptionMode.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(EnapiEncryptionMode));
         comboConfigPulseCounterEncryptionMode.DisplayMember = "Description";
         comboConfigPulseCounterEncryptionMode.ValueMember = "Value";
         comboConfigPulseCounterEncryptionMode.Visible = true;
         comboConfigPulseCounterEncryptionMode.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseCounter.EncryptionMode.GetType()), pulseCounter.EncryptionMode);
         SetControlChanged(comboConfigPulseCounterEncryptionMode, pulseCounter.UpdatedEncryptionMode);

         txtConfigPulseCounterTxInterval.Text = $"{pulseCounter.TxInterval}";
         SetControlChanged(txtConfigPulseCounterTxInterval, pulseCounter.UpdatedTxInterval);

         txtConfigPulseCounterPulse0.Text = $"{pulseCounter.Pulse0}";
         SetControlChanged(txtConfigPulseCounterPulse0, pulseCounter.UpdatedPulse0);
         
         txtConfigPulseCounterPulse1.Text = $"{pulseCounter.Pulse1}";
         SetControlChanged(txtConfigPulseCounterPulse1, pulseCounter.UpdatedPulse1);

         // The type is selected before updatePossibleVifValues runs. That way the value list is
         // built for the device's type and can select its Vif.Value.
         comboConfigPulseCounterVifType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(Mbus.Models.MbusVifType));
         comboConfigPulseCounterVifType.DisplayMember = "Description";
         comboConfigPulseCounterVifType.ValueMember = "Value";
         comboConfigPulseCounterVifType.SelectedIndex = Array.IndexOf(Enum.GetValues(pulseCounter.Vif.Type.GetType()), pulseCounter.Vif.Type);
         SetControlChanged(comboConfigPulseCounterVifType, pulseCounter.UpdatedVif);

         updatePossibleVifValues(
            comboConfigPulseCounterVifType, 
            comboConfigPulseCounterVifValue, 
            lblConfigPulseCounterVifValue, 
            lblConfigPulseCounterVifUnit, 
            pulseCounter.Vif.Value);
         // Both VIF combos share the single UpdatedVif flag.
         SetControlChanged(comboConfigPulseCounterVifValue, pulseCounter.UpdatedVif);

         comboConfigPulseCounterNodeType.DataSource = EnumHelper.GetDescriptionDataSourceForEnum(typeof(Mbus.Models.MbusDeviceType));
         comboConfigPulseCounterNodeType.DisplayMember = "Description";
         comboConfigPulseCounterNodeType.ValueMember = "Value";
         // Selected by SelectedValue through ValueMember "Value", not by index, so this combo does
         // not depend on list order.
         comboConfigPulseCounterNodeType.SelectedValue = pulseCounter.NodeType;
         SetControlChanged(comboConfigPulseCounterNodeType, pulseCounter.UpdatedNodeType);

         // The new-key box is emptied on every reflect. The current-key box is only overwritten
         // when the model carries a key, so after a connect the key the user typed stays in place.
         txtConfigPulseCounterNewAesKey.Text = "";
         SetControlChanged(txtConfigPulseCounterNewAesKey, pulseCounter.UpdatedNewEncryptionKey);
         if (!string.IsNullOrEmpty(pulseCounter.EncryptionKey))
         {
            txtConfigPulseCounterAesKey.Text = pulseCounter.EncryptionKey;
         }
      }

      /// <summary>
      /// Validation happens on the UI thread. Any parse error from CreatePulseCounterModelFromUx is
      /// shown as InvalidParameters, and the mode is left unchanged because Busy is set only once a
      /// model exists.
      /// </summary>
      private void btnConfigPulseCounterApplyChanges_Click(object sender, EventArgs e)
      {
         if (Communicator == null)
         {
            showErrorDialog(Resources.Configurator.MissingCommunicator);
         }
         else
         {
            PulseCounterModel pulseCounter = null;
            try
            {
               pulseCounter = CreatePulseCounterModelFromUx();
            }
            catch (Exception ex)
            {
               Logger.Error($"Error when creating pulse counter model from Ux", ex);
               showErrorDialog(Resources.Configurator.InvalidParameters, ex);
            }

            if (pulseCounter != null)
            {
               SetUxMode(GalveZaUxMode.Busy);
               bgwConfigPulseCounterApplyChanges.RunWorkerAsync(pulseCounter);
            }
         }
      }
   }
}
