/*
 * Collects the checked rows of the repeater's manual meter grid into meter entities, recalculates
 * the battery figures from the listen and pause timer fields when the start-time weekday checkbox
 * changes, and releases designer components when the form is disposed.
 */
using Enapi;
using Helpers;
using log4net;
using log4net.Config;
using Mbus;
using Mbus.BaseStructures;
using Mbus.RepeaterOperations;
using SerialCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using INT = Helpers.Methods.Int;
using STR = Helpers.Methods.Str;

namespace GalveZa
{
    public partial class GalveZa : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Returns null rather than an empty array when no row is both checked and parsable, so
        /// callers must test for null.
        /// </summary>
        private GenericMeterTableEntity[] GetAllSelectedManualMeterIdentifiers()
        {
            List<GenericMeterTableEntity> manualMeters = new();

            foreach (DataGridViewRow row in dataGridConfigRepeaterManualMeters.Rows)
            {
                // Rows whose Selected cell is not a checkbox cell are skipped.
                if (row.Cells["Selected"] is DataGridViewCheckBoxCell checkedCell)
                {
                    if (Convert.ToBoolean(checkedCell.FormattedValue))
                    {
                        int index = (int)row.Cells["Index"].Value;

                        // Rows whose Identity text does not convert are silently dropped, and the
                        // null-forgiving operators rely on both outputs being set when the
                        // conversion succeeds.
                        if (GenericMeterTableEntity.ConvertIdentityProperties((string)row.Cells["Identity"].Value, out string? primaryAddress, out string? fullAddress))
                        {
                            manualMeters.Add(new GenericMeterTableEntity(index, primaryAddress!, fullAddress!));
                        }
                    }
                }
            }

            return manualMeters.Count > 0 ? manualMeters.ToArray() : null!;
        }

        private void checkConfigRepeaterAutomaticMeterInstallation_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing so far...
        }

        private void checkConfigRepeaterStartTimeWeekday_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // If either timer text is empty, non-numeric or above 65535, the parse throws and
                // the empty catch skips the battery update without notice.
                ushort listenTimer = ushort.Parse(txtConfigRepeaterListenTimer.Text);
                ushort pauseTimer = ushort.Parse(txtConfigRepeaterPauseTimer.Text);

                updateConfigRepeaterBattery(listenTimer, pauseTimer);
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs whether or not components were created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
