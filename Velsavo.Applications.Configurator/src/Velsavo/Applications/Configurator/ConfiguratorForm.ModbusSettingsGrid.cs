/*
 * Handles the Modbus master settings grid on the configurator form. A content click on the
 * "Enabled" checkbox column commits the pending edit, updates EnabledModbusMasterSettingsIndexes
 * for that row, then calls ReflectEnabledModbusMasterSettingsOnUx. Enabling or disabling the grid
 * switches its cell and header colours and its read-only state. Enum-typed columns can be swapped
 * for combo box columns. Edits are cancelled for columns that
 * ModbusMasterSetting.IsFragmentEditable rejects, and data errors are suppressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velsavo.Helpers;

namespace Velsavo.Applications.Configurator {
	public partial class ConfiguratorForm : Form {
		#region Modbus Master Settings

		private void dataGridConfigModbusMasterSettings_CellClick(object sender, DataGridViewCellEventArgs e) {
			Logger.Debug("Modbus master settings cell click!") ;
		}

		private void dataGridConfigModbusMasterSettings_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			Logger.Debug("Modbus master settings cell contents click!") ;
			// Committing first makes the checkbox's FormattedValue reflect the click just made
			// rather than the value before it.
			this.dataGridConfigModbusMasterSettings.CommitEdit(DataGridViewDataErrorContexts.Commit) ;
			// Header clicks report RowIndex -1, which must not be used to index Rows.
			if (e.RowIndex < 0) {
				return ;
			}
			if (this.dataGridConfigModbusMasterSettings.Columns[e.ColumnIndex].Name.Equals("Enabled")) {
				int myRowIndex = e.RowIndex ;
				DataGridViewCheckBoxCell myCheckBoxCell = this.dataGridConfigModbusMasterSettings.Rows[myRowIndex].Cells["Enabled"] as DataGridViewCheckBoxCell ;
				bool myChecked = false ;
				// A missing cell counts as unchecked.
				if (myCheckBoxCell.IsNotNull() && Convert.ToBoolean(myCheckBoxCell.FormattedValue)) {
					myChecked = true ;
				}
				// An index is added only when checked and not yet listed, so the list holds no
				// duplicates; every other case removes it, e.g. unchecking row 2 drops 2.
				if (myChecked && !this.EnabledModbusMasterSettingsIndexes.Contains(myRowIndex)) {
					this.EnabledModbusMasterSettingsIndexes.Add(myRowIndex) ;
				} else {
					this.EnabledModbusMasterSettingsIndexes.Remove(myRowIndex) ;
				}
				this.ReflectEnabledModbusMasterSettingsOnUx() ;
			}
			if (this.dataGridConfigModbusMasterSettings.Columns[e.ColumnIndex].Name.Equals("Function code")) {
				Object myFunctionCodeObject = this.dataGridConfigModbusMasterSettings.Rows[e.RowIndex].Cells["Function code"].Value ;
			}
		}

		private void dataGridConfigModbusMasterSettings_EnabledChanged(object sender, EventArgs e) {
			DataGridView myDataGridView = sender as DataGridView ;
			// Header colours only take effect with EnableHeadersVisualStyles off, so it is turned
			// off when greying out and back on when enabled.
			if (!myDataGridView.Enabled) {
				myDataGridView.ClearSelection() ;
				myDataGridView.DefaultCellStyle.BackColor = SystemColors.Control ;
				myDataGridView.DefaultCellStyle.ForeColor = SystemColors.GrayText ;
				myDataGridView.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control ;
				myDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText ;
				myDataGridView.ReadOnly = true ;
				myDataGridView.EnableHeadersVisualStyles = false ;
			} else {
				myDataGridView.DefaultCellStyle.BackColor = SystemColors.Window ;
				myDataGridView.DefaultCellStyle.ForeColor = SystemColors.ControlText ;
				myDataGridView.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window ;
				myDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText ;
				myDataGridView.ReadOnly = false ;
				myDataGridView.EnableHeadersVisualStyles = true ;
			}
		}

		private void ReplaceEnumsWithComboBoxes(DataGridView dataGridView) {
			// ToList takes a snapshot of the enum columns first, because the loop removes and
			// inserts entries in Columns.
			dataGridView.Columns.Cast<DataGridViewColumn>()
				.Where(column => column.ValueType.IsEnum)
				.ToList()
				.ForEach(
					delegate (DataGridViewColumn enumColumn) {
						// The index is kept so the combo column is inserted at the position of the
						// column it replaces.
						int myInsertIndex = enumColumn.Index ;
						dataGridView.Columns.RemoveAt(myInsertIndex) ;
						DataGridViewComboBoxColumn comboboxColumn = new DataGridViewComboBoxColumn() ;
						comboboxColumn.ValueType = enumColumn.ValueType ;
						comboboxColumn.DataPropertyName = enumColumn.DataPropertyName ;
						comboboxColumn.HeaderText = enumColumn.HeaderText ;
						comboboxColumn.Name = enumColumn.Name ;
						// http://stackoverflow.com/a/972323
						Array enumValues = Enum.GetValues(enumColumn.ValueType) ; // Get values of Enum.
						// The list items are the enum members themselves, so the selected item has
						// the same type as the bound property.
						comboboxColumn.DataSource = enumValues ;
						dataGridView.Columns.Insert(myInsertIndex, comboboxColumn) ;
					}
				) ;
		}

		private void dataGridConfigModbusMasterSettings_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			// Don't throw an error, this is handled in the CellBeginEdit event:
			e.Cancel = true ;
		}

		private void dataGridConfigModbusMasterSettings_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			// Edits are allowed only for columns whose name IsFragmentEditable accepts.
			if (!ModbusMasterSetting.IsFragmentEditable(this.dataGridConfigModbusMasterSettings.Columns[e.ColumnIndex].Name)) {
				e.Cancel = true ;
			}
		}
		#endregion Modbus Master Settings

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// components is null when the designer created none.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
