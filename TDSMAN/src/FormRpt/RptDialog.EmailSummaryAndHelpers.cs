/*
 * Builds and shows reports for the report dialog, and provides helpers for emailed and signed
 * certificate PDFs. Most methods assemble SQL text, store it in the form's strQueryString or
 * strSQL fields, and pass it to the shared services cmnService, dmlService, rptService and
 * dtService, so each call overwrites those fields. Results are shown through Crystal Reports,
 * through RDLC previews on ReportViewer, or written to CSV and PDF files. Signing is a two-step
 * path: ReturnDSC first yields a PDFSign with a certificate loaded, and Create_Signature then
 * signs one file with it. Several helpers catch their own exceptions and show a message box, so
 * their callers get false, null or nothing instead of an exception.
 */
using System;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;
using System.ComponentModel.Design;
using System.Data.Common;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDFSignDll;
using System.Security.Cryptography.X509Certificates;
using System.Data.OleDb;
using System.Diagnostics;
using Microsoft.Reporting.WinForms;
using System.Net.Mail;
using TDSMAN.Reports.Transaction;
using CrystalDecisions.Shared;
using TDSMAN.FormRptRDLC;
using TDSMAN.Classes;
using Timer = System.Threading.Timer;
using System.Windows.Forms.VisualStyles;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Lists every email batch (one header log row) sent within the dialog's date range,
        /// together with the number of detail log rows it holds. The list can be narrowed by
        /// company and by form, and it is previewed through crEmailSummaryReport, whose header text
        /// shows the range and the filters in use.
        /// </summary>
        public void PrintEmailSummaryReport()
        {
            // FORM_FY_QTR joins the form number, the last five characters of FA_YEAR and the
            // quarter with " - ", using the concatenation operator that cmnService supplies for
            // the database in use. For example, if FA_YEAR were "2024-25", it would read "24Q -
            // 24-25 - Q1". The upper date bound is exclusive and is the To date plus one day, so a
            // send time at any hour on the To date is still included: a To date of 03/31/2024
            // becomes "< 04/01/2024". J_ConvertMMddyyyy must return MM/dd/yyyy text, or ParseExact
            // throws.
            strQueryString = "SELECT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID AS EMAIL_HEADER_LOG_ID, "
                             + " TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME AS EMAIL_SEND_DATETIME, "
                             + " MST_COMPANY.TAN_NO                       AS TAN_NO, "
                             + " MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, "
                             + " TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() + " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() + " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + " TRN_BASIC_INFO.QTR AS FORM_FY_QTR, "
                             + " MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC  AS CERTIFICATE_DESC,  "
                             + " COUNT(TRN_EMAIL_DETAIL_LOG.EMAIL_DETAIL_LOG_ID) AS EMAIL_COUNT "
                             + "      FROM (((((TRN_EMAIL_HEADER_LOG INNER JOIN MST_EMAIL_CERTIFICATES "
                             + "      ON   TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID) "
                             + "      INNER JOIN TRN_BASIC_INFO "
                             + "      ON  TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID) "
                             + "      INNER JOIN MST_COMPANY "
                             + "      ON  MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID) "
                             + "      INNER JOIN MST_ASSESSMENT "
                             + "      ON  MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID) "
                             + "      INNER JOIN TRN_EMAIL_DETAIL_LOG "
                             + "      ON TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID) "
                             + "      WHERE TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME >= "
                             + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator()
                             + "      AND   TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME < "
                             + cmnService.J_DateOperator() + DateTime.ParseExact(dtService.J_ConvertMMddyyyy(mskToDate), "MM/dd/yyyy", CultureInfo.InvariantCulture).AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + cmnService.J_DateOperator() + " ";

            // Index 0 of each combo means no filter; only a later entry adds a condition. The
            // company id is read from the selected entry's item data, not from its text.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strQueryString = strQueryString + " AND TRN_BASIC_INFO.COMPANY_ID = "
                                            + System.Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex));
            }

            if (cmbCombo2.SelectedIndex > 0)
            {
                // The form number is compared as a text literal, with single quotes doubled so
                // that a quote inside the name stays within the literal.
                strQueryString = strQueryString + " AND TRN_BASIC_INFO.FORM_NO = '" + cmbCombo2.Text.Replace("'", "''") + "' ";
            }

            // The GROUP BY repeats the full FORM_FY_QTR expression instead of its alias, matching
            // every non-aggregated select column, so that COUNT gives one total per header log.
            // Rows are ordered newest send first.
            strQueryString = strQueryString
                             + " GROUP BY TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID,"
                             + "         TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME," +
                             "         MST_COMPANY.TAN_NO," +
                             "         MST_COMPANY.COMPANY_NAME," +
                             "         TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() + " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() + " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + " TRN_BASIC_INFO.QTR," +
                             "        MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC " +
                             "         ORDER BY EMAIL_SEND_DATETIME DESC";
            // The report is stored in the rptcls field because J_PreviewReport takes it by ref.
            crEmailSummaryReport objRpt = new crEmailSummaryReport();
            rptcls = objRpt;

            TextObject textObject;

            //Add Date Duration In Summary Report
            textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
            // The date text object is found by section position 2 and the filter object by
            // position 4, so moving txtDate or txtFilter to another section of the report layout
            // makes these lookups fail.
            textObject.Text = "From : " + mskFromDate.Text + " To : " + mskToDate.Text;

            //Add Filter In Summary Report            
            textObject = (TextObject)rptcls.ReportDefinition.Sections[4].ReportObjects["txtFilter"];
            // The company line ends with a newline so that the form line appears under it. The
            // form line is appended to whatever txtFilter already holds, which is its design text
            // when no company is selected.
            if (cmbCombo1.SelectedIndex > 0)
                textObject.Text = "Selected Company : " + cmbCombo1.Text + "\n";
            if (cmbCombo2.SelectedIndex > 0)
                textObject.Text = textObject.Text + "Selected Form : " + cmbCombo2.Text;

            //Add Additional Text
            string[,] strTextFields = new string[,] { { "txtReportTitle", "Summary of TDS / TCS Certificates on Email" } };

            // Hands the finished query and the title pair (text object name, value) to the shared
            // preview service.
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strTextFields);
        }

        /// <summary>
        /// Builds a comma-separated list of quoted SQL literals from the grid rows whose first cell
        /// is checked. Each literal is cell 1 followed directly by cell 2, with quotes doubled.
        /// Checked rows holding "A","01" and "B","02" build ",'A01','B02'" before the final trim.
        /// An empty grid, or one with no checked rows, returns "".
        /// </summary>
        public string J_GenerateDataGridViewConcateItems(DataGridView dataGridView)
        {
            string strITMS = "";

            if (dataGridView.RowCount > 0)
            {
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    // Rows whose check cell is null are skipped. For a checked row, cells 1 and 2
                    // must hold values, because ToString is called on them directly.
                    if (((row.Cells[0].Value != null) && ((bool)row.Cells[0].Value)))
                        strITMS = strITMS + ",'" + (row.Cells[1].Value.ToString() + row.Cells[2].Value.ToString()).Replace("'", "''") + "'";
                }

                // Each item is written with a comma in front of it, so the trim runs only when at
                // least one item was added.
                if (strITMS.Length > 0)
                    strITMS = cmnService.J_Mid(strITMS, 1, strITMS.Length - 1);
            }

            return strITMS;

        }

        /// <summary>
        /// A name for a certificate PDF that no file in strFolder has yet: strName itself, or
        /// strName cut to intLength characters with "_1", "_2" and so on added. The suffix always
        /// goes on the cut name, so suffixes replace each other instead of piling up.
        /// </summary>
        private string FreePdfFileName(string strFolder, string strName, int intLength)
        {
            string strBaseName = cmnService.J_Left(strName, intLength);
            int intCount = 0;
            // Only the first check uses the full strName; every later candidate uses the cut base
            // name. With strName "ABCDEFGHIJ" and intLength 8, where ABCDEFGHIJ.pdf and
            // ABCDEFGH_1.pdf already exist, the loop checks the full name, then "ABCDEFGH_1", and
            // returns "ABCDEFGH_2". The returned name has no ".pdf" extension.
            while (cmnService.J_IsFileExist(Path.Combine(strFolder, strName) + ".pdf"))
            {
                intCount++;
                strName = strBaseName + "_" + intCount;
            }
            return strName;
        }

        /// <summary>
        /// Signs one PDF with the certificate already loaded into PDFSign by ReturnDSC and writes
        /// the signed bytes to SignedFilePath. The visible signature goes on page LastPage. The
        /// Rectangle constructor takes x, y, width and height, so x1 and y1 give the box's size,
        /// not its far corner. Returns true once the file is written. Any exception, including one
        /// from a PDFSign with no certificate set, shows a message and returns false.
        /// </summary>
        private bool Create_Signature(PDFSignDll.PDFSign PDFSign, string SourcePath, string SignedFilePath, string strPassword, int x, int y, int x1, int y1, int LastPage)
        {
            try
            {
                PDFSign.LoadPDFDocument(SourcePath);
                PDFSign.SignaturePage = LastPage;
                // Both the signer line and the contact line use the certificate's simple name, and
                // the contact line adds its email name in angle brackets.
                PDFSign.SignedBy = "Digitally signed by " + PDFSign.DigitalSignatureCertificate.GetNameInfo(X509NameType.SimpleName, false);
                PDFSign.SignaturePosition = new System.Drawing.Rectangle(x, y, x1, y1);
                PDFSign.SignerContactInformation = "Document certified by " + PDFSign.DigitalSignatureCertificate.GetNameInfo(X509NameType.SimpleName, false) + " <" + PDFSign.DigitalSignatureCertificate.GetNameInfo(X509NameType.EmailName, false) + ">";
                // The visible text carries the local time of signing in yyyy.MM.dd HH:mm form.
                PDFSign.SignatureText = System.Convert.ToString(PDFSign.SignerContactInformation + " " + PDFSign.SignedBy + "\n" + " Date:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm"));
                PDFSign.IncludeCRLRevocationInfo = false;

                // The tick image is attached only when GREEN_TICK.PNG exists in the program
                // folder; otherwise the signature has no image.
                if (File.Exists(System.IO.Path.Combine(Application.StartupPath, @"GREEN_TICK.PNG")))
                    PDFSign.SignatureImage = File.ReadAllBytes(Application.StartupPath + "/GREEN_TICK.PNG"); //visible digital signature image

                File.WriteAllBytes(SignedFilePath, PDFSign.ApplyDigitalSignature());                   // start signing

                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns a PDFSign with a signing certificate loaded, or null after showing a message. A
        /// non-empty path loads the .pfx file with the given password. An empty string instead
        /// loads a certificate through the Windows store call below. A null path also takes the
        /// file branch, and the exception from reading it is caught, so the method returns null.
        /// </summary>
        private PDFSign ReturnDSC(string strPFXFilePath, string strPassword)
        {
            try
            {
                //Initialize SDK library
                PDFSignDll.PDFSign PDFSign = new PDFSignDll.PDFSign("serial number");       //provide serial number here
                if (strPFXFilePath != "")
                {
                    PDFSign.DigitalSignatureCertificate = PDFSign.LoadCertificate(File.ReadAllBytes(strPFXFilePath), strPassword);    //if using signing certificate from .pfx file
                    if (PDFSign.DigitalSignatureCertificate == null)
                    {
                        cmnService.J_UserMessage("No Digital Signature found !!");
                        return null;
                    }//END IF NULL DSC
                }
                else
                {
                    PDFSign.DigitalSignatureCertificate = PDFSign.LoadCertificate(false, "", "Digital certificates", "Select the digital certificate");          //if using signature certificate from windows store
                    if (PDFSign.DigitalSignatureCertificate == null)
                    {
                        cmnService.J_UserMessage("No Digital Signature found in Windows Store !!");
                        return null;
                    }//END IF NULL DSC

                }

                return PDFSign;

            }
            catch (Exception er)
            {
                cmnService.J_UserMessage(er.Message);
                return null;
            }
        }

        /// <summary>
        /// Writes all pages of each source file, in array order, into destinationFile, which
        /// FileMode.Create creates or overwrites. Form fields are copied only from sources that
        /// have an AcroForm. Each reader is closed after its pages are imported, and the copy is
        /// closed before the document. Any exception is shown as a message and is not rethrown.
        /// </summary>
        public void MergePdfFiles(String destinationFile, String[] sourceFiles)
        {
            try
            {
                Document document = new Document();
                PdfCopy copy = new PdfCopy(document, new FileStream(destinationFile, FileMode.Create));
                if (copy == null)
                {
                    return;
                }
                document.Open();

                foreach (String sourceFile in sourceFiles)
                {
                    PdfReader pdfReader = new PdfReader(sourceFile);
                    pdfReader.ConsolidateNamedDestinations();
                    // iTextSharp pages are numbered from 1, so the loop runs through NumberOfPages
                    // inclusive.
                    for (int i = 1; i <= pdfReader.NumberOfPages; i++)
                    {
                        PdfImportedPage page = copy.GetImportedPage(pdfReader, i);
                        copy.AddPage(page);
                    }
                    PrAcroForm form = pdfReader.AcroForm;
                    if (form != null)
                    {
                        copy.CopyAcroForm(pdfReader);
                    }
                    pdfReader.Close();
                }
                copy.Close();
                document.Close();
            }
            catch (Exception e)
            {
                cmnService.J_UserMessage(e.Message);
            }
        }

        /// <summary>
        /// Returns the database server's current date as dd/MM/yyyy text. On SQL Server, CONVERT
        /// style 103 gives that order; on Access, FORMAT gives it. Any other database type falls
        /// back to the SQL Server form. A NULL scalar passes through J_NullToText.
        /// </summary>
        public string J_ReturnServerDate()
        {
            if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                strSQL = "SELECT CONVERT(CHAR(10),GETDATE(),103)";
            else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                strSQL = "SELECT FORMAT(DATE(),'dd/MM/yyyy')";
            else
                strSQL = "SELECT CONVERT(CHAR(10),GETDATE(),103)";


            return cmnService.J_NullToText(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        private void grpCombo_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills in the tax credit for the given employees on form 24Q. The employee ids are
        /// inserted as SQL text, so they must already be a valid IN list. Errors are caught and shown
        /// as a message.
        /// </summary>
        private void UpdateTaxCreditAmount(string strEmployeeIds)
        {
            // These out targets are shared by all rows and are overwritten by each
            // CalculateIncomeTaxAmount call.
            double TotalIncomeAmt = 0;
            double TotalTaxAmt = 0;
            double EducationAmt = 0;
            double TotalTaxAmtNew115BAC = 0;
            string strCategory = string.Empty;
            string strSectionNew115BAC = string.Empty;
            try
            {
                // The assessment id comes from the item data of cmbCombo1's selected entry, so
                // that combo must hold assessments with one selected when this runs. Only form 24Q
                // rows are read.
                strSQL = "SELECT TRN_SALARY_DETAILS.SALARY_DETAILS_ID,\r\n" +
                                  "       TRN_BASIC_INFO.ASST_ID,\r\n" +
                                  "       TRN_SALARY_DETAILS.TOTAL_INCOME,\r\n" +
                                  "       TRN_SALARY_DETAILS.TAX_CREDIT_AMOUNT,\r\n" +
                                  "       MST_EMPLOYEE.CATEGORY,\r\n" +
                                  "       TRN_SALARY_DETAILS.SECTION_115BAC_FLAG\r\n" +
                                  "FROM  (((TRN_SALARY_DETAILS\r\n" +
                                  "            INNER JOIN  TRN_BASIC_INFO\r\n" +
                                  "                    ON TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)\r\n" +
                                  "            INNER JOIN MST_EMPLOYEE\r\n" +
                                  "            ON MST_EMPLOYEE.EMPLOYEE_ID = TRN_SALARY_DETAILS.EMPLOYEE_ID)\r\n" +
                                  "            INNER JOIN  MST_ASSESSMENT\r\n" +
                                  "            ON MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID) \r\n" +
                                  "WHERE MST_EMPLOYEE.EMPLOYEE_ID IN (" + strEmployeeIds + ") " +
                                  " AND    MST_ASSESSMENT.ASST_ID       = " + System.Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "" +
                                  " AND    TRN_BASIC_INFO.FORM_NO       ='24Q' ";


                DataSet dsData = new DataSet();
                dsData = dmlService.J_ExecSqlReturnDataSet(strSQL);

                foreach (DataRow dtrow in dsData.Tables[0].Rows)
                {
                    if (Convert.ToDouble(dtrow["TAX_CREDIT_AMOUNT"].ToString()) == 0)
                    {
                        // An employee with no category is calculated as category "G".
                        if (string.IsNullOrEmpty(Convert.ToString(dtrow["CATEGORY"].ToString())))
                            strCategory = "G";
                        else
                            strCategory = Convert.ToString(dtrow["CATEGORY"].ToString());

                        strSectionNew115BAC = Convert.ToString(dtrow["SECTION_115BAC_FLAG"].ToString());

                        string ASstid = Convert.ToString(dtrow["ASST_ID"].ToString());

                        int ASstid1 = Convert.ToInt32(dtrow["ASST_ID"].ToString());

                        double dblId = Convert.ToDouble((dtrow["TOTAL_INCOME"].ToString()));

                        // CalculateIncomeTaxAmount fills the four out values from the assessment,
                        // category, total income and section 115BAC flag of this row.
                        TdsMan.CalculateIncomeTaxAmount(Convert.ToInt32(dtrow["ASST_ID"].ToString()), strCategory,
                                Convert.ToDouble(dtrow["TOTAL_INCOME"].ToString()), strSectionNew115BAC,
                                out TotalIncomeAmt, out TotalTaxAmt, out TotalTaxAmtNew115BAC, out EducationAmt);

                        // The row is updated only when the computed amount is above zero;
                        // otherwise its credit stays at 0.
                        if (TotalTaxAmtNew115BAC > 0)
                        {
                            strSQL = "UPDATE TRN_SALARY_DETAILS\r\n" +
                                     "      SET TAX_CREDIT_AMOUNT = " + TotalTaxAmtNew115BAC + "\r\n" +
                                     "    WHERE SALARY_DETAILS_ID = " + Convert.ToInt32(dtrow["SALARY_DETAILS_ID"].ToString());

                            dmlService.J_ExecSql(strSQL);
                        }//END IF

                    }//END IF
                }//END FOR
            }
            catch (Exception er)
            {
                cmnService.J_UserMessage(er.Message);
            }

        }

        /// <summary>
        /// Only the CSI private-formats report type opens a link; any other report type does
        /// nothing. Process.Start hands the string returned by GetYoutubeLink to the shell to open.
        /// </summary>
        private void pctVideoDemo_Click(object sender, EventArgs e)
        {

            switch (TDSMAN.Classes.J_Var.J_pReportEnumIndex)
            {
                case (int)Classes.J_MenuDesigner.mnuReportType_PrepareCSIFilePvtFormats:
                    //logic to open file  
                    TDSMAN.TDSMAN_WEB.Registration objSV = new TDSMAN.TDSMAN_WEB.Registration();
                    Process.Start(objSV.GetYoutubeLink("V0033", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
            }

        }       

        /// <summary>
        /// Runs strSQL and writes the result as CSV: first a line of column names, then one line
        /// per row, with lines ending in CRLF. Every value, including the last on a line, is
        /// followed by a comma, so each line ends with a trailing comma. The whole text is built in
        /// memory and written in one J_WriteLine call, then flushed and closed.
        /// </summary>
        protected void ExportToCSV(string strSQL, string CSVFile)
        {
            DataTable DT = dmlService.J_ExecSqlReturnDataTable(strSQL);

            StreamWriter SW = cmnService.J_ReturnStreamWriter(CSVFile);

            StringBuilder SB = new StringBuilder();

            for (int i = 0; i < DT.Columns.Count; i++)
            {
                SB.Append(DT.Columns[i].ColumnName + ",");
            }
            SB.Append("\r\n");


            for (int i = 0; i < DT.Rows.Count; i++)
            {
                for (int j = 0; j < DT.Columns.Count; j++)
                {

                    // Only values that contain a comma are wrapped in double quotes. A row holding
                    // "A,B" and 5 becomes "\"A,B\",5,".
                    if (DT.Rows[i][j].ToString().Contains(","))
                        SB.Append("\"" + DT.Rows[i][j].ToString() + "\",");
                    else
                        SB.Append(DT.Rows[i][j].ToString() + ",");
                }
                SB.Append("\r\n");
            }

            cmnService.J_WriteLine(ref SW, SB.ToString());

            SW.Flush();
            SW.Close();

        }

        /// <summary>
        /// Maps the current report type to a code for GetYoutubeLink and opens the returned link
        /// through the shell. Several types share one code; for example, all four TC_Form16_Details
        /// cases pass "M0038". Report types not listed here do nothing, although the Registration
        /// object is still created.
        /// </summary>
        private void pctManual_Click(object sender, EventArgs e)
        {
            TDSMAN.TDSMAN_WEB.Registration objSV = new TDSMAN.TDSMAN_WEB.Registration();

            switch (TDSMAN.Classes.J_Var.J_pReportEnumIndex)
            {
                case (int)Classes.J_MenuDesigner.mnuReportType_Reg_CSI_E_Format:
                    Process.Start(objSV.GetYoutubeLink("M0028", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_REG_270:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0136", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_Excel_REG_270:
                    //logic to open file 
                    Process.Start(objSV.GetYoutubeLink("M0137", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_REG_270_FORM3E:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0032", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_Reg_Form13_Online_Fillable:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0033", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_Reg_Form13_Utility:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0034", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Reg_24Q_Online_Fillable:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0035", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Reg_24Q_Utility:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0036", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_Correction_Reg_24Q_Online_Fillable:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0132", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_Correction_Reg_24Q_Utility:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0133", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_TC_Form16_Details:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0038", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_TC_Form16_Details1:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0038", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_TC_Form16_Details2:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0038", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_TC_Form16_Details3:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0038", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
                case (int)Classes.J_MenuDesigner.mnuReportType_TC_Form16_Utility:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0039", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Form27Q_ERF_DeductionHead_9931:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0083", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Form27EQ_TCS_Deposits_GOLIVE:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0084", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Form27EQ_TCS_Deposits_GOLIVE1:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0084", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Form27EQ_26QC_Traces_TCS_Details_GOLIVE:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0084", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Regular_Form27Q_Return_Default:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0084", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_Regular_Form27Q_Return_CP:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0084", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_LICENSING_ONLY:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0088", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));                    
                    break;               

                case (int)Classes.J_MenuDesigner.mnuReportType_LoadLowAndNilDeduction_Upload:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0089", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_FormGSTR1:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0090", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_FormGSTR2A:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0090", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_FormGSTR2:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0090", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_AIS_FormGSTR1_TDS_Flat_File:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0091", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;

                case (int)Classes.J_MenuDesigner.mnuReportType_FVUFile_DownloadFromCPC:
                    //logic to open file
                    Process.Start(objSV.GetYoutubeLink("M0087", TdsMan.GetSerialNo(), Classes.TDSMAN.T_pVersionType.ToString(), ""));
                    break;
            }
        }

        #region CR Check
        /// <summary>
        /// Returns true when the Crystal Reports web assembly with exactly this identity can be
        /// loaded, and false when loading fails with FileLoadException or FileNotFoundException.
        /// Any other exception, such as BadImageFormatException, is not caught and passes to the
        /// caller.
        /// </summary>
        private bool CR_INSTALLED()
        {
            try
            {
                System.Reflection.Assembly dllsqlite3 = System.Reflection.Assembly.Load("CrystalDecisions.Web, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                return true;
            }
            catch (System.IO.FileLoadException)
            {
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts RUN_CR32.bat from the program folder with no console window and does not wait for
        /// it. Closing the Process object only releases its handle, so the batch keeps running
        /// while the form refreshes, dmlService is disposed and the application exits. If the start
        /// fails, for example because the batch file is missing, a message is shown and the
        /// application keeps running.
        /// </summary>
        private void CR32_INSTALL()
        {
            try
            {

                ProcessStartInfo STARTINF = new ProcessStartInfo(Path.Combine(Application.StartupPath, "RUN_CR32.bat"));
                STARTINF.CreateNoWindow = true;
                STARTINF.UseShellExecute = false;
                STARTINF.WorkingDirectory = Application.StartupPath.ToString();
                Process proc = Process.Start(STARTINF);

                proc.Close();
                this.Refresh();
                dmlService.Dispose();
                Application.Exit();
            }
            catch (Exception e)
            {
                cmnService.J_UserMessage(e.Message);
            }
        }
        /// <summary>
        /// Works like CR32_INSTALL, but runs RUN_CR64.bat.
        /// </summary>
        private void CR64_INSTALL()
        {
            try
            {

                ProcessStartInfo STARTINF = new ProcessStartInfo(Path.Combine(Application.StartupPath, "RUN_CR64.bat"));
                STARTINF.CreateNoWindow = true;
                STARTINF.UseShellExecute = false;
                STARTINF.WorkingDirectory = Application.StartupPath.ToString();
                Process proc = Process.Start(STARTINF);

                proc.Close();
                this.Refresh();
                dmlService.Dispose();
                Application.Exit();
            }
            catch (Exception e)
            {
                cmnService.J_UserMessage(e.Message);
            }
        }
        #endregion

        #region RDLC Viewer

        /// <summary>
        /// Previews an RDLC report from the program folder inside the same MDI parent. ReportPath
        /// must start with a backslash, because it is appended directly to the startup path. Only
        /// the first table of the query result is bound. An empty result shows a message and
        /// returns false, and no window opens. Values are the query's parameters, in the order of
        /// its "?" markers.
        /// </summary>
        public bool J_PreviewReportRDLC(string ReportPath, string DataSetName, string SQLQueryString, string[,] ReportParameterNameANDValue, params object[] Values)
        {
            RptPreviewRDLC objPreviewRDLC = new RptPreviewRDLC();
            objPreviewRDLC.reportViewer1.ProcessingMode = ProcessingMode.Local;
            objPreviewRDLC.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSetWithParameters(SQLQueryString, Values);

            // The query must return at least one table, since Tables[0] is read before the row
            // count is checked.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    // GetUpperBound(0) is the last row index of the n-by-2 name/value array, so
                    // each row becomes one report parameter.
                    for (int ii = 0; ii <= ReportParameterNameANDValue.GetUpperBound(0); ii++)
                    {
                        ReportParameter rp = new ReportParameter(ReportParameterNameANDValue[ii, 0], ReportParameterNameANDValue[ii, 1]);
                        objPreviewRDLC.reportViewer1.LocalReport.SetParameters(rp);
                    }
                }

                // DataSetName must match the dataset name declared inside the .rdlc file, or the
                // report finds no data for it.
                ReportDataSource rds = new ReportDataSource(DataSetName.ToString(), ds.Tables[0]);

                // Clearing first leaves this query's table as the only bound data source.
                objPreviewRDLC.reportViewer1.LocalReport.DataSources.Clear();
                objPreviewRDLC.reportViewer1.LocalReport.Refresh();
                objPreviewRDLC.reportViewer1.LocalReport.DataSources.Add(rds);
                objPreviewRDLC.reportViewer1.RefreshReport();
                objPreviewRDLC.MdiParent = this.MdiParent;

                // These four Form3CD reports open maximized and zoomed to page width; every other
                // report keeps the preview form's default size and zoom.
                if (ReportPath == @"\Reports\crForm3CDSummary.rdlc" ||
                    ReportPath == @"\Reports\crForm3CDDetails.rdlc" ||
                    ReportPath == @"\Reports\crForm3CDReturnFilingSummary.rdlc" || ReportPath == @"\Reports\crForm3CDSummaryOfInterests.rdlc")
                {
                    objPreviewRDLC.WindowState = FormWindowState.Maximized;
                    objPreviewRDLC.reportViewer1.ZoomMode = ZoomMode.PageWidth;
                }

                objPreviewRDLC.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }

        }

        /// <summary>
        /// Unlike the MDI overload above, the preview is owned by Parent rather than placed in the
        /// MDI parent, always opens maximized, and runs the query without parameters. An empty
        /// result shows a message and returns false.
        /// </summary>
        public bool J_PreviewReportRDLC(Form Parent, string ReportPath, string DataSetName, string SQLQueryString, string[,] ReportParameterNameANDValue)
        {
            RptPreviewRDLC objPreviewRDLC = new RptPreviewRDLC();
            objPreviewRDLC.reportViewer1.ProcessingMode = ProcessingMode.Local;
            objPreviewRDLC.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int ii = 0; ii <= ReportParameterNameANDValue.GetUpperBound(0); ii++)
                    {
                        ReportParameter rp = new ReportParameter(ReportParameterNameANDValue[ii, 0], ReportParameterNameANDValue[ii, 1]);
                        objPreviewRDLC.reportViewer1.LocalReport.SetParameters(rp);
                    }
                }

                ReportDataSource rds = new ReportDataSource(DataSetName.ToString(), ds.Tables[0]);

                objPreviewRDLC.reportViewer1.LocalReport.DataSources.Clear();
                objPreviewRDLC.reportViewer1.LocalReport.Refresh();
                objPreviewRDLC.reportViewer1.LocalReport.DataSources.Add(rds);
                objPreviewRDLC.reportViewer1.RefreshReport();
                objPreviewRDLC.Owner = Parent;
                objPreviewRDLC.WindowState = FormWindowState.Maximized;
                objPreviewRDLC.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }

        /// <summary>
        /// Uses the landscape preview form as a child of the same MDI parent, with no maximizing
        /// and no query parameters. An empty result shows a message and returns false.
        /// </summary>
        public bool J_PreviewReportRDLC_Landscape(string ReportPath, string DataSetName, string SQLQueryString, string[,] ReportParameterNameANDValue)
        {
            RptPreviewRDLC_Landscape objPreviewRDLC = new RptPreviewRDLC_Landscape();
            objPreviewRDLC.reportViewer1.ProcessingMode = ProcessingMode.Local;
            objPreviewRDLC.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int ii = 0; ii <= ReportParameterNameANDValue.GetUpperBound(0); ii++)
                    {
                        ReportParameter rp = new ReportParameter(ReportParameterNameANDValue[ii, 0], ReportParameterNameANDValue[ii, 1]);
                        objPreviewRDLC.reportViewer1.LocalReport.SetParameters(rp);
                    }
                }

                ReportDataSource rds = new ReportDataSource(DataSetName.ToString(), ds.Tables[0]);

                objPreviewRDLC.reportViewer1.LocalReport.DataSources.Clear();
                objPreviewRDLC.reportViewer1.LocalReport.Refresh();
                objPreviewRDLC.reportViewer1.LocalReport.DataSources.Add(rds);
                objPreviewRDLC.reportViewer1.RefreshReport();
                objPreviewRDLC.MdiParent = this.MdiParent;
                objPreviewRDLC.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }

        #endregion        
   }
}
