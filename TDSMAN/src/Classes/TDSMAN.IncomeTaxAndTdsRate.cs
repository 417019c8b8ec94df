/*
 * Computes income tax and non-salary TDS rates from master tables, and records or reads the
 * last-used report context. CalculateIncomeTaxAmount rebuilds a temporary slab-summary table and
 * walks the slab rows below the taxable amount to sum slab tax. It then applies rebate, surcharge
 * with marginal relief and cess, writes those totals into the summary, and appends the slabs above
 * the income. CalcTDSRateForNonSalary classifies the PAN and reads the matching rate column from
 * the slab valid on the deduction date. The T_GetBookMarkDetail overloads all end in one method
 * that inserts, updates or reads MST_BOOKMARK_DETAIL according to OperationMode. Queries are built
 * by concatenation into the shared strSQL member, with quoted text values passed through
 * T_SqlText.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json.Linq;
using Point = System.Drawing.Point;
using File = System.IO.File;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {

        // Function Name : CalculateIncomeTaxAmount 
        //
        // Parameters    : IN  : AssessmentId
        //                       Category
        //                       Taxable Amount
        //                       Section 115BAC Option
        //                 OUT : Education Cess
        //                       Surcharge
        //                       Tax Credit
        //                       Tax on Total Income Before Tax Credit
        //                       Tax on Total Income Before Tax Credit, before Marginal Relief
        //
        // Purpose       : The purpose of this method is to calculate income tax.
        //
        public double CalculateIncomeTaxAmount(int AsstId, string Category, double TaxableAmount, string Section115BAC, 
                                               out double ECess, out double Surcharge, out double TaxCredit, 
                                               out double TaxonTotalIncomeB4TaxCredit, out double TaxonTotalIncomeB4TaxCreditMarginalRelief)
        {
            // Outputs are zeroed first so every early return, including non-positive income and an
            // empty slab result, leaves them at 0; on an exception they keep whatever had been
            // computed before the failure.
            ECess = 0;
            Surcharge = 0;
            TaxCredit = 0;
            TaxonTotalIncomeB4TaxCredit = 0;
            TaxonTotalIncomeB4TaxCreditMarginalRelief = 0;

            // Zero or negative income returns before the temporary summary table is touched, so
            // any summary left by an earlier call stays in place.
            if (TaxableAmount <= 0)
                return 0;

            // Flag115BAC selects the slab set and the rebate and surcharge rules used below.
            int Flag115BAC = 0;
            // 'true' matches in any letter case, while 'Yes' and '1' must match exactly; any other
            // text keeps the flag at 0. A null value throws here, before the try block, so the
            // exception reaches the caller.
            if (Section115BAC.ToUpper() == true.ToString().ToUpper() ||
                Section115BAC == "Yes" || Section115BAC == "1")
            {
                Flag115BAC = 1;
            }

            double taxAmount = 0;
            double slabwiseamt = 0;
            double slabincome = 0;
            double eduCessRate = 0;
            double taxcredit = 0;
            double taxoncreditamount = 0;
            double slabsurAmt = 0;
            double totalAmt = 0;
            // Residue and DBAL are cess percentages: before AsstId 14 cess is DBAL (2) plus
            // Residue (1) percent, each rounded separately; from AsstId 14 DBAL is reset to 4 and
            // used alone.
            double Residue = 1;
            double DBAL = 2;
            // These thresholds choose the surcharge band and are also the bases subtracted from
            // income in the relief formulas.
            double Income_Limit_One_Cr = 10000000;
            double Income_Limit_50Lacs = 5000000;
            double Income_Limit_2Cr = 20000000;
            double Income_Limit_5Cr = 50000000;
            double Income_Limit_5Cr_115BAC = 50000000;
            double tempSurAmt = 0;
            double Slab_selected_for_sur = 0;
            double Slab_total_tax = 0;
            double Slab_Tax_rate = 0;
            double Slab_net_income = 0;
            // Default surcharge rate; it stays 0.10 for AsstId 9 and 10 and is replaced by the
            // band rate in later years.
            double Sur_rate = 0.10; 

            try
            {
                // Only the drop, create and clear of the summary table run inside this
                // transaction, which is committed before the slab query; the later statements run
                // after that commit.
                dmlService.J_BeginTransaction();

                // Delete Summary Temporary Table
                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_TAX_SLAB_SUMMARY))
                {
                    // Dropping and recreating gives the table the same column set on every call,
                    // whatever an earlier run left behind.
                    strSQL = "DROP TABLE " + T_tblTEMP_TAX_SLAB_SUMMARY ?? "";
                    dmlService.J_ExecSql(strSQL);
                }

                // Create Summary Temporary Table
                strSQL = "CREATE TABLE " + T_tblTEMP_TAX_SLAB_SUMMARY + "( " +
                         cmnService.J_GetDataType("INCOME_FROM", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("INCOME_TO", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("TAX_RATE", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("SLAB_WISE_TAX_AMOUNT", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("EDUCATION_CESS_RATE", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("EDUCATION_CESS_AMOUNT", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("TAX_CREDIT_RATE", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("TAX_CREDIT_MAX_LIMIT", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("TAX_CREDIT_AMOUNT", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("SURCHARGE_AMOUNT", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("AMOUNT_TAX", J_ColumnType.Double) + "," +
                         cmnService.J_GetDataType("SECTION_115BAC_MARGINAL_RELIEF", J_ColumnType.Integer) + ") ";
                // Column types come from J_GetDataType; every amount column is a double and only
                // the relief flag is an integer.
                dmlService.J_ExecSql(strSQL);

                // Clear Summary Temporary Table
                strSQL = "DELETE FROM " + T_tblTEMP_TAX_SLAB_SUMMARY ?? "";
                // Leaves the table empty for the rows the slab loop adds.
                dmlService.J_ExecSql(strSQL);

                dmlService.J_Commit();

                // Only slabs starting below the taxable amount are fetched, in TAX_SLAB_ID order;
                // the loop treats the last fetched row as the slab the income ends in, so that ID
                // order must follow rising INCOME_FROM. Slabs at or above the income are appended
                // to the summary at the end.
                strSQL = "SELECT INCOME_FROM, \r\n                                  INCOME_TO,\r\n                                  TAX_RATE,\r\n                                  EDUCATION_CESS_RATE,\r\n                                  TAX_CREDIT_RATE,\r\n                                  SECTION_115BAC_MARGINAL_RELIEF\r\n                           FROM   MST_INCOME_TAX_SLAB " +
                         "WHERE  MST_INCOME_TAX_SLAB.CATEGORY   = '" + T_SqlText(Category) + "' " +
                         "AND   MST_INCOME_TAX_SLAB.ASST_ID     =  " + AsstId + " " +
                         "AND   MST_INCOME_TAX_SLAB.INCOME_FROM <  " + TaxableAmount + " " +
                         "AND   MST_INCOME_TAX_SLAB.SECTION_115BAC_FLAG = " + Flag115BAC + " " +
                         "ORDER BY TAX_SLAB_ID";
                DataSet ds = dmlService.J_ExecSqlReturnDataSet(strSQL);
                // No matching slabs means no tax: the method returns 0, leaving the freshly
                // created summary table empty.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return 0;

                // With slabs 0–300000 at 0%, 300000–700000 at 5% and 700000–1000000 at 10% and
                // income 750000, the first two rows are full slabs giving 0 and 20000, the third
                // is partial, 50000 at 10% giving 5000, so taxAmount ends at 25000.
                for (int counter = 1; counter <= ds.Tables[0].Rows.Count; counter++)
                {
                    // A slab ending below the income contributes its full width; the slab
                    // containing the income contributes only the part above its INCOME_FROM.
                    if (Convert.ToDouble(TaxableAmount) > Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_TO"]))
                    {
                        slabincome = Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_TO"]) -
                                     Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_FROM"]);
                    }
                    else
                    {
                        slabincome = Convert.ToDouble(TaxableAmount) -
                                     Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_FROM"]);
                    }

                    // Each slab's tax is rounded to whole units, halves away from zero, before
                    // summing, so the total can differ from rounding the overall tax once.
                    slabwiseamt = Math.Round((slabincome * Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["TAX_RATE"]) / 100), 0, MidpointRounding.AwayFromZero);

                    if (counter == ds.Tables[0].Rows.Count)
                    {
                        // On the last slab a relief flag of 1 caps tax so income minus tax does
                        // not fall below that slab's INCOME_FROM. Example: income 710000, last
                        // slab from 700000, tax 21000; 710000 − 21000 = 689000 is below 700000, so
                        // tax becomes 10000.
                        if (Convert.ToInt32(ds.Tables[0].Rows[counter - 1]["SECTION_115BAC_MARGINAL_RELIEF"]) == 1)
                        {
                            taxAmount = taxAmount + slabwiseamt;
                            // Holds the tax before the cap; its difference from the capped
                            // taxAmount is the relief given.
                            TaxonTotalIncomeB4TaxCreditMarginalRelief = taxAmount;

                            double totincome = (TaxableAmount - taxAmount);
                            if (totincome < Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_FROM"]))
                            {
                                taxAmount = TaxableAmount - Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_FROM"]);
                            }
                        }
                        else
                        {
                            taxAmount = taxAmount + slabwiseamt;
                        }
                    }
                    else
                    {
                        taxAmount = taxAmount + slabwiseamt;
                    }

                    // One summary row per fetched slab: SLAB_WISE_TAX_AMOUNT receives the rounded
                    // slab tax and AMOUNT_TAX receives slabincome, the income taxed in that slab;
                    // cess, credit and surcharge columns are filled later by the UPDATE.
                    strSQL = "INSERT INTO " + T_tblTEMP_TAX_SLAB_SUMMARY +
                             "( " +
                             "        INCOME_FROM," +
                             "        INCOME_TO," +
                             "        TAX_RATE," +
                             "        SLAB_WISE_TAX_AMOUNT," +
                             "       AMOUNT_TAX," +
                             "       SECTION_115BAC_MARGINAL_RELIEF) " +
                             "VALUES(" + Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_FROM"]) + "," +
                             "       " + Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INCOME_TO"]) + "," +
                             "       " + Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["TAX_RATE"]) + "," +
                             "       " + Convert.ToDouble(slabwiseamt) + "," +
                             "       " + Convert.ToDouble(slabincome) + "," +
                             "       " + Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["SECTION_115BAC_MARGINAL_RELIEF"]) + ")";
                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                }

                // Carries the summed slab tax, after any relief cap, to the caller; from AsstId 14
                // it is also the starting point of the cess base.
                TaxonTotalIncomeB4TaxCredit = taxAmount;
                totalAmt = TaxonTotalIncomeB4TaxCredit;
                TaxCredit = 0;

                // Rebate depends on regime and AsstId; any AsstId or income outside the listed
                // ranges gets no credit. Under the old regime each range credits the tax itself up
                // to a fixed ceiling when income is within its limit, e.g. AsstId 15, income
                // 480000 and tax 11500 give a credit of 11500.
                if (Flag115BAC == 0)
                {
                    if (AsstId >= 10 && AsstId <= 12)
                    {
                        if (Convert.ToDouble(TaxableAmount) <= 500000)
                            TaxCredit = Math.Min(totalAmt, 2000);
                    }
                    else if (AsstId >= 13 && AsstId <= 14)
                    {
                        if (Convert.ToDouble(TaxableAmount) <= 350000)
                            TaxCredit = Math.Min(totalAmt, 2500);
                    }
                    else if (AsstId >= 15)
                    {
                        if (Convert.ToDouble(TaxableAmount) <= 500000)
                            TaxCredit = Math.Min(totalAmt, 12500);
                    }
                }
                else
                {
                    if (AsstId >= 17 && AsstId <= 19)
                    {
                        if (Convert.ToDouble(TaxableAmount) <= 500000)
                            TaxCredit = Math.Min(totalAmt, 12500);

                        // For AsstId 19 this second test overrides the first, raising the income
                        // limit to 700000 and the ceiling to 25000.
                        if (AsstId == 19)
                        {
                            if (Convert.ToDouble(TaxableAmount) <= 700000)
                                TaxCredit = Math.Min(totalAmt, 25000);
                        }
                    }
                    else if (AsstId == 20) // New 115BAC Regime Rebate u/s 87A using Marginal Relief formula
                    {
                        if (Convert.ToDouble(TaxableAmount) <= 700000)
                        {
                            TaxCredit = totalAmt;
                        }
                        else
                        {
                            // Above 700000 the credit lets net tax reach at most the income over
                            // 700000. Example: income 720000 with tax 27000 gives excess 20000 and
                            // credit 7000, leaving 20000 payable; once tax is no more than the
                            // excess the credit is 0.
                            double excessAmt = TaxableAmount - 700000;
                            TaxCredit = Math.Max(0, totalAmt - excessAmt);
                        }
                    }
                    else if (AsstId >= 21) // New 115BAC Regime Rebate u/s 87A using Marginal Relief formula
                    {
                        // Three bands: credit up to 60000 at or below 1200000, a relief credit up
                        // to 1275000, and none above.
                        if (Convert.ToDouble(TaxableAmount) <= 1200000) 
                        {
                            TaxCredit = Math.Min(totalAmt, 60000); 
                        }
                        else if (Convert.ToDouble(TaxableAmount) <= 1275000) 
                        {
                            // Example: income 1250000 and tax 67500 give excess 50000 and diff
                            // 17500, so the credit is 17500 and net tax 50000; a diff of 0 or less
                            // gives no credit, and the credit never exceeds 60000.
                            double excessAmt = TaxableAmount - 1200000; 
                            double diff = (totalAmt - excessAmt);  
                            TaxCredit = diff > 0 ? Math.Min(diff, 60000) : 0  ; 
                        }
                        else
                        {
                            TaxCredit = 0;   
                        }
                    }
                }
                // Tax after rebate, floored at 0; this is the method's return value and the base
                // for surcharge.
                taxoncreditamount = totalAmt - TaxCredit;
                if(taxoncreditamount<0) taxoncreditamount = 0;

                // Surcharge starts at AsstId 9. AsstId 13 onward uses the banded rules below;
                // AsstId 9 to 12 charge it only above Income_Limit_One_Cr. Earlier years and lower
                // incomes keep surcharge at 0.
                if (AsstId >= 9)
                {
                    if (AsstId >= 13)
                    {
                        double AmtforSur = 0;
                        bool Amt_Slab_sur = false;

                        // Band choice: over 5000000 up to 10000000 uses 10% with base 5000000,
                        // over 10000000 uses 15%; from AsstId 15 the checks below override this
                        // for incomes over 20000000 (25%) and over 50000000 (37%, or 25% under
                        // Flag115BAC).
                        if ((Convert.ToDouble(TaxableAmount) > Income_Limit_50Lacs) && (Convert.ToDouble(TaxableAmount) <= Income_Limit_One_Cr))
                        {
                            Amt_Slab_sur = true;
                            AmtforSur = Income_Limit_50Lacs;
                            Sur_rate = 0.10;
                        }
                        else if (Convert.ToDouble(TaxableAmount) > Income_Limit_One_Cr)
                        {
                            Amt_Slab_sur = true;
                            AmtforSur = Income_Limit_One_Cr;
                            Sur_rate = 0.15;
                        }

                        if (AsstId >= 15)
                        {
                            if ((Convert.ToDouble(TaxableAmount) > Income_Limit_2Cr) && (Convert.ToDouble(TaxableAmount) <= Income_Limit_5Cr))
                            {
                                Amt_Slab_sur = true;
                                AmtforSur = Income_Limit_2Cr;
                                Sur_rate = 0.25;
                            }
                            else if (Convert.ToDouble(TaxableAmount) > Income_Limit_5Cr)
                            {
                                Amt_Slab_sur = true;
                                AmtforSur = Income_Limit_5Cr;
                                Sur_rate = 0.37;

                                if(Flag115BAC ==1)
                                    Sur_rate = 0.25;
                            }
                        }

                        if (Amt_Slab_sur == true)
                        {
                            // Tier bases used by the Income_Limit_One_Cr, Income_Limit_2Cr and
                            // Income_Limit_5Cr branches below; their values depend on regime,
                            // AsstId and Category, with S, O and all other categories each getting
                            // their own set.
                            double Mid_Tier_Case_Share_Sur_Slab = 0;
                            double Mid_Tier_Cpny_Share_Sur_Slab = 0;
                            double Higher_Tier_Cpny_Share_Sur_Slab = 0;

                            // Fixed rates that compute Slab_total_tax in each branch, independent
                            // of the band rate held in Sur_rate.
                            double Sur_rate_1 = 0.10;
                            double Sur_rate_2 = 0.15;
                            double Sur_rate_3 = 0.25;
                            double Sur_rate_4 = 0.37;

                            if(Flag115BAC ==1)
                                Sur_rate_4 = 0.25;
                            else
                                Sur_rate_4 = 0.37;

                            if (Flag115BAC == 1)
                            {
                                if (AsstId >= 21)
                                {
                                    Mid_Tier_Case_Share_Sur_Slab = 2580000;
                                    Mid_Tier_Cpny_Share_Sur_Slab = 5580000;
                                    Higher_Tier_Cpny_Share_Sur_Slab = 14580000;
                                }
                                else
                                {
                                    Mid_Tier_Case_Share_Sur_Slab = 2737500;
                                    Mid_Tier_Cpny_Share_Sur_Slab = 5737500;
                                    Higher_Tier_Cpny_Share_Sur_Slab = 14737500;
                                }
                            }
                            else
                            {
                                if (Category == "S")
                                {
                                    Mid_Tier_Case_Share_Sur_Slab = 2810000;
                                    Mid_Tier_Cpny_Share_Sur_Slab = 5810000;
                                    Higher_Tier_Cpny_Share_Sur_Slab = 14810000;
                                }
                                else if (Category == "O") //other
                                {
                                    Mid_Tier_Case_Share_Sur_Slab = 2800000;
                                    Mid_Tier_Cpny_Share_Sur_Slab = 5800000; 
                                    Higher_Tier_Cpny_Share_Sur_Slab = 14800000; 
                                }
                                else
                                {
                                    Mid_Tier_Case_Share_Sur_Slab = 2812500;
                                    Mid_Tier_Cpny_Share_Sur_Slab = 5812500;
                                    Higher_Tier_Cpny_Share_Sur_Slab = 14812500;
                                }
                            }

                            // Branches are tested from the highest threshold down, so each income
                            // takes exactly one. In the upper three, sur_amt is 30% of income over
                            // the threshold, Tax_Amt applies the band rate to sur_amt plus the
                            // tier base, and diffamt is tax plus Tax_Amt minus the tier base and
                            // its fixed-rate tax. When diffamt exceeds the income over the
                            // threshold, surcharge is Tax_Amt less that excess; otherwise it is
                            // the band rate on post-rebate tax.
                            if (Convert.ToDouble(TaxableAmount) > Income_Limit_5Cr)
                            {
                                Slab_total_tax = Math.Round((Higher_Tier_Cpny_Share_Sur_Slab * Sur_rate_3), 0, MidpointRounding.AwayFromZero);

                                tempSurAmt = Convert.ToDouble(TaxableAmount) - Income_Limit_5Cr;
                                double sur_amt = Math.Round((0.30 * tempSurAmt), 0, MidpointRounding.AwayFromZero);//surcharg / inco slab
                                double Tax_Amt = Math.Round(Sur_rate * (sur_amt + Higher_Tier_Cpny_Share_Sur_Slab), 0, MidpointRounding.AwayFromZero);
                                double diffamt = taxoncreditamount + Tax_Amt - (Higher_Tier_Cpny_Share_Sur_Slab + Slab_total_tax);
                                // Example: if income over the threshold is 100000 and diffamt is
                                // 130000, surcharge becomes Tax_Amt minus 30000.
                                if (diffamt > tempSurAmt)  
                                    Surcharge = (Tax_Amt - (diffamt - tempSurAmt));
                                else
                                    Surcharge = Math.Round(Sur_rate * (taxoncreditamount), 0, MidpointRounding.AwayFromZero);
                            }
                            else if (Convert.ToDouble(TaxableAmount) > Income_Limit_2Cr)
                            {
                                Slab_total_tax = Math.Round((Mid_Tier_Cpny_Share_Sur_Slab * Sur_rate_2), 0, MidpointRounding.AwayFromZero);

                                tempSurAmt = Convert.ToDouble(TaxableAmount) - Income_Limit_2Cr;
                                double sur_amt = Math.Round((0.30 * tempSurAmt), 0, MidpointRounding.AwayFromZero);//surcharg / inco slab
                                double Tax_Amt = Math.Round(Sur_rate * (sur_amt + Mid_Tier_Cpny_Share_Sur_Slab), 0, MidpointRounding.AwayFromZero);
                                double diffamt = taxoncreditamount + Tax_Amt - (Mid_Tier_Cpny_Share_Sur_Slab + Slab_total_tax);
                                if (diffamt > tempSurAmt) 
                                    Surcharge = (Tax_Amt - (diffamt - tempSurAmt));
                                else
                                    Surcharge = Math.Round(Sur_rate * (taxoncreditamount), 0, MidpointRounding.AwayFromZero);


                            }
                            else if (Convert.ToDouble(TaxableAmount) > Income_Limit_One_Cr)
                            {
                                Slab_total_tax = Math.Round((Mid_Tier_Case_Share_Sur_Slab * Sur_rate_1), 0, MidpointRounding.AwayFromZero);

                                tempSurAmt = Convert.ToDouble(TaxableAmount) - Income_Limit_One_Cr;
                                double sur_amt = Math.Round((0.30 * tempSurAmt), 0, MidpointRounding.AwayFromZero);//surcharg / inco slab
                                double Tax_Amt = Math.Round(Sur_rate * (sur_amt + Mid_Tier_Case_Share_Sur_Slab), 0, MidpointRounding.AwayFromZero); 
                                double diffamt = taxoncreditamount + Tax_Amt - (Mid_Tier_Case_Share_Sur_Slab + Slab_total_tax);
                                if (diffamt > tempSurAmt)
                                    Surcharge = (Tax_Amt - (diffamt - tempSurAmt));
                                else
                                    Surcharge = Math.Round(Sur_rate * (taxoncreditamount), 0, MidpointRounding.AwayFromZero); ;
                                // Surcharge in this branch is floored at 0.
                                if (Surcharge < 0)
                                    Surcharge = 0;
                            }

                            else if (Amt_Slab_sur == true)
                            {
                                // Reached only for income over 5000000 up to 10000000. Surcharge
                                // is the smaller of the band rate on post-rebate tax and the
                                // income above 5000000 after tax at the last fetched slab's rate.
                                // Example: tax 1342500 at 10% gives 134250; income 5100000 leaves
                                // 100000, taxed at 30% to 30000, so 70000 becomes the surcharge.
                                slabsurAmt = Math.Round((Sur_rate * taxoncreditamount), 0, MidpointRounding.AwayFromZero);
                                Slab_selected_for_sur = TaxableAmount - AmtforSur;
                                Slab_Tax_rate = Convert.ToDouble(ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["TAX_RATE"]);
                                Slab_total_tax = Math.Round((((Slab_Tax_rate / 100)) * Slab_selected_for_sur), 0, MidpointRounding.AwayFromZero);
                                Slab_net_income = Slab_selected_for_sur - Slab_total_tax;

                                if (Slab_net_income >= slabsurAmt)
                                    Surcharge = (slabsurAmt);
                                else
                                    Surcharge = Slab_net_income;
                            }

                        }

                    }
                    else if (Convert.ToDouble(TaxableAmount) > Income_Limit_One_Cr)
                    {
                        // AsstId 9 to 12 with income over 10000000: rate 15% from AsstId 12, 12%
                        // for 11, otherwise the default 10%, then the same smaller-of rule with
                        // Income_Limit_One_Cr as the base.
                        if (AsstId >= 11)
                        {
                            if (AsstId >= 12)
                                Sur_rate = 0.15;         
                            else
                                Sur_rate = 0.12;          
                        }

                        slabsurAmt = Math.Round((Sur_rate * taxoncreditamount), 0, MidpointRounding.AwayFromZero);
                        Slab_selected_for_sur = Convert.ToDouble(TaxableAmount) - Income_Limit_One_Cr;
                        Slab_Tax_rate = Convert.ToDouble(ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["TAX_RATE"]);

                        Slab_total_tax = Math.Round((((Slab_Tax_rate / 100)) * Slab_selected_for_sur), 0, MidpointRounding.AwayFromZero);
                        Slab_net_income = Slab_selected_for_sur - Slab_total_tax;
                        if (Slab_net_income >= slabsurAmt)
                            Surcharge = (slabsurAmt);
                        else Surcharge = Slab_net_income;

                    }

                }

                // From AsstId 14 cess is 4% of slab tax minus credit plus surcharge, rounded once;
                // e.g. 100000 tax with 10000 surcharge gives 4400.
                if (AsstId >= 14)
                {
                    DBAL = 4;
                    ECess = Math.Round(((TaxonTotalIncomeB4TaxCredit - TaxCredit + Surcharge)) * DBAL / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Earlier years round the 2% and 1% parts separately: a base of 100050 gives
                    // 2001 plus 1001 (1000.5 rounded away from zero), so 3002.
                    ECess = Math.Round(((taxoncreditamount + Surcharge) * DBAL / 100), 0, MidpointRounding.AwayFromZero);
                    ECess = ECess + Math.Round((taxoncreditamount + Surcharge) * Residue / 100, 0, MidpointRounding.AwayFromZero);
                }

                // Cess is kept at 0 or above.
                if (ECess < 0)
                    ECess = 0;


                // Store surcharge, cess and tax credit amounts
                strSQL = "UPDATE " + T_tblTEMP_TAX_SLAB_SUMMARY + " SET " +
                         "SURCHARGE_AMOUNT       = " + Surcharge + ", " +
                         "    EDUCATION_CESS_AMOUNT  = " + ECess + ", " +
                         "    TAX_CREDIT_AMOUNT      = " + TaxCredit;
                // With no WHERE clause the totals go onto every slab row inserted by the loop;
                // this runs before the higher slabs are appended, so those rows keep these columns
                // empty.
                dmlService.J_ExecSql(strSQL);

                // Add the slabs above the taxable amount
                strSQL = "INSERT INTO " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                         "        INCOME_FROM," +
                         "        INCOME_TO," +
                         "        TAX_RATE," +
                         "        EDUCATION_CESS_RATE) " +
                         "SELECT INCOME_FROM," +
                         "        INCOME_TO," +
                         "        TAX_RATE," +
                         "        EDUCATION_CESS_RATE " +
                         "FROM   MST_INCOME_TAX_SLAB " +
                         "WHERE  MST_INCOME_TAX_SLAB.CATEGORY    = '" + T_SqlText(Category) + "' " +
                         "AND   MST_INCOME_TAX_SLAB.ASST_ID      =  " + AsstId + " " +
                         "AND   MST_INCOME_TAX_SLAB.INCOME_FROM >=  " + TaxableAmount + " " +
                         "AND   MST_INCOME_TAX_SLAB.SECTION_115BAC_FLAG = " + Flag115BAC + " ";
                // Appending slabs from the taxable amount upward makes the summary list the whole
                // slab set for the category, AsstId and regime; these rows carry no tax amounts.
                dmlService.J_ExecSql(strSQL);
                // Tax after rebate only; surcharge and cess reach the caller through the out
                // parameters.
                return taxoncreditamount;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and reported as zero tax; the summary table may
                // be left partly filled.
                cmnService.J_UserMessage(ex.Message);
                return 0;
            }
        }

        // Function Name : CalcTDSRateForNonSalary
        //
        // Purpose       : The purpose of this method is to calculate TDS rate For Non Salary
        public double CalcTDSRateForNonSalary(int SectionId, string DeducteeDate, string PANNumber, string FormNo, out int IgnoreTaxSlab, out int ComplianceHigherRateFlag)
        {
            // Overload that runs the lookup on the shared J_pCommand.
            return CalcTDSRateForNonSalary(dmlService.J_pCommand, SectionId, DeducteeDate, PANNumber, FormNo, out IgnoreTaxSlab, out ComplianceHigherRateFlag);
        }

        /// <summary>
        /// Returns the TDS rate for a deductee under a section and form on a date, or 0 when an
        /// input check fails, no slab matches or an error occurs; IgnoreTaxSlab and
        /// ComplianceHigherRateFlag are reported from the slab and deductee tables.
        /// </summary>
        public double CalcTDSRateForNonSalary(IDbCommand command, int SectionId, string DeducteeDate, string PANNumber, string FormNo, out int IgnoreTaxSlab, out int ComplianceHigherRateFlag)
        {
            double tdsRate = 0;
            string panType = "";
            IgnoreTaxSlab = 0;
            ComplianceHigherRateFlag = 0;

            try
            {
                DataSet ds;

                // A PAN of any length other than 10 yields rate 0; the placeholder values tested
                // below are themselves 10 characters. A null PAN throws here and is caught, also
                // giving 0.
                if (PANNumber.Length != 10)
                {
                    return 0;
                }

                if (SectionId == 0)
                {
                    return 0;
                }

                // A blank date in its slash-and-space form, or any invalid date, gives rate 0.
                if (DeducteeDate.Trim() == "/  /" || !dtService.J_IsDateValid(DeducteeDate))
                {
                    return 0;
                }

                // The deductee's compliance flag is read only for deduction dates on or after the
                // cutoff below, compared as yyyyMMdd integers; earlier dates keep it 0. A missing
                // deductee row yields a null scalar, which Convert.ToInt32 turns into 0.
                if (PANNumber != "")
                {
                    // Get compliance higher rate flag from MST_DEDUCTEE table 
                    if (dtService.J_ConvertToIntYYYYMMDD(DeducteeDate) >= 20210701)
                        ComplianceHigherRateFlag = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COMPLIANCE_HIGHER_RATE_FLAG FROM MST_DEDUCTEE " +
                                                                                                     "WHERE DEDUCTEE_PAN ='" + T_SqlText(PANNumber) + "'"));
                    else
                        ComplianceHigherRateFlag = 0;

                    // Order matters: a compliance flag outranks the placeholder PANs, which
                    // outrank the fourth-character test. R reads COMPLIANCE_HIGHER_RATE, H reads
                    // INVALID_PAN_RATE, N (fourth character P or H) reads NON_COMPANY_RATE, and
                    // every other PAN is C and reads COMPANY_RATE.
                    if (ComplianceHigherRateFlag > 0)
                        panType = "R";
                    else if (PANNumber == "PANNOTAVBL" || PANNumber == "PANAPPLIED" || PANNumber == "PANINVALID")
                        panType = "H";
                    else if (PANNumber.Substring(3, 1) == "P" || PANNumber.Substring(3, 1) == "H")
                        panType = "N";
                    else
                        panType = "C";
                }

                // Slab rows are matched by section, form name and a validity window containing the
                // deduction date; the date is rewritten month-first and wrapped in J_DateOperator
                // delimiters.
                strSQL = "SELECT  MST_NONSALARY_TAX_SLAB.NONSALARY_TAX_SLAB_ID,\r\n                                   MST_NONSALARY_TAX_SLAB.SECTION_ID,\r\n                                   MST_NONSALARY_TAX_SLAB.FROM_DATE,\r\n                                   MST_NONSALARY_TAX_SLAB.TO_DATE,\r\n                                   MST_NONSALARY_TAX_SLAB.COMPANY_RATE,\r\n                                   MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE,\r\n                                   MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,\r\n                                   MST_NONSALARY_TAX_SLAB.IGNORE_TAX_RATE_FLAG,\r\n                                   MST_NONSALARY_TAX_SLAB.COMPLIANCE_HIGHER_RATE " +
                         "FROM    MST_NONSALARY_TAX_SLAB, " +
                         "        MST_SECTION " +
                         "WHERE     MST_NONSALARY_TAX_SLAB.SECTION_ID = MST_SECTION.SECTION_ID " +
                         "AND       MST_SECTION.SECTION_ID  = " + SectionId + " " +
                         "AND       MST_SECTION.FORM_NAME   = '" + T_SqlText(FormNo) + "' " +
                         "AND     MST_NONSALARY_TAX_SLAB.FROM_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(DeducteeDate) + cmnService.J_DateOperator() + " " +
                         "AND     MST_NONSALARY_TAX_SLAB.TO_DATE    >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(DeducteeDate) + cmnService.J_DateOperator() + " ";
                ds = new DataSet();
                ds = dmlService.J_ExecSqlReturnDataSet(command, strSQL);
                if (ds == null)
                {
                    return 0;
                }

                // IgnoreTaxSlab comes from the first matched row only; an empty result throws here
                // and is caught, returning 0.
                IgnoreTaxSlab = Convert.ToInt32(ds.Tables[0].Rows[0]["IGNORE_TAX_RATE_FLAG"]);

                // With several matching rows, type R takes the last row's higher rate, while other
                // types keep the first nonzero rate. Type R has no fallback column, so a zero
                // COMPLIANCE_HIGHER_RATE leaves the rate at 0.
                for (int counter = 1; counter <= ds.Tables[0].Rows.Count; counter++)
                {
                    // Higher compliance rate is the highest TDS rate and should not be overidden by any other TDS rate
                    if (panType == "R")
                        tdsRate = Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["COMPLIANCE_HIGHER_RATE"]);

                    if (tdsRate == 0)
                    {
                        if (panType == "C")
                            tdsRate = Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["COMPANY_RATE"]);
                        else if (panType == "N")
                            tdsRate = Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["NON_COMPANY_RATE"]);
                        else if (panType == "H")
                            tdsRate = Convert.ToDouble(ds.Tables[0].Rows[counter - 1]["INVALID_PAN_RATE"]);
                    }
                }

                // The rate is also kept in T_NonSalaryTDSRate; guard and error returns leave that
                // member unchanged.
                T_NonSalaryTDSRate = tdsRate;
                return tdsRate;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Overload without TAN; it routes through the overload that writes TAN, FormNo and FAYear
        /// into the class's own members of those names.
        /// </summary>
        public int T_GetBookMarkDetail(string OperationMode, int AsstId, string Qtr, string FormName, int CompanyId,
                                       long SetupId, out string Quarter, out string CompanyName)
        {
            return T_GetBookMarkDetail(dmlService.J_pCommand, OperationMode, AsstId, Qtr, FormName, CompanyId,
                                       SetupId, out Quarter, out CompanyName);
        }

        /// <summary>
        /// Overload that returns TAN; FormNo and FAYear are written into the class members of those
        /// names.
        /// </summary>
        public int T_GetBookMarkDetail(string OperationMode, int AsstId, string Qtr, string FormName, int CompanyId,
                                       long SetupId, out string Quarter, out string CompanyName, out string TAN)
        {
            return T_GetBookMarkDetail(dmlService.J_pCommand, OperationMode, AsstId, Qtr, FormName, CompanyId,
                                       SetupId, out Quarter, out CompanyName, out TAN);
        }

        public int T_GetBookMarkDetail(IDbCommand command, string OperationMode, int AsstId, string Qtr, string FormName, int CompanyId,
                                      long SetupId, out string Quarter, out string CompanyName, out string TAN)
        {
            return T_GetBookMarkDetail(dmlService.J_pCommand, OperationMode, AsstId, Qtr, FormName, CompanyId,
                                       SetupId, out Quarter, out CompanyName, out TAN, out FormNo, out FAYear);
        }
        public int T_GetBookMarkDetail(IDbCommand command, string OperationMode, int AsstId, string Qtr, string FormName, int CompanyId,
                                       long SetupId, out string Quarter, out string CompanyName)
        {
            return T_GetBookMarkDetail(dmlService.J_pCommand, OperationMode, AsstId, Qtr, FormName, CompanyId,
                                       SetupId, out Quarter, out CompanyName, out TAN, out FormNo, out FAYear);
        }

        /// <summary>
        /// Returns the bookmarked AsstId for SHOW, and 0 for INSERT, UPDATE, any other mode or when
        /// nothing is found; out values stay empty unless a SHOW read a row.
        /// </summary>
        public int T_GetBookMarkDetail(IDbCommand command, string OperationMode, int AsstId, string Qtr, string FormName, int CompanyId,
                                       long SetupId, out string Quarter, out string CompanyName, out string TAN, out string FormNo, out string FAYear)
        {
            IDataReader reader = null;
            int AssessmentId = 0;
            long RecordsInBookmarkTable = 0;

            Quarter = "";
            CompanyName = "";
            FormNo = "";
            FAYear = "";
            TAN = "";

            try
            {
                // Insert into the tables, if operation is inserting
                if (OperationMode == T_TransactionMode.INSERT.ToString())
                {
                    // INSERT stamps LOG_DATE with GetServerDateTime(); a SHOW without a form name
                    // later picks the bookmark with the newest LOG_DATE.
                    strSQL = "INSERT INTO MST_BOOKMARK_DETAIL ( " +
"ASST_ID,\r\n" +
"QUARTER,\r\n" +
"FORM_NAME,\r\n" +
"COMPANY_ID,\r\n" +
"LOG_DATE,\r\n" +
"SETUPID\r\n" +
") \r\n        VALUES (" + AsstId + ",'" + T_SqlText(Qtr) + "','" + T_SqlText(FormName) + "'," + CompanyId + "," + GetServerDateTime() +
"," + SetupId +
")";

                    // The row count only feeds a debug message and does not change what is
                    // written.
                    RecordsInBookmarkTable = dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, "MST_BOOKMARK_DETAIL");
                    if (RecordsInBookmarkTable > 1)
                    {
                        System.Diagnostics.Debug.Print("More than two records?");
                    }

                    dmlService.J_BeginTransaction();
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                // Update into the tables, if operation is updating
                else if (OperationMode == T_TransactionMode.UPDATE.ToString())
                {
                    // UPDATE rewrites every bookmark with this form name and SetupId, changing its
                    // year, quarter and company and refreshing LOG_DATE; no row is added when none
                    // match.
                    strSQL = "UPDATE MST_BOOKMARK_DETAIL SET " +
                                       "   ASST_ID    = " + AsstId + ", " +
                                       "   QUARTER    ='" + T_SqlText(Qtr) + "', " +
                                       "   FORM_NAME  ='" + T_SqlText(FormName) + "', " +
                                       "   COMPANY_ID = " + CompanyId + "  , " +
                                       "   LOG_DATE   = " + GetServerDateTime() + "  " +
                                       "WHERE FORM_NAME  ='" + T_SqlText(FormName) + "'  " +
                                       "AND   SETUPID    = " + SetupId + " ";

                    dmlService.J_BeginTransaction();
                    RecordsInBookmarkTable = dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, "MST_BOOKMARK_DETAIL");
                    if (RecordsInBookmarkTable > 4)
                    {
                        System.Diagnostics.Debug.Print("More than two records?");
                    }

                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                // Read from the tables, if operation is show companies
                else if (OperationMode == T_TransactionMode.SHOW.ToString())
                {
                    // Get Assessment year from the Assessment mst table
                    if (FormName == "")
                        strSQL = "SELECT TOP 1 MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                MST_ASSESSMENT.FA_YEAR,\r\n                                                MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                MST_COMPANY.COMPANY_NAME,\r\n                                                MST_COMPANY.TAN_NO \r\n                                   FROM         MST_BOOKMARK_DETAIL,\r\n                                                MST_COMPANY,\r\n                                                MST_ASSESSMENT\r\n                                   WHERE        MST_BOOKMARK_DETAIL.COMPANY_ID = MST_COMPANY.COMPANY_ID\r\n                                   AND          MST_BOOKMARK_DETAIL.ASST_ID    = MST_ASSESSMENT.ASST_ID\r\n                                   AND          MST_COMPANY.INACTIVE_FLAG      = 0\r\n                                   ORDER BY     MST_BOOKMARK_DETAIL.LOG_DATE DESC";
                    else
                        strSQL = "SELECT MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                          '' AS FA_YEAR,\r\n                                          MST_BOOKMARK_DETAIL.QUARTER,\r\n                                          MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                          MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                          MST_COMPANY.COMPANY_NAME,\r\n                                          MST_COMPANY.TAN_NO \r\n                                  FROM    MST_BOOKMARK_DETAIL,\r\n                                          MST_COMPANY\r\n                                  WHERE   MST_BOOKMARK_DETAIL.FORM_NAME  ='" + T_SqlText(FormName) + "' " +
                                 "AND     MST_BOOKMARK_DETAIL.COMPANY_ID = MST_COMPANY.COMPANY_ID \r\n                                  AND     MST_COMPANY.INACTIVE_FLAG      = 0\r\n                                  AND     MST_BOOKMARK_DETAIL.SETUPID    = " + SetupId;

                    // With no form name the query takes the single most recent bookmark of an
                    // active company, joined to MST_ASSESSMENT for FA_YEAR; with a form name it
                    // takes that form's bookmark for SetupId and returns FA_YEAR as an empty
                    // string.
                    reader = dmlService.J_ExecSqlReturnReader(strSQL);

                    if (reader == null)
                    {
                        return AssessmentId;
                    }

                    // If several rows are read, the last row's values are kept.
                    while (reader.Read())
                    {
                        AssessmentId = Convert.ToInt32(reader["ASST_ID"]);
                        Quarter = Convert.ToString(reader["QUARTER"]);
                        CompanyName = Convert.ToString(reader["COMPANY_NAME"]);
                        TAN = Convert.ToString(reader["TAN_NO"]);
                        FormNo = Convert.ToString(reader["FORM_NAME"]);
                        FAYear = Convert.ToString(reader["FA_YEAR"]); 
                    }
                        
                    reader.Close();
                    reader.Dispose();
                }
                // End if statement: If Operation Mode = ...

                return AssessmentId;
            }
            catch
            {
                // Errors return whatever AsstId had been read so far, or 0 if none.
                return AssessmentId;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string T_SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
} // namespace
