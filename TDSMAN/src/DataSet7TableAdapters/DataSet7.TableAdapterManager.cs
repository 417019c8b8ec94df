/*
 * Sends every pending row deletion held in a DataSet7 to the database, one table at a time,
 * through the table adapters that this TableAdapterManager holds. For each table whose adapter
 * field is set, UpdateDeletedRows takes the rows marked Deleted and passes them to that adapter's
 * Update. It then adds the count the adapter reports to a running total and appends the same rows
 * to a list the caller supplies. The adapter fields are the only manager state read here, and the
 * order of the blocks alone decides which table's deletes reach the database first. A table with
 * no adapter is skipped, so its deletions stay pending in the dataset.
 */
namespace TDSMAN.DataSet7TableAdapters {
	using System;
	using System.Data;
	using System.Diagnostics;
	
	/// <summary>
	///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
	///</summary>
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microsoft.VSD" +
		"esigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapterManager")]
	public partial class TableAdapterManager : global::System.ComponentModel.Component {

        /// <summary>
        ///Delete rows of each table in a fixed order.
        ///</summary>
        [DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private int UpdateDeletedRows(DataSet7 dataSet, global::System.Collections.Generic.List<global::System.Data.DataRow> allChangedRows) {
            // The total is the sum of what each adapter's Update returns, not the number of rows
            // selected. Example: TRN_USER_MENU_ACCESS has 2 deleted rows and Update reports 2, and
            // MST_DEDUCTEE has 3 and Update reports 3, so the total is 5. If an adapter reported 1
            // for 3 rows, the total would be 3 while allChangedRows still grew by 5.
            int result = 0;
            // A table is left out only when its adapter field is null. Its Deleted rows are then
            // not sent, not counted and not added to allChangedRows, and they keep their Deleted
            // state in the dataset. The dataSet argument is first used inside the first block
            // whose adapter is set, so a null dataSet throws there rather than on entry.
            if ((this._tRN_USER_MENU_ACCESSTableAdapter != null)) {
                // Select with no filter, no sort and DataViewRowState.Deleted returns the rows
                // whose RowState is Deleted. A row that was added and then deleted before any save
                // is removed from the table by ADO.NET instead of being marked Deleted, so it
                // never appears here and no delete for it reaches the database. The local name
                // updatedRows can be reused in every block because each declaration lives in its
                // own if scope.
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_USER_MENU_ACCESS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                // An empty array skips the Update call and leaves both the total and
                // allChangedRows unchanged, so a table with nothing deleted costs only the Select.
                // Both checks must pass before the adapter is called.
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    // Update receives only the Deleted rows, so within this method each adapter is
                    // used only to remove rows. Added and modified rows of the same table are left
                    // for other passes. An exception thrown here is not caught: it leaves the
                    // method before these rows are listed, and every later table in the sequence
                    // is skipped.
                    result = (result + this._tRN_USER_MENU_ACCESSTableAdapter.Update(updatedRows));
                    // Rows are recorded only after Update returns, so allChangedRows holds exactly
                    // the rows of the tables whose Update completed. The caller's list is appended
                    // to and never cleared, so rows already in it stay in front. A null list
                    // throws only when some table actually has Deleted rows.
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_DEDUCTEE's deletes go out second, after TRN_USER_MENU_ACCESS and before the
            // employee and group tables. Moving this block changes that database order and nothing
            // else in the method.
            if ((this._mST_DEDUCTEETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_DEDUCTEE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_DEDUCTEETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_EMPLOYEE is handled before MST_EMPLOYEE_GROUP and MST_GROUP, so when one save
            // deletes rows in all three, the employee deletes run first. Swapping these blocks
            // would send the group deletes earlier.
            if ((this._mST_EMPLOYEETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_EMPLOYEE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_EMPLOYEETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_EMPLOYEE_GROUP sits between MST_EMPLOYEE and MST_GROUP, so its deletes run after
            // the first and before the second.
            if ((this._mST_EMPLOYEE_GROUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_EMPLOYEE_GROUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_EMPLOYEE_GROUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_GROUP comes after both MST_EMPLOYEE and MST_EMPLOYEE_GROUP, so a save that
            // deletes rows in all three sends this table's deletes last of the three.
            if ((this._mST_GROUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_GROUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_GROUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_INCOME_TAX_SLAB is handled separately from MST_NONSALARY_TAX_SLAB further down
            // and from MST_TDS_NONSALARY_SLAB near the end. Each has its own adapter field and is
            // skipped or sent on its own.
            if ((this._mST_INCOME_TAX_SLABTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_INCOME_TAX_SLAB.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_INCOME_TAX_SLABTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_IT_BSR_CODES runs before both MST_IT_CHALLAN tables. The counts from the blocks
            // simply add up, so the order here affects the database sequence but not the total.
            if ((this._mST_IT_BSR_CODESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_IT_BSR_CODES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_IT_BSR_CODESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_IT_CHALLAN_DETAIL is placed before MST_IT_CHALLAN_HEADER, so when one save
            // deletes rows of both, the detail deletes reach the database first. Reversing the two
            // blocks would send the header deletes while the detail rows still exist there.
            if ((this._mST_IT_CHALLAN_DETAILTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_IT_CHALLAN_DETAIL.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_IT_CHALLAN_DETAILTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The header deletes run only after the detail block above has finished without
            // throwing. If that Update fails, nothing from MST_IT_CHALLAN_HEADER is sent.
            if ((this._mST_IT_CHALLAN_HEADERTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_IT_CHALLAN_HEADER.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_IT_CHALLAN_HEADERTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_MENU_CHILD likewise comes before MST_MENU_PARENT, and both follow
            // TRN_USER_MENU_ACCESS at the very top. In one save, access rows go first, then child
            // menus, then parent menus.
            if ((this._mST_MENU_CHILDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_MENU_CHILD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_MENU_CHILDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_MENU_PARENT is the last of the three menu-related tables in this sequence, so
            // its deletes wait for both earlier menu blocks to complete.
            if ((this._mST_MENU_PARENTTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_MENU_PARENT.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_MENU_PARENTTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // From MST_MINISTRY through MST_SETUP the blocks follow alphabetical table names. No
            // block reads another table's rows, so each one depends only on its own adapter field
            // and its own table's Deleted rows.
            if ((this._mST_MINISTRYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_MINISTRY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_MINISTRYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_MINOR_HEADTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_MINOR_HEAD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_MINOR_HEADTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_MONTH follows the same pattern: if it has no Deleted rows, the Select returns an
            // empty array and the block adds 0 to the total.
            if ((this._mST_MONTHTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_MONTH.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_MONTHTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_NEW_UPDATE has no position constraint expressed in code. Only its place between
            // MST_MONTH and MST_NONSALARY_TAX_SLAB decides when its deletes run.
            if ((this._mST_NEW_UPDATETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_NEW_UPDATE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_NEW_UPDATETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_NONSALARY_TAX_SLAB is a different table from MST_TDS_NONSALARY_SLAB, which is
            // handled much later. Deleting rows from one never sends anything for the other here.
            if ((this._mST_NONSALARY_TAX_SLABTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_NONSALARY_TAX_SLAB.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_NONSALARY_TAX_SLABTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_QUICK_LINKS is sent here, long before TRN_QUICK_LINKS_VISIBLE further down, so
            // its deletes reach the database first when both tables have Deleted rows.
            if ((this._mST_QUICK_LINKSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_QUICK_LINKS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_QUICK_LINKSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_REASONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_REASON.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_REASONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_REMITTANCE is sent before both MST_SECTION and MST_SECTION_REMITTANCE. Here the
            // table whose name joins the other two comes last of the three, unlike the
            // detail-before-header pairs above.
            if ((this._mST_REMITTANCETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_REMITTANCE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_REMITTANCETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_SECTIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_SECTION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_SECTIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Moving this block above MST_SECTION or MST_REMITTANCE would make its deletes run
            // before theirs. The method has no other link between the three blocks.
            if ((this._mST_SECTION_REMITTANCETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_SECTION_REMITTANCE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_SECTION_REMITTANCETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_SETUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_SETUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_SETUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_STATE is handled here, while MST_COUNTRY comes two blocks later, after
            // MST_EMAIL_CERTIFICATES, so state deletes run before country deletes.
            if ((this._mST_STATETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_STATE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_STATETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_EMAIL_CERTIFICATES is sent well before SYS_EMAIL_FORMAT, SYS_EMAIL_SETUP and
            // both TRN_EMAIL log tables, which all appear much further down.
            if ((this._mST_EMAIL_CERTIFICATESTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_EMAIL_CERTIFICATES.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_EMAIL_CERTIFICATESTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_COUNTRYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_COUNTRY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_COUNTRYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TRN_TRACES_PAN_VERIFICATION_LOG is placed among the MST tables rather than with the
            // other TRN tables. Only its position in this list decides when its deletes run.
            if ((this._tRN_TRACES_PAN_VERIFICATION_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TRACES_PAN_VERIFICATION_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TRACES_PAN_VERIFICATION_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_COMPANY's deletes run before those of every COR_HDR and COR_TRN table, and long
            // before those of TRN_COMPANY_INFO.
            if ((this._mST_COMPANYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_COMPANY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_COMPANYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_HDR_BATCH_3CD is sent here, at the start of the COR tables, while COR_HDR_BATCH
            // is the very last block of the method. They are separate tables with separate
            // adapters.
            if ((this._cOR_HDR_BATCH_3CDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_BATCH_3CD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_BATCH_3CDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_HDR_CHALLAN and COR_HDR_CHALLAN_3CD are handled back to back, the plain table
            // first. COR_TRN_CHALLAN follows several blocks later.
            if ((this._cOR_HDR_CHALLANTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_CHALLAN.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_CHALLANTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._cOR_HDR_CHALLAN_3CDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_CHALLAN_3CD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_CHALLAN_3CDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_HDR_COMPANY is sent before its COR_TRN counterpart, which comes after the salary
            // header tables.
            if ((this._cOR_HDR_COMPANYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_COMPANY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_COMPANYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_HDR_COMPANY_3CD directly follows COR_HDR_COMPANY, in the same way the challan
            // and deductee 3CD tables follow their plain tables.
            if ((this._cOR_HDR_COMPANY_3CDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_COMPANY_3CD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_COMPANY_3CDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_HDR_DEDUCTEE_DETAILS and its 3CD variant both run before
            // COR_TRN_DEDUCTEE_DETAILS.
            if ((this._cOR_HDR_DEDUCTEE_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_DEDUCTEE_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_DEDUCTEE_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._cOR_HDR_DEDUCTEE_DETAILS_3CDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_DEDUCTEE_DETAILS_3CD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_DEDUCTEE_DETAILS_3CDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Three salary header tables follow one another: COR_HDR_SALARY_DETAILS, then the 194P
            // variant, then the 3CD variant. Each adds its own count.
            if ((this._cOR_HDR_SALARY_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_SALARY_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_SALARY_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._cOR_HDR_SALARY_DETAILS_194PTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_SALARY_DETAILS_194P.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_SALARY_DETAILS_194PTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._cOR_HDR_SALARY_DETAILS_3CDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_SALARY_DETAILS_3CD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_SALARY_DETAILS_3CDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The COR_TRN blocks begin here and run through COR_TRN_SALARY_DETAILS_194P. None of
            // them has a 3CD variant in this method.
            if ((this._cOR_TRN_CHALLANTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_TRN_CHALLAN.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_TRN_CHALLANTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._cOR_TRN_COMPANYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_TRN_COMPANY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_TRN_COMPANYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_TRN_DEDUCTEE_DETAILS runs after COR_HDR_DEDUCTEE_DETAILS and its 3CD variant, so
            // the header-side deletes finish first.
            if ((this._cOR_TRN_DEDUCTEE_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_TRN_DEDUCTEE_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_TRN_DEDUCTEE_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._cOR_TRN_SALARY_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_TRN_SALARY_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_TRN_SALARY_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_TRN_SALARY_DETAILS_194P closes the COR section. After it, the sequence goes back
            // to MST tables in alphabetical order.
            if ((this._cOR_TRN_SALARY_DETAILS_194PTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_TRN_SALARY_DETAILS_194P.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_TRN_SALARY_DETAILS_194PTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_ASSESSMENT through MST_TDS_NONSALARY_SLAB form a second alphabetical run of MST
            // tables, sent after all COR tables except COR_HDR_BATCH.
            if ((this._mST_ASSESSMENTTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_ASSESSMENT.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_ASSESSMENTTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_AUTO_BACKUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_AUTO_BACKUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_AUTO_BACKUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The running total grows with each block that sends rows. For example, if the blocks
            // above have summed to 7 and MST_BOOKMARK_DETAIL's Update reports 2, the total is 9
            // when the next block starts.
            if ((this._mST_BOOKMARK_DETAILTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_BOOKMARK_DETAIL.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_BOOKMARK_DETAILTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_CATEGORYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_CATEGORY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_CATEGORYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_CIT_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_CIT_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_CIT_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_COLLECTIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_COLLECTION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_COLLECTIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_TAN_AADHAAR comes before MST_TAN_ACCOUNT, and both run after MST_COMPANY and the
            // COR tables.
            if ((this._mST_TAN_AADHAARTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_TAN_AADHAAR.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_TAN_AADHAARTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_TAN_ACCOUNTTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_TAN_ACCOUNT.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_TAN_ACCOUNTTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._mST_TDS_APPLICABILITYTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_TDS_APPLICABILITY.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_TDS_APPLICABILITYTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // This block ends the second MST run; the next block moves on to TEMP_VALID_PAN_1.
            if ((this._mST_TDS_NONSALARY_SLABTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_TDS_NONSALARY_SLAB.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_TDS_NONSALARY_SLABTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TEMP_VALID_PAN_1 is the first TEMP table in the sequence. The other TEMP tables
            // appear after the TRN run, so the TEMP tables are not grouped in one place.
            if ((this._tEMP_VALID_PAN_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_VALID_PAN_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_VALID_PAN_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // From TRN_BACKUP to TRN_TRACES_INBOX_HEADER_NO_ACTION the TRN tables follow
            // alphabetical order. The exceptions are TRN_USER_MENU_ACCESS at the top and
            // TRN_TRACES_PAN_VERIFICATION_LOG among the MST tables.
            if ((this._tRN_BACKUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_BACKUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_BACKUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_BASIC_INFOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_BASIC_INFO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_BASIC_INFOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TRN_CHALLAN is a different table from COR_TRN_CHALLAN handled earlier. Deleted rows
            // in both tables lead to two separate Update calls and two separate counts.
            if ((this._tRN_CHALLANTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_CHALLAN.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_CHALLANTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_COMPANY_INFOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_COMPANY_INFO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_COMPANY_INFOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_DEDUCTEE_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_DEDUCTEE_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_DEDUCTEE_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TRN_EMAIL_DETAIL_LOG comes before TRN_EMAIL_HEADER_LOG, the same
            // detail-before-header order used for the challan and inbox pairs.
            if ((this._tRN_EMAIL_DETAIL_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_EMAIL_DETAIL_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_EMAIL_DETAIL_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_EMAIL_HEADER_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_EMAIL_HEADER_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_EMAIL_HEADER_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_FILE_GENERATION_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_FILE_GENERATION_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_FILE_GENERATION_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TRN_LAST_NSDL and TRN_LAST_WORKED are separate tables handled one after the other,
            // and each is sent or skipped on its own adapter field.
            if ((this._tRN_LAST_NSDLTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_LAST_NSDL.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_LAST_NSDLTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_LAST_WORKEDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_LAST_WORKED.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_LAST_WORKEDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_NSDL_DOWNLOADTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_NSDL_DOWNLOAD.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_NSDL_DOWNLOADTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TRN_QUICK_LINKS_VISIBLE is handled long after MST_QUICK_LINKS near the top, so the
            // MST_QUICK_LINKS deletes run first.
            if ((this._tRN_QUICK_LINKS_VISIBLETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_QUICK_LINKS_VISIBLE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_QUICK_LINKS_VISIBLETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TRN_SALARY_DETAILS and its 194P variant run back to back, in the same order as the
            // COR_TRN salary pair above.
            if ((this._tRN_SALARY_DETAILSTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_SALARY_DETAILS.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_SALARY_DETAILSTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_SALARY_DETAILS_194PTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_SALARY_DETAILS_194P.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_SALARY_DETAILS_194PTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_TAN_USERTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TAN_USER.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TAN_USERTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_TDS_IMPORT_LOGTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TDS_IMPORT_LOG.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TDS_IMPORT_LOGTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The four TRN_TRACES_INBOX blocks send both detail tables before either header table:
            // DETAIL_ACTION, DETAIL_NO_ACTION, HEADER_ACTION, then HEADER_NO_ACTION.
            if ((this._tRN_TRACES_INBOX_DETAIL_ACTIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TRACES_INBOX_DETAIL_ACTION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TRACES_INBOX_DETAIL_ACTIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_TRACES_INBOX_DETAIL_NO_ACTIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TRACES_INBOX_DETAIL_NO_ACTION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TRACES_INBOX_DETAIL_NO_ACTIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // If either detail Update above throws, neither header table is sent, because the
            // exception leaves the method before this block is reached.
            if ((this._tRN_TRACES_INBOX_HEADER_ACTIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TRACES_INBOX_HEADER_ACTION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TRACES_INBOX_HEADER_ACTIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tRN_TRACES_INBOX_HEADER_NO_ACTIONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TRN_TRACES_INBOX_HEADER_NO_ACTION.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tRN_TRACES_INBOX_HEADER_NO_ACTIONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TEMP_VALID_INOPERATIVE_PAN_1 begins a run of TEMP tables. Despite the TEMP name,
            // their Deleted rows are sent to the database exactly like any other table's.
            if ((this._tEMP_VALID_INOPERATIVE_PAN_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_VALID_INOPERATIVE_PAN_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_VALID_INOPERATIVE_PAN_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_TAX_SLAB_SUMMARY_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_TAX_SLAB_SUMMARY_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_TAX_SLAB_SUMMARY_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TEMP_TAX_REGIME_COMPARISION_1 must match the typed table property and the adapter
            // field name exactly. Renaming one without the other stops this block from compiling.
            if ((this._tEMP_TAX_REGIME_COMPARISION_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_TAX_REGIME_COMPARISION_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_TAX_REGIME_COMPARISION_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_CHALLAN_DETAILS_REPORT_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_CHALLAN_DETAILS_REPORT_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_CHALLAN_DETAILS_REPORT_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // MST_VERIFIED_PAN appears here, apart from the alphabetical MST runs, so its deletes
            // run after the TEMP tables just above and before the PAR tables.
            if ((this._mST_VERIFIED_PANTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.MST_VERIFIED_PAN.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._mST_VERIFIED_PANTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The PAR tables follow: PAR_3CD_GRID, PAR_DTAA_RATE, PAR_NON_DTAA_RATE and
            // PAR_SECTION_REASON, each controlled by its own adapter field.
            if ((this._pAR_3CD_GRIDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.PAR_3CD_GRID.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._pAR_3CD_GRIDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._pAR_DTAA_RATETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.PAR_DTAA_RATE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._pAR_DTAA_RATETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._pAR_NON_DTAA_RATETableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.PAR_NON_DTAA_RATE.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._pAR_NON_DTAA_RATETableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // PAR_SECTION_REASON's deletes run well after those of MST_SECTION and MST_REASON,
            // which are both handled near the top.
            if ((this._pAR_SECTION_REASONTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.PAR_SECTION_REASON.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._pAR_SECTION_REASONTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // SYS_EMAIL_FORMAT comes before SYS_EMAIL_SETUP; they are the only SYS tables in the
            // sequence.
            if ((this._sYS_EMAIL_FORMATTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.SYS_EMAIL_FORMAT.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._sYS_EMAIL_FORMATTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._sYS_EMAIL_SETUPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.SYS_EMAIL_SETUP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._sYS_EMAIL_SETUPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The remaining TEMP tables, from TEMP_CHALLAN_CONTROL_TOTALS_1 to
            // TEMP_REPORT_GRID_ITEMS_SELECTED_1, come after the SYS tables.
            if ((this._tEMP_CHALLAN_CONTROL_TOTALS_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_CHALLAN_CONTROL_TOTALS_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_CHALLAN_CONTROL_TOTALS_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_CHALLAN_DETAILS_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_CHALLAN_DETAILS_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_CHALLAN_DETAILS_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_CHALLAN_DETAILS_REPORT_QUERY_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_CHALLAN_DETAILS_REPORT_QUERY_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_CHALLAN_DETAILS_REPORT_QUERY_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_STACK_BASIC_INFOTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_STACK_BASIC_INFO.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_STACK_BASIC_INFOTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TEMP_ERR_VALIDATION_1 and TEMP_HTML_ERR_FILE_1 run next to each other, and each
            // Update's count adds to the total on its own.
            if ((this._tEMP_ERR_VALIDATION_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_ERR_VALIDATION_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_ERR_VALIDATION_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_HTML_ERR_FILE_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_HTML_ERR_FILE_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_HTML_ERR_FILE_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TEMP_INVALID_PAN and TEMP_INVALID_PAN_1 are separate tables with separate adapter
            // fields, so setting only one of the two adapters sends only that table's deletes.
            if ((this._tEMP_INVALID_PANTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_INVALID_PAN.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_INVALID_PANTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_INVALID_PAN_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_INVALID_PAN_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_INVALID_PAN_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_MST_DEDUCTEE_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_MST_DEDUCTEE_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_MST_DEDUCTEE_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_PREDICT_SHORT_DED_CORR_SD1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_PREDICT_SHORT_DED_CORR_SD1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_PREDICT_SHORT_DED_CORR_SD1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_PREDICT_SHORT_DED_SD_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_PREDICT_SHORT_DED_SD_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_PREDICT_SHORT_DED_SD_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tEMP_REPORT_GRID_ITEMS_SELECTEDTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_REPORT_GRID_ITEMS_SELECTED.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_REPORT_GRID_ITEMS_SELECTEDTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // TEMP_REPORT_GRID_ITEMS_SELECTED_1 is handled right after the table of the same name
            // without the suffix.
            if ((this._tEMP_REPORT_GRID_ITEMS_SELECTED_1TableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.TEMP_REPORT_GRID_ITEMS_SELECTED_1.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._tEMP_REPORT_GRID_ITEMS_SELECTED_1TableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // COR_HDR_BATCH is the final block, so its deletes reach the database after every
            // other table's, including COR_HDR_BATCH_3CD and all COR_TRN tables. Moving it up
            // would change that order.
            if ((this._cOR_HDR_BATCHTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.COR_HDR_BATCH.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) && (0 < updatedRows.Length))) {
                    result = (result + this._cOR_HDR_BATCHTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The total covers only tables whose adapter is set and whose Update finished. A
            // result of 0 means no table with an adapter had Deleted rows, or every such Update
            // reported 0. No value is returned when an Update throws, because the exception passes
            // straight out of the method.
            return result;
        }
    }
}
#pragma warning restore 1591
