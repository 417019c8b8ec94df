/*
 * Event handlers that reconfigure and fill the report dialog's controls for whichever report
 * J_Var.J_pReportEnumIndex currently selects. The sort radio buttons show or hide the extra
 * combos, the sort-order group, the CSV notice and the digital-signature fields, and fill the
 * combos from MST_MONTH or from a fixed quarter list. List box changes and some sort choices
 * rebuild the description grid through LOADgrdvDescription. The comparison combos enable or
 * disable their paired amount boxes, and key handlers turn Enter into Tab and filter typed
 * characters. Checking a row in grdvDescription1 is committed at once, which raises
 * CellValueChanged; that handler refills grdvDescription, cmbComparisonCombo1 and
 * txtComparisonTextBox2 from the checked batch. All these handlers share the strSQL field as a
 * scratch buffer for queries.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
	public partial class RptDialog
	{


		/// <summary>
		/// Whatever raised the event, the branch is picked by which of rbnSort1 to rbnSort4 is
		/// checked at that moment. Running it again therefore lands on the same layout, and a call
		/// made while none of the tested buttons is checked changes nothing for that report.
		/// </summary>
		private void rbnSort12345_CheckedChanged(object sender, System.EventArgs e)
		{
			// Reports without a case here ignore sort changes entirely.
			switch (J_Var.J_pReportEnumIndex)
			{
				// Month and quarter ranges each need both range combos, while the third option
				// drops them and loads the description grid instead.
				case (int)J_Reports.PartyEmployeeWiseSummary:
					if (rbnSort1.Checked == true)
					{
						// The group box is resized to end 15 pixels below the last combo. For
						// example, if cmbCombo4.Bottom is 120 the group becomes 135 high, so the
						// combos that are made visible are not clipped.
						grpCombo.Height = cmbCombo4.Bottom + 15;
						lblComboTitle3.Visible = true;
						cmbCombo3.Visible = true;
						lblComboTitle4.Visible = true;
						cmbCombo4.Visible = true;
						strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
						// Both combos use the same month query. If the first fill fails, the
						// method returns before the second combo is filled, leaving cmbCombo4 with
						// its earlier contents.
						if (!dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3, 1, J_ComboBoxSelectedIndex.YES))
							return;

						strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
						if (!dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo4, 12, J_ComboBoxSelectedIndex.YES))
							return;

					}
					else if (rbnSort2.Checked == true)
					{
						grpCombo.Height = cmbCombo4.Bottom + 15;
						lblComboTitle3.Visible = true;
						cmbCombo3.Visible = true;
						lblComboTitle4.Visible = true;
						cmbCombo4.Visible = true;
						// Quarters come from a fixed list rather than the database, and the return
						// values of these two fills are not checked.
						string[] J_MyList = new[] { "Q1", "Q2", "Q3", "Q4" };
						dmlService.J_PopulateComboBox(J_MyList, ref cmbCombo3, 1);

						string[] J_MyList1 = new[] { "Q1", "Q2", "Q3", "Q4" };
						dmlService.J_PopulateComboBox(J_MyList1, ref cmbCombo4, 4);

					}
					else if (rbnSort3.Checked == true)
					{
						// With combos 3 and 4 hidden, the group shrinks to 10 pixels below
						// cmbCombo2 so no empty space is left where they were.
						grpCombo.Height = cmbCombo2.Bottom + 10;
						lblComboTitle3.Visible = false;
						cmbCombo3.Visible = false;
						lblComboTitle4.Visible = false;
						cmbCombo4.Visible = false;
						if (!LOADgrdvDescription(J_Reports.PartyEmployeeWiseSummary))
							return;
					}
					break;
				// These two reports share the month and quarter handling above, but the group box
				// is never resized and the third option only hides the combos without loading a
				// grid.
				case (int)J_Reports.DeductionsSummary:
				case (int)J_Reports.DefaultoverSummary:
					if (rbnSort1.Checked == true)
					{
						lblComboTitle3.Visible = true;
						cmbCombo3.Visible = true;
						lblComboTitle4.Visible = true;
						cmbCombo4.Visible = true;
						strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
						if (!dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo3, 1, J_ComboBoxSelectedIndex.YES))
							return;

						strSQL = "SELECT MONTH_ID,            MONTH_DESC      FROM   MST_MONTH      ORDER BY MONTH_ORDER";
						if (!dmlService.J_PopulateComboBox(strSQL, ref this.cmbCombo4, 12, J_ComboBoxSelectedIndex.YES))
							return;

					}
					else if (rbnSort2.Checked == true)
					{
						lblComboTitle3.Visible = true;
						cmbCombo3.Visible = true;
						lblComboTitle4.Visible = true;
						cmbCombo4.Visible = true;
						string[] J_MyList = new[] { "Q1", "Q2", "Q3", "Q4" };
						dmlService.J_PopulateComboBox(J_MyList, ref cmbCombo3, 1);

						string[] J_MyList1 = new[] { "Q1", "Q2", "Q3", "Q4" };
						dmlService.J_PopulateComboBox(J_MyList1, ref cmbCombo4, 4);

					}
					else if (rbnSort3.Checked == true)
					{
						lblComboTitle3.Visible = false;
						cmbCombo3.Visible = false;
						lblComboTitle4.Visible = false;
						cmbCombo4.Visible = false;
					}
					break;
				// Every branch starts from a hidden details panel and a hidden CSV notice; only
				// the branches that need them make them visible again.
				case (int)J_Reports.QuarterWiseReport:
					plnDetails.Visible = false;
					lblCSVOutputMessage.Visible = false;
					if (rbnSort1.Checked == true)
					{
						// The first option offers no sort choice, so the whole sort group is
						// hidden.
						grpSort1.Visible = false;
						plnDetails.Visible = false;
					}
					else if (rbnSort2.Checked == true)
					{
						// The second option reuses the same three radio buttons with Date, Section
						// and As Entered captions and leaves plnDetails hidden.
						this.grpSort1.Visible = true;
						rbnSort1_1.Visible = true;
						rbnSort1_2.Visible = true;
						rbnSort1_3.Visible = true;
						grpSort1.Text = "Sort order";
						rbnSort1_1.Text = "Date";
						rbnSort1_2.Text = "Section";
						rbnSort1_3.Text = "As Entered";
						// The last option is checked by default each time the captions are
						// rewritten, so an earlier choice does not carry over to the new meaning
						// of the buttons.
						rbnSort1_3.Checked = true;
					}
					else if (rbnSort3.Checked == true)
					{
						// The CSV notice depends only on the global T_EXPORT_REPORTS_CSV flag.
						if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
							this.lblCSVOutputMessage.Visible = true;
						else
							this.lblCSVOutputMessage.Visible = false;
						this.grpSort1.Visible = true;
						this.rbnSort1_1.Visible = true;
						this.rbnSort1_2.Visible = true;
						this.rbnSort1_3.Visible = true;
						// Here the captions describe ordering inside each challan, with Name, Date
						// and As Entered.
						this.grpSort1.Text = "Sort order within Challan";
						this.rbnSort1_1.Text = "Name";
						this.rbnSort1_2.Text = "Date";
						this.rbnSort1_3.Text = "As Entered";
						this.rbnSort1_3.Checked = true;
						// The details panel must be shown before the grid is loaded into it below.
						plnDetails.Visible = true;

						//Set Description Grid
						if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
							return;
					}
					else if (rbnSort4.Checked == true)
					{
						// Same as the third option except that the captions are Name, PAN and As
						// Entered and the group title is plain "Sort order".
						if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
							this.lblCSVOutputMessage.Visible = true;
						else
							this.lblCSVOutputMessage.Visible = false;
						this.grpSort1.Visible = true;
						this.rbnSort1_1.Visible = true;
						this.rbnSort1_2.Visible = true;
						this.rbnSort1_3.Visible = true;
						this.grpSort1.Text = "Sort order";
						this.rbnSort1_1.Text = "Name";
						this.rbnSort1_2.Text = "PAN";
						this.rbnSort1_3.Text = "As Entered";
						this.rbnSort1_3.Checked = true;
						plnDetails.Visible = true;

						//Set Description Grid
						if (!LOADgrdvDescription(J_Reports.QuarterWiseReport))
							return;
					}
					break;
				// The first option shows the signature file, password and output folder fields for
				// signed PDF output; the second hides the signature fields only.
				case (int)J_Reports.SigneeWiseDeducteeSummary:
					if (rbnSort1.Checked == true)
					{
						{
							lblSignaturePath.Visible = true;
							txtSignaturePath.Visible = true;
							btnSignaturePath.Visible = true;

							txtSignaturePassword.Visible = true;
							lblPassword.Visible = true;

							// The default folder is rooted in the user's Documents folder, as
							// Environment.SpecialFolder.Personal returns.
							string sp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
							string[] arrstr = cmbCombo2.Text.Split('[', ']');
							// Builds the default output folder from the text between the first '['
							// and ']' of cmbCombo2 and the text of cmbCombo1. For example, "ABC
							// Ltd [MUMA12345B]" with "2023-24" gives
							// Documents\MUMA12345B_2023-24\Form16-PartB. While cmbCombo2 has no '[',
							// arrstr has one element and the folder is left as it is.
							if (arrstr.Length > 1) txtOutputFolderPath.Text = Path.Combine(sp, Path.Combine((arrstr[1] + "_" + cmbCombo1.Text), "Form16-PartB"));

							grpExportToPDF.Text = "Digital Signature Details";
							grpExportToPDF.Visible = true;
							lblOutputFolderPath.Text = "Save to folder";
							lblSignaturePath.Text = "Signature Path (P12 file)";
							lblPassword.Text = "Password";
							// Only this report calls _form_resize._resize() after showing the PDF
							// group, so the form layout is recomputed just for this case.
							_form_resize._resize();
						}
					}
					else if (rbnSort2.Checked == true)
					{
						{
							// grpExportToPDF and txtOutputFolderPath are not hidden here, so the
							// group and any folder path set by the first option stay as they were.
							lblSignaturePath.Visible = false;
							txtSignaturePath.Visible = false;
							btnSignaturePath.Visible = false;

							txtSignaturePassword.Visible = false;
							lblPassword.Visible = false;
						}
					}
					break;
				// Same handling as the report above, with the same Form16-PartB folder, but
				// without the resize call.
				case (int)J_Reports.Form16Partb_1Website:
					if (rbnSort1.Checked == true)
					{
						{
							lblSignaturePath.Visible = true;
							txtSignaturePath.Visible = true;
							btnSignaturePath.Visible = true;

							txtSignaturePassword.Visible = true;
							lblPassword.Visible = true;

							string sp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
							string[] arrstr = cmbCombo2.Text.Split('[', ']');
							// Same folder rule as in the signee case: a folder is only proposed
							// when cmbCombo2's text contains a '['.
							if (arrstr.Length > 1) txtOutputFolderPath.Text = Path.Combine(sp, Path.Combine((arrstr[1] + "_" + cmbCombo1.Text), "Form16-PartB"));

							grpExportToPDF.Text = "Digital Signature Details";
							grpExportToPDF.Visible = true;
							lblOutputFolderPath.Text = "Save to folder";
							lblSignaturePath.Text = "Signature Path (P12 file)";
							lblPassword.Text = "Password";
						}
					}
					else if (rbnSort2.Checked == true)
					{
						{
							lblSignaturePath.Visible = false;
							txtSignaturePath.Visible = false;
							btnSignaturePath.Visible = false;

							txtSignaturePassword.Visible = false;
							lblPassword.Visible = false;
						}
					}
					break;
				// Same pattern as above; only the last folder name changes, here to Form16A-26Q.
				case (int)J_Reports.Form16aWebsite:
					if (rbnSort1.Checked == true)
					{
						{
							lblSignaturePath.Visible = true;
							txtSignaturePath.Visible = true;
							btnSignaturePath.Visible = true;

							txtSignaturePassword.Visible = true;
							lblPassword.Visible = true;

							string sp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
							string[] arrstr = cmbCombo2.Text.Split('[', ']');
							// For example, "[MUMA12345B]" with "2023-24" gives
							// Documents\MUMA12345B_2023-24\Form16A-26Q.
							if (arrstr.Length > 1) txtOutputFolderPath.Text = Path.Combine(sp, Path.Combine((arrstr[1] + "_" + cmbCombo1.Text), "Form16A-26Q"));

							grpExportToPDF.Text = "Digital Signature Details";
							grpExportToPDF.Visible = true;
							lblOutputFolderPath.Text = "Save to folder";
							lblSignaturePath.Text = "Signature Path (P12 file)";
							lblPassword.Text = "Password";
						}
					}
					else if (rbnSort2.Checked == true)
					{
						{
							lblSignaturePath.Visible = false;
							txtSignaturePath.Visible = false;
							btnSignaturePath.Visible = false;

							txtSignaturePassword.Visible = false;
							lblPassword.Visible = false;
						}
					}
					break;
				// Same pattern; the folder ends in Form16A-27Q.
				case (int)J_Reports.Form16a_WebsiteQ4_27Q:
					if (rbnSort1.Checked == true)
					{
						{
							lblSignaturePath.Visible = true;
							txtSignaturePath.Visible = true;
							btnSignaturePath.Visible = true;

							txtSignaturePassword.Visible = true;
							lblPassword.Visible = true;

							string sp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
							string[] arrstr = cmbCombo2.Text.Split('[', ']');
							if (arrstr.Length > 1) txtOutputFolderPath.Text = Path.Combine(sp, Path.Combine((arrstr[1] + "_" + cmbCombo1.Text), "Form16A-27Q"));

							grpExportToPDF.Text = "Digital Signature Details";
							grpExportToPDF.Visible = true;
							lblOutputFolderPath.Text = "Save to folder";
							lblSignaturePath.Text = "Signature Path (P12 file)";
							lblPassword.Text = "Password";
						}
					}
					else if (rbnSort2.Checked == true)
					{
						{
							lblSignaturePath.Visible = false;
							txtSignaturePath.Visible = false;
							btnSignaturePath.Visible = false;

							txtSignaturePassword.Visible = false;
							lblPassword.Visible = false;
						}
					}
					break;
				// Same pattern; the folder ends in Form27D-27EQ.
				case (int)J_Reports.Form27dForm27Eq:
					if (rbnSort1.Checked == true)
					{
						{
							lblSignaturePath.Visible = true;
							txtSignaturePath.Visible = true;
							btnSignaturePath.Visible = true;

							txtSignaturePassword.Visible = true;
							lblPassword.Visible = true;

							string sp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
							string[] arrstr = cmbCombo2.Text.Split('[', ']');
							if (arrstr.Length > 1) txtOutputFolderPath.Text = Path.Combine(sp, Path.Combine((arrstr[1] + "_" + cmbCombo1.Text), "Form27D-27EQ"));

							grpExportToPDF.Text = "Digital Signature Details";
							grpExportToPDF.Visible = true;
							lblOutputFolderPath.Text = "Save to folder";
							lblSignaturePath.Text = "Signature Path (P12 file)";
							lblPassword.Text = "Password";
						}
					}
					else if (rbnSort2.Checked == true)
					{
						{
							lblSignaturePath.Visible = false;
							txtSignaturePath.Visible = false;
							btnSignaturePath.Visible = false;

							txtSignaturePassword.Visible = false;
							lblPassword.Visible = false;
						}
					}
					break;
				// The CSV notice is hidden first, then shown only for the third or fourth option
				// and only when CSV export is on.
				case (int)J_Reports.DownloadChallan:
					lblCSVOutputMessage.Visible = false;
					if (rbnSort3.Checked == true || rbnSort4.Checked == true)
					{
						if (TDSMAN.Classes.TDSMAN.T_EXPORT_REPORTS_CSV)
							lblCSVOutputMessage.Visible = true;
					}
					break;
			}

		}
		/// <summary>
		/// Changing the item in either checked list box rebuilds the description grid for the three
		/// reports that filter on it. The return and the break have the same effect, because
		/// nothing follows the switch.
		/// </summary>
		private void clbListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.ChallanReport:
					if (!LOADgrdvDescription(J_Reports.ChallanReport))
						return;
					break;
				case (int)J_Reports.ChallanWiseQueryReport:
					if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport))
						return;
					break;
				case (int)J_Reports.FileGenerationLog:
					if (!LOADgrdvDescription(J_Reports.FileGenerationLog))
						return;
					break;
			}
		}

		/// <summary>
		/// Mirrors the first list box handler so that either list box drives the same grid refresh.
		/// </summary>
		private void clbListBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.ChallanReport:
					if (!LOADgrdvDescription(J_Reports.ChallanReport))
						return;
					break;
				case (int)J_Reports.ChallanWiseQueryReport:
					if (!LOADgrdvDescription(J_Reports.ChallanWiseQueryReport))
						return;
					break;
				case (int)J_Reports.FileGenerationLog:
					if (!LOADgrdvDescription(J_Reports.FileGenerationLog))
						return;
					break;
			}
		}

		/// <summary>
		/// Character 13 is the carriage return that Enter produces. SendKeys moves focus on as a
		/// Tab press would; the key itself is not marked handled.
		/// </summary>
		private void cmbComparisonCombo1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Convert.ToInt32(e.KeyChar) == 13)
				//Enter = Tab
				SendKeys.Send("{tab}");
		}

		/// <summary>
		/// Left empty, so leaving this combo never checks its text.
		/// </summary>
		private void cmbComparisonCombo1_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// For VoucherToPrint, the amount box next to the combo is only usable when an item past
		/// the second is chosen. Indexes -1, 0 and 1 disable and clear it.
		/// </summary>
		private void cmbComparisonCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.VoucherToPrint:
					// For example, SelectedIndex 2 enables the box and seeds it with "0.00", while
					// index 1 greys it out and blanks it.
					if (cmbComparisonCombo1.SelectedIndex > 1)
					{
						this.txtComparisonTextBox1.Enabled = true;
						this.txtComparisonTextBox1.BackColor = Color.White;
						this.txtComparisonTextBox1.Text = "0.00";
					}
					else
					{
						this.txtComparisonTextBox1.Enabled = false;
						this.txtComparisonTextBox1.BackColor = Color.LightGray;
						this.txtComparisonTextBox1.Text = "";
					}
					break;
			}
		}

		private void cmbComparisonCombo2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Convert.ToInt32(e.KeyChar) == 13)
				//Enter = Tab
				SendKeys.Send("{tab}");
		}

		/// <summary>
		/// SelectedItem stays null when the typed text matches no list item. In that case the user
		/// is told and focus is put back on the combo.
		/// </summary>
		private void cmbComparisonCombo2_Leave(object sender, EventArgs e)
		{
			if (cmbComparisonCombo2.SelectedItem == null)
			{
				cmnService.J_UserMessage("Data does not exist : " + cmbComparisonCombo2.Text);
				cmbComparisonCombo2.Focus();
			}
		}

		private void cmbComparisonCombo2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{

				// Both reports share one rule: an index above 1 enables txtComparisonTextBox2 with
				// "0.00", and any other index disables and clears it.
				case (int)J_Reports.ChallanWiseQueryReport:
				case (int)J_Reports.VoucherToPrint:
					if (cmbComparisonCombo2.SelectedIndex > 1)
					{
						this.txtComparisonTextBox2.Enabled = true;
						this.txtComparisonTextBox2.BackColor = Color.White;
						this.txtComparisonTextBox2.Text = "0.00";
					}
					else
					{
						this.txtComparisonTextBox2.Enabled = false;
						this.txtComparisonTextBox2.BackColor = Color.LightGray;
						this.txtComparisonTextBox2.Text = "";
					}
					break;
			}
		}

		private void cmbComparisonCombo3_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Convert.ToInt32(e.KeyChar) == 13)
				//Enter = Tab
				SendKeys.Send("{tab}");
		}

		private void cmbComparisonCombo3_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Same rule as the first comparison combo, applied to the third pair, and only for
		/// VoucherToPrint.
		/// </summary>
		private void cmbComparisonCombo3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.VoucherToPrint:
					if (cmbComparisonCombo3.SelectedIndex > 1)
					{
						this.txtComparisonTextBox3.Enabled = true;
						this.txtComparisonTextBox3.BackColor = Color.White;
						this.txtComparisonTextBox3.Text = "0.00";
					}
					else
					{
						this.txtComparisonTextBox3.Enabled = false;
						this.txtComparisonTextBox3.BackColor = Color.LightGray;
						this.txtComparisonTextBox3.Text = "";
					}
					break;
			}
		}

		/// <summary>
		/// Both reports do the same thing here: Enter is turned into Tab, and the character is then
		/// still passed to the validator.
		/// </summary>
		private void txtComparisonTextBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.ChallanWiseQueryReport:
					if (Convert.ToInt64(e.KeyChar) == 13)
						//Enter = Tab
						SendKeys.Send("{tab}");
					// When gTextBoxValidation returns false, setting e.Handled keeps the character
					// out of the box. Convert.ToInt16 throws OverflowException for a character
					// code above 32767.
					if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,18,2", txtComparisonTextBox2, ""))
						e.Handled = true;
					break;

				case (int)J_Reports.VoucherToPrint:
					if (Convert.ToInt64(e.KeyChar) == 13)
						//Enter = Tab
						SendKeys.Send("{tab}");
					if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,18,2", txtComparisonTextBox2, ""))
						e.Handled = true;
					break;
			}

		}

		/// <summary>
		/// Boxes 1 and 3 pass the "N,12,2" spec to the validator, while box 2 passes "N,18,2", and
		/// only box 2 also turns Enter into Tab.
		/// </summary>
		private void txtComparisonTextBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.VoucherToPrint:
					if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtComparisonTextBox1, ""))
						e.Handled = true;
					break;
			}
		}

		private void txtComparisonTextBox3_KeyPress(object sender, KeyPressEventArgs e)
		{
			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.VoucherToPrint:
					if (!mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N,12,2", txtComparisonTextBox3, ""))
						e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// The first column holds a checkbox. For four reports, a click clears every row and then
		/// checks the clicked one, so the column behaves like a radio group. For all other reports
		/// each click toggles only the clicked row, and multi-select is kept on.
		/// </summary>
		private void grdvDescription1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// RowIndex is -1 for header clicks; the guards below skip those so Rows[-1] is
				// never indexed.
				if (J_Var.J_pReportEnumIndex == (int)J_Reports.FormAllPartyDetails)
				{
					//******** Implementing Radio button functionality
					if (e.RowIndex != -1)
					{
						// Null is tested before the cast, so unset cells are not cast to bool.
						// After this loop every row's box holds false.
						foreach (DataGridViewRow row in grdvDescription1.Rows)
						{
							if (row.Cells[0].Value == null || (bool)row.Cells[0].Value == true)
								row.Cells[0].Value = false;
						}
						// The cast assumes column 0 is a checkbox column; any other cell type
						// throws and is caught below.
						DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
						if ((chk.Value == null || (bool)chk.Value == false))
						{
							grdvDescription1.MultiSelect = false;
							grdvDescription1.Rows[e.RowIndex].Selected = true;
							// blnExitGrid is false only while the new value is being assigned, so
							// any code run synchronously by that assignment sees it as false.
							blnExitGrid = false;
							chk.Value = true;
							blnExitGrid = true;
						}
						else
						{
							grdvDescription1.Rows[e.RowIndex].Selected = false;
							chk.Value = false;
						}
					}
				}
				else if (J_Var.J_pReportEnumIndex == (int)J_Reports.FormForm16BNSDLApprovalReport)
				{
					//******** Implementing Radio button functionality
					if (e.RowIndex != -1)
					{
						// Same radio-style clearing as for FormAllPartyDetails, without the
						// blnExitGrid toggle.
						foreach (DataGridViewRow row in grdvDescription1.Rows)
						{
							if (row.Cells[0].Value == null || (bool)row.Cells[0].Value == true)
								row.Cells[0].Value = false;
						}
						DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
						if ((chk.Value == null || (bool)chk.Value == false))
						{
							grdvDescription1.MultiSelect = false;
							grdvDescription1.Rows[e.RowIndex].Selected = true;
							chk.Value = true;
						}
						else
						{
							grdvDescription1.Rows[e.RowIndex].Selected = false;
							chk.Value = false;
						}
					}
				}
				else if (J_Var.J_pReportEnumIndex == (int)J_Reports.FormForm16BNSDLApprovalReportExcel)
				{
					//******** Implementing Radio button functionality
					if (e.RowIndex != -1)
					{
						// Same single-choice behaviour for the Excel variant of the approval
						// report.
						foreach (DataGridViewRow row in grdvDescription1.Rows)
						{
							if (row.Cells[0].Value == null || (bool)row.Cells[0].Value == true)
								row.Cells[0].Value = false;
						}
						DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
						if ((chk.Value == null || (bool)chk.Value == false))
						{
							grdvDescription1.MultiSelect = false;
							grdvDescription1.Rows[e.RowIndex].Selected = true;
							chk.Value = true;
						}
						else
						{
							grdvDescription1.Rows[e.RowIndex].Selected = false;
							chk.Value = false;
						}
					}
				}
				else if (J_Var.J_pReportEnumIndex == (int)J_Reports.PartyWisePANNameMismatchReport)
				{
					//******** Implementing Radio button functionality
					if (e.RowIndex != -1)
					{
						// Same single-choice behaviour for the PAN and name mismatch report.
						foreach (DataGridViewRow row in grdvDescription1.Rows)
						{
							if (row.Cells[0].Value == null || (bool)row.Cells[0].Value == true)
								row.Cells[0].Value = false;
						}
						DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
						if ((chk.Value == null || (bool)chk.Value == false))
						{
							grdvDescription1.MultiSelect = false;
							grdvDescription1.Rows[e.RowIndex].Selected = true;
							chk.Value = true;
						}
						else
						{
							grdvDescription1.Rows[e.RowIndex].Selected = false;
							chk.Value = false;
						}
					}
				}
				else
				{
					// Default mode: the row's box and its selection are flipped together, so
					// several rows can be checked at once.
					if (e.RowIndex != -1)
					{
						DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)grdvDescription1.Rows[e.RowIndex].Cells[0];
						if ((chk.Value == null || (bool)chk.Value == false))
						{
							grdvDescription1.MultiSelect = true;
							grdvDescription1.Rows[e.RowIndex].Selected = true;
							chk.Value = true;
						}
						else
						{
							grdvDescription1.Rows[e.RowIndex].Selected = false;
							chk.Value = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as an invalid cast, is shown to the user as a message instead
				// of escaping the click event.
				cmnService.J_UserMessage(ex.Message);
			}
		}

		/// <summary>
		/// Runs after a checkbox change is committed. Using the id built from grdvDescription1's
		/// checked rows, it refills the deductee grid, the CIT combo and the father-name box. When
		/// no row is checked, it shows the grid for batch header 0 and clears the other two
		/// controls.
		/// </summary>
		private void grdvDescription1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Holds the state name of the chosen company, not a company name, and is used to match
			// CIT states.
			string strCompanyName;

			switch (J_Var.J_pReportEnumIndex)
			{
				case (int)J_Reports.FormAllPartyDetails:
					// J_GenerateDataGridViewSelectedId is called again for every query below, so
					// each query reads the grid's current checked rows.
					if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
					{
						// One header row per grid column. The grid shows two columns, name and
						// PAN, and this array must match the two fields in the SELECT.
						string[,] strHeaderStrings = {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};

						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
						// A new ReportService is created for each refresh. cmbSearch is passed by
						// ref and may be repopulated along with the grid.
						ReportService ReportService = new ReportService();
						ReportService.J_PopulateGridView(grdvDescription, strSQL, strHeaderStrings, ref cmbSearch, true);
						// Clearing the combo and the father-name box ensures no details from a
						// previously checked batch remain once nothing is checked.
						cmbComparisonCombo1.Items.Clear();
						txtComparisonTextBox2.Text = "";
					}
					else
					{

						string[,] strHeaderStrings = {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};
						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
						// The selected id is spliced straight into the SQL text, so the grid lists
						// the distinct deductees of that batch in name order.
						ReportService ReportService = new ReportService();
						ReportService.J_PopulateGridView(grdvDescription, strSQL, strHeaderStrings, ref cmbSearch, true);

						// The select-all box is unticked after each reload, so it does not claim
						// rows in the new grid are all selected.
						chkSelectDeselect.Checked = false;

						// The same id is matched here against HDR_COMPANY_ID, while the other
						// queries match it against BATCH_HEADER_ID.
						strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
						// Convert.ToString turns a null or DBNull result into an empty string. The
						// LIKE pattern below then becomes '%%' and matches every non-null
						// CIT_STATES row.
						strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
						// Single quotes are doubled so a state name with an apostrophe stays
						// inside the SQL literal. For example, "Tamil Nadu" gives LIKE '%Tamil
						// Nadu%'.
						strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strCompanyName.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
						// If the combo fill fails, the method returns before the father name is
						// fetched, leaving txtComparisonTextBox2 with its previous text.
						if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
							return;
						// Index 1 is chosen only when at least two items exist, so the assignment
						// never goes out of range; with one item, nothing is preselected.
						if (cmbComparisonCombo1.Items.Count > 1)
							cmbComparisonCombo1.SelectedIndex = 1;


						// Shows the stored father name for the batch, or an empty string when no
						// row is found.
						strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
						txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					}
					break;
				// Identical refresh to FormAllPartyDetails: the same queries, the same two grid
				// columns and the same control resets.
				case (int)J_Reports.FormForm16BNSDLApprovalReport:
					if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
					{
						var arrheaderstrings = new[,] {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};

						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
						ReportService reportsService = new ReportService();
						reportsService.J_PopulateGridView(grdvDescription, strSQL, arrheaderstrings, ref cmbSearch, true);
						cmbComparisonCombo1.Items.Clear();
						txtComparisonTextBox2.Text = "";
					}
					else
					{

						var arrheaderstrings = new[,] {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};
						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
						ReportService reportsService = new ReportService();
						reportsService.J_PopulateGridView(grdvDescription, strSQL, arrheaderstrings, ref cmbSearch, true);

						chkSelectDeselect.Checked = false;

						strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
						strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
						strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strCompanyName.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
						if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
							return;
						if (cmbComparisonCombo1.Items.Count > 1)
							cmbComparisonCombo1.SelectedIndex = 1;


						strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
						txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
					}
					break;
				// The Excel variant repeats the same refresh unchanged.
				case (int)J_Reports.FormForm16BNSDLApprovalReportExcel:
					if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
					{
						var arrheaderstrings = new[,] {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};

						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
						ReportService reportsService = new ReportService();
						reportsService.J_PopulateGridView(grdvDescription, strSQL, arrheaderstrings, ref cmbSearch, true);
						cmbComparisonCombo1.Items.Clear();
						txtComparisonTextBox2.Text = "";
					}
					else
					{

						var arrheaderstrings = new[,] {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};
						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
						ReportService reportsService = new ReportService();
						reportsService.J_PopulateGridView(grdvDescription, strSQL, arrheaderstrings, ref cmbSearch, true);

						chkSelectDeselect.Checked = false;

						strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
						strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
						strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strCompanyName.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
						if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
							return;
						if (cmbComparisonCombo1.Items.Count > 1)
							cmbComparisonCombo1.SelectedIndex = 1;


						strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
						txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
					}
					break;
				// The mismatch report also repeats the same refresh.
				case (int)J_Reports.PartyWisePANNameMismatchReport:
					if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) == "")
					{
						string[,] strHeaderStrings = {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};

						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = 0 ORDER BY  DEDUCTEE_NAME";
						ReportService ReportService = new ReportService();
						ReportService.J_PopulateGridView(grdvDescription, strSQL, strHeaderStrings, ref cmbSearch, true);
						cmbComparisonCombo1.Items.Clear();
						txtComparisonTextBox2.Text = "";
					}
					else
					{

						string[,] strHeaderStrings = {
							{
								"Deductee Name",
								"500",
								"S",
								"",
								"",
								"T",
								"fill"
							},
							{
								"Deductee PAN",
								"100",
								"S",
								"",
								"",
								"T",
								"fill"
							}
						};
						//***** MstAccount Main Section *********
						strSQL = "SELECT DISTINCT DEDUCTEE_NAME,       DEDUCTEE_PAN FROM   COR_TRN_DEDUCTEE_DETAILS WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ORDER BY  DEDUCTEE_NAME";
						ReportService ReportService = new ReportService();
						ReportService.J_PopulateGridView(grdvDescription, strSQL, strHeaderStrings, ref cmbSearch, true);

						chkSelectDeselect.Checked = false;

						strSQL = "SELECT STATE_NAME FROM   COR_TRN_COMPANY,       MST_STATE WHERE  COR_TRN_COMPANY.STATE_ID = MST_STATE.STATE_ID AND    COR_TRN_COMPANY.HDR_COMPANY_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1) + " ";
						strCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
						strSQL = "SELECT CIT_ID, CIT_STATES FROM   MST_CIT_DETAILS WHERE  CIT_STATES LIKE '%" + strCompanyName.Replace("'", "''") + "%' ORDER BY  CIT_STATES";
						if (!dmlService.J_PopulateComboBox(strSQL, ref cmbComparisonCombo1, 1, J_ComboBoxSelectedIndex.NO))
							return;
						if (cmbComparisonCombo1.Items.Count > 1)
							cmbComparisonCombo1.SelectedIndex = 1;


						strSQL = "SELECT FATHER_NAME FROM   COR_TRN_COMPANY WHERE  BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1);
						txtComparisonTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					}
					break;
			}
		}
		/// <summary>
		/// A checkbox edit normally stays uncommitted until the cell loses focus. Committing it as
		/// soon as it becomes dirty makes CellValueChanged fire right after the click, so the
		/// dependent controls update at once.
		/// </summary>
		private void grdvDescription1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (grdvDescription1.IsCurrentCellDirty)
			{
				grdvDescription1.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
	}
}
