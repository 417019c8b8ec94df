/*
 * Keeps the certificate grid's check boxes in step with a temporary table of selected report
 * items. The select-all box ticks or clears every visible row, then adds those rows to the
 * temporary table or removes them from it. The search box narrows the grid with a row filter and
 * re-ticks rows already stored there. The flag blnSelectDeselect lets the search handler clear the
 * select-all box without the check handler touching the table, and clicking the count label opens
 * a modal list of the stored items.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Handles chkNewSelectDeselect_CheckedChanged event
        /// </summary>
        private void chkNewSelectDeselect_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception is swallowed by the catch, which only restores the cursor; rows
            // inserted or deleted before the failure stay that way.
            try
            {
                // With the grid hidden there is nothing to select, so the handler clears
                // chkSelectDeselect and stops before touching any cell or the table.
                if (grdvNewDescription.Visible == false)
                {
                    chkSelectDeselect.Checked = false;
                    return;
                }

                // txtNewSearch_TextChanged sets this to false while it unticks the box, so that
                // uncheck changes no cell and no table row.
                if (blnSelectDeselect == false) return;

                this.Cursor = Cursors.WaitCursor;

                // Held true only while the loop below writes the check cells, and reset right
                // after it.
                blnDeleteTempGridRecord = true;
                //and now select all or deselect depending on the value of chkNewSelectDeselect
                foreach (DataGridViewRow grdRow in grdvNewDescription.Rows)
                {
                    if (chkNewSelectDeselect.Checked == true)
                    {
                        // Only cells that are empty or hold the other value are written, so rows
                        // already in the wanted state are left untouched.
                        if (grdRow.Cells[0].Value == null || (bool)grdRow.Cells[0].Value == false)
                        {
                            grdRow.Cells[0].Value = true;
                        }
                    }
                    else
                    {
                        if (grdRow.Cells[0].Value == null || (bool)grdRow.Cells[0].Value == true)
                        {
                            blnExitGrid = false;
                            grdRow.Cells[0].Value = false;
                            blnExitGrid = false;
                        }
                        // This is cleared on every row in the unchecking branch, so it ends empty
                        // whenever the grid has at least one row.
                        strSelectedLabel = "";
                    }
                }

                blnDeleteTempGridRecord = false;
                // The first condition is always true at this point.
                // SelectedGridItemsWithSearchData therefore runs whenever the grid has a row, and
                // it receives the ids that J_GenerateDataGridViewSelectedId builds from the grid.
                if (blnDeleteTempGridRecord == false && grdvNewDescription.Rows.Count > 0) SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvNewDescription));

                //inset into selected temp table all records if it is checked
                if (chkNewSelectDeselect.Checked == true)
                {
                    if (grdvNewDescription.RowCount > 0)
                    {
                        foreach (DataGridViewRow allGridRows in grdvNewDescription.Rows)
                        {
                            // Rows with no value in column 1 are skipped, both here and in the
                            // deletion loop below.
                            if (allGridRows.Cells[1].Value != null)
                            {
                                // In a grid keyed by number, column 1 is the ITEM_ID and the
                                // stored name joins column 3, " - " and column 2. For example, id
                                // 7 with column 2 "A" and column 3 "B" is stored as ITEM_ID 7,
                                // ITEM_NAME "B - A".
                                if (blnTextGrid == false)
                                {
                                    // The existence check keeps repeated select-all clicks from
                                    // adding duplicate rows for the same ITEM_ID.
                                    if (dmlService.J_IsRecordExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, "ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(allGridRows.Cells[1].Value))) == false)
                                    {
                                        strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_ID,ITEM_NAME) VALUES(" + cmnService.J_ReturnInt32Value(Convert.ToString(allGridRows.Cells[1].Value)) + ",'" + cmnService.J_ReplaceQuote(Convert.ToString(allGridRows.Cells[3].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(allGridRows.Cells[2].Value)) + "')";
                                        dmlService.J_ExecSql(strSQL);//Then insert into the selected temp table
                                    }
                                }
                                else
                                {
                                    // A text grid has no id, so the joined name of columns 1 and 2
                                    // is both the duplicate key and the only stored value.
                                    if (dmlService.J_IsRecordExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, "ITEM_NAME ='" + cmnService.J_ReplaceQuote(Convert.ToString(allGridRows.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(allGridRows.Cells[2].Value)) + "'") == false)
                                    {
                                        strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_NAME) VALUES('" + cmnService.J_ReplaceQuote(Convert.ToString(allGridRows.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(allGridRows.Cells[2].Value)) + "')";
                                        dmlService.J_ExecSql(strSQL);//Then insert into the selected temp table
                                    }
                                }
                            }
                        }

                        // The count covers the whole table, so items stored under earlier searches
                        // are included, not just the rows now visible.
                        intCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);

                        if (intCount > 0)
                        {
                            lblCertificateShowSelected.Visible = true;
                            lblCertificateShowSelected.Text = intCount + " record(s) selected";
                        }
                        else
                            lblCertificateShowSelected.Visible = false;
                    }
                }
                else
                {
                    // With no search text the grid shows every row, so emptying the whole table
                    // matches clearing every box.
                    if (txtNewSearch.Text.Trim() == "")
                    {
                        //Remove all selected items from the temporary table
                        dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);

                        lblSelected.Visible = false;
                        lblCertificateShowSelected.Visible = false;
                        intCount = 0;
                    }
                    else
                    {
                        // With a filter active, only the visible rows are removed, by ITEM_ID, so
                        // items selected under other searches stay stored and are counted below.
                        foreach (DataGridViewRow allGridRows in grdvNewDescription.Rows)
                        {
                            if (allGridRows.Cells[1].Value != null)
                            {
                                dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(allGridRows.Cells[1].Value)) + "");
                            }
                        }
                        intCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);

                        if (intCount > 0)
                        {
                            lblSelected.Visible = true;
                            lblSelected.Text = intCount + " record(s) selected";
                            lblCertificateShowSelected.Visible = true;
                            lblCertificateShowSelected.Text = intCount + " record(s) selected";
                        }
                        else
                        {
                            lblSelected.Visible = false;
                            lblCertificateShowSelected.Visible = false;
                        }
                    }
                }
                // The cursor is restored here on success and in the catch on failure.
                this.Cursor = Cursors.Default;

            }
            catch
            {
                this.Cursor = Cursors.Default;

            }
        }
        /// <summary>
        /// Handles txtNewSearch_TextChanged event
        /// </summary>
        private void txtNewSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unticking under the flag makes chkNewSelectDeselect_CheckedChanged return early,
                // so the new filter starts with the box clear and the temporary table unchanged.
                if (chkNewSelectDeselect.Checked)
                {
                    blnSelectDeselect = false;
                    chkNewSelectDeselect.Checked = false;
                    blnSelectDeselect = true;
                }

                if (rptService.J_pGridMultipleColumnStyle == true)
                {
                    // If no grid data has been loaded, the search does nothing.
                    if (rptService.J_pGridDataSet == null) return;
                    DataView dataView = rptService.J_pGridDataSet.Tables[0].DefaultView;
                    // The filter matches the text anywhere in the chosen search column. For "ab"
                    // it becomes "<column> like '%ab%'", and the text is passed through
                    // J_ReplaceQuote before it is placed between the quotes.
                    dataView.RowFilter = "" + rptService.J_pGridDataSet.Tables[0].Columns[intSearchColumn].ColumnName + " like '%" + cmnService.J_ReplaceQuote(txtNewSearch.Text) + "%'";
                    // The grid is bound to the table's DefaultView, so this filter stays on that
                    // view until the next keystroke replaces it.
                    grdvNewDescription.DataSource = dataView;
                }
                else
                {
                    if (rptService.J_pGridDataSet == null) return;
                    DataView dataView = rptService.J_pGridDataSet.Tables[0].DefaultView;
                    dataView.RowFilter = "" + rptService.J_pGridDataSet.Tables[0].Columns[intSearchColumn].ColumnName + " like '%" + cmnService.J_ReplaceQuote(txtNewSearch.Text) + "%'";
                    grdvNewDescription.DataSource = dataView;
                    // In the single-column style, the grid search helper also runs after
                    // filtering, using the cmbSearch choice and enmSearchType.
                    rptService.J_SearchOnDataGridView(ref grdvNewDescription, ref cmbSearch, txtNewSearch.Text, enmSearchType);

                    // Each visible row whose ITEM_ID is already in the temporary table is ticked
                    // again, so items selected before the search still show as selected.
                    foreach (DataGridViewRow grdRow in grdvNewDescription.Rows)
                    {
                        if (grdRow.Cells[1].Value != null)
                        {
                            strSQL = "SELECT * FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(grdRow.Cells[1].Value)) + "";
                            if (dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery) > 0)
                            {
                                blnExitGrid = false;
                                grdRow.Cells[0].Value = true;
                                blnExitGrid = true;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are shown to the user instead of being swallowed as in the check handler.
                cmnService.J_UserMessage(err.Message + "");
            }
        }
        /// <summary>
        /// Handles lblCertificateShowSelected_Click event
        /// </summary>
        private void lblCertificateShowSelected_Click(object sender, EventArgs e)
        {
            // Opens the list of stored items as a modal dialog centred on the screen; this handler
            // waits until the dialog closes.
            TDSMAN.FormTrn.TrnViewSelectedReportGridItems objAddItemDialog = new TDSMAN.FormTrn.TrnViewSelectedReportGridItems();
            objAddItemDialog.StartPosition = FormStartPosition.CenterScreen;
            objAddItemDialog.ShowDialog();
        }
    }
}
