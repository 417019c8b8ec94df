/*
 * Works out slab-wise income tax, a flat rebate, surcharge and cess for one assessment year
 * (AsstId), category and regime flag, reading slab rows from MST_INCOME_TAX_SLAB and writing a
 * per-slab breakdown to the table named by T_tblTEMP_TAX_SLAB_SUMMARY. Both methods run the same
 * steps in the same order: reset the out values, drop and recreate the summary table, fetch the
 * slabs that start below the income, add up the rounded tax per slab, take off the rebate, pick a
 * surcharge band from AsstId and income, add cess, stamp the totals on every row, then append the
 * slabs above the income. They share strSQL, dmlService, cmnService and the summary table name
 * with the rest of the partial class, so each call replaces the table the previous call built. Any
 * exception is shown through J_UserMessage and the method returns 0, with the out values left at
 * whatever they had reached.
 */
using System;
using System.Data;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        /// <summary>
        /// Same flow as CalculateIncomeTaxAmount, but with no last-slab marginal relief and no
        /// AMOUNT_TAX or relief columns. Its surcharge relief compares the tax-plus-surcharge
        /// excess with the income above the threshold, in place of a fixed ceiling.
        /// </summary>
        public double CalculateIncomeTaxAmount_20231121(int AsstId, string Category, double TaxableAmount, string Section115BAC, out double ECess, out double Surcharge, out double TaxCredit, out double TaxonTotalIncomeB4TaxCredit)
        {
            // All four out values are zeroed first, so the early returns for non-positive income
            // and for no matching slabs hand back zeros for every output.
            ECess = 0;
            Surcharge = 0;
            TaxCredit = 0;
            TaxonTotalIncomeB4TaxCredit = 0;

            // Zero or negative income returns before any database work, so the summary table from
            // an earlier call is left untouched.
            if (TaxableAmount <= 0)
                return 0;

            // iSection115BAC is the integer form of the regime flag; it filters both slab queries
            // on SECTION_115BAC_FLAG and chooses the Compare values further down.
            int iSection115BAC = 0;
            if (Section115BAC.ToUpper().ToString() == true.ToString().ToUpper() || Section115BAC == "Yes" || Section115BAC == "1")
            {
                iSection115BAC = 1;
            }
            // Only the SQL text uses this escaped copy; the Category tests against "S" and "O"
            // further down compare the raw argument.
            string sqlCategory = (Category ?? "").Replace("'", "''");

            double TaxOnSlabsTotal = 0;
            double TaxOnSlab = 0;
            double TaxableAmt_PerSlab = 0;
            double TaxOnTotalIncome = 0;
            double CredutRebate = 0;
            // rate and rate1 are cess percentages: before AsstId 14 the cess is rate1 (2) plus
            // rate (1), and from AsstId 14 rate1 is reset to 4 and used alone.
            double rate = 1;
            double rate1 = 2;
            // slabtax is 10,000,000 and slabtax1 is 5,000,000; together with twoCrore (20,000,000)
            // and fiveCrore (50,000,000) they mark the income bands where surcharge begins or
            // changes rate.
            double slabtax = 1 * 10000000;
            double slabtax1 = 5 * 1000000;
            double twoCrore = 2 * 10000000;
            double fiveCrore = 5 * 10000000;
            double Newoldregimedifference = 0;
            double taxAboveThreshold = 0;
            double finalprofit = 0;
            double topSlabRate = 0;
            // surcharge2 starts at 0.1 and stays there whenever no later branch sets it, for
            // example AsstId 9 or 10 above 10,000,000.
            double surcharge2 = 0.1;

            try
            {
                // The drop, create and clear of the summary table happen inside this transaction,
                // and J_Commit closes it before the slab rows are written.
                dmlService.J_BeginTransaction();

                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_TAX_SLAB_SUMMARY))
                {
                    strSQL = "DROP TABLE " + T_tblTEMP_TAX_SLAB_SUMMARY + "";
                    dmlService.J_ExecSql(strSQL);
                }

                // Every column is created as Double through J_GetDataType; the rows written below
                // fill only some columns and leave the others empty.
                strSQL = "CREATE TABLE " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                        "         " + cmnService.J_GetDataType("INCOME_FROM", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("INCOME_TO", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_RATE", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("SLAB_WISE_TAX_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("EDUCATION_CESS_RATE", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("EDUCATION_CESS_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_CREDIT_RATE", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_CREDIT_MAX_LIMIT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_CREDIT_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("SURCHARGE_AMOUNT", J_ColumnType.Double) + ") ";

                dmlService.J_ExecSql(strSQL);

                strSQL = "DELETE FROM " + T_tblTEMP_TAX_SLAB_SUMMARY + "";
                dmlService.J_ExecSql(strSQL);
                dmlService.J_Commit();

                // The INCOME_FROM < TaxableAmount filter keeps only slabs that hold part of the
                // income, so the loop never meets a slab whose width would be zero or negative. A
                // slab starting exactly at the income is left out here and is appended later by
                // the INSERT ... SELECT that uses >=.
                strSQL = @"SELECT INCOME_FROM, 
                                  INCOME_TO,
                                  TAX_RATE,
                                  EDUCATION_CESS_RATE,
                                  TAX_CREDIT_RATE,
                                  SECTION_115BAC_MARGINAL_RELIEF
                           FROM   MST_INCOME_TAX_SLAB 
                           WHERE  MST_INCOME_TAX_SLAB.CATEGORY   = '" + sqlCategory + "' " +
                        "AND   MST_INCOME_TAX_SLAB.ASST_ID     =  " + AsstId + " " +
                        "AND   MST_INCOME_TAX_SLAB.INCOME_FROM <  " + TaxableAmount + " " +
                        "AND   MST_INCOME_TAX_SLAB.SECTION_115BAC_FLAG = " + iSection115BAC + " " +
                        "ORDER BY TAX_SLAB_ID";

                // Tables[0] is read without a check, so the test below guards only against a null
                // DataSet or an empty first table.
                DataSet dstblSLAB = dmlService.J_ExecSqlReturnDataSet(strSQL);
                if (dstblSLAB == null || dstblSLAB.Tables[0].Rows.Count == 0)
                    return 0;

                // The index runs from 1 to Count, so each row is read as Rows[I - 1].
                for (int I = 1; I <= dstblSLAB.Tables[0].Rows.Count; I++)
                {
                    // Slab width is capped at INCOME_TO. The top slab uses TaxableAmount -
                    // INCOME_FROM, which is positive because the query keeps only INCOME_FROM
                    // below the income.
                    if (Convert.ToDouble(TaxableAmount) > Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_TO"]))
                    {
                        TaxableAmt_PerSlab = Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_TO"]) - Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]);
                    }
                    else
                    {
                        TaxableAmt_PerSlab = Convert.ToDouble(TaxableAmount) - Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]);
                    }
                    // Example: a width of 250000 at TAX_RATE 5 gives 12500; a width of 100001 at 5
                    // gives 5000.05, which rounds to 5000.
                    TaxOnSlab = Math.Round((TaxableAmt_PerSlab) * (Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["TAX_RATE"])) / 100, 0, MidpointRounding.AwayFromZero);
                    TaxOnSlabsTotal = TaxOnSlabsTotal + TaxOnSlab;

                    strSQL = "INSERT INTO " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                        "        INCOME_FROM," +
                        "        INCOME_TO," +
                        "        TAX_RATE," +
                        "        SLAB_WISE_TAX_AMOUNT) VALUES(" + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]) + "," +
                        "       " + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_TO"]) + "," +
                        "       " + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["TAX_RATE"]) + "," +
                        "       " + Convert.ToDouble(TaxOnSlab) + " )";

                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                }

                // The pre-credit figure is captured here, before the rebate is taken off
                // TaxOnSlabsTotal.
                TaxonTotalIncomeB4TaxCredit = TaxOnSlabsTotal;

                // Only the last slab row's TAX_CREDIT_RATE is used, and it is subtracted as an
                // amount, not applied as a percentage. Example: tax 12500 with TAX_CREDIT_RATE
                // 12500 leaves 0, and with 15000 it leaves -2500.
                CredutRebate = Convert.ToDouble(dstblSLAB.Tables[0].Rows[dstblSLAB.Tables[0].Rows.Count - 1]["TAX_CREDIT_RATE"]);
                TaxOnSlabsTotal = TaxOnSlabsTotal - CredutRebate;
                TaxCredit = CredutRebate;

                // Below AsstId 9 Surcharge stays 0. AsstId 9 to 12 use the else branch with a
                // single 10,000,000 threshold, and AsstId 13 and up use the banded rules.
                if (AsstId >= 9)
                {
                    if (AsstId >= 13)
                    {
                        double surchargeThreshold = 0;
                        bool flag = false;

                        // For AsstId 13 and 14 the bands are above 5,000,000 up to 10,000,000 at
                        // 0.1 and above 10,000,000 at 0.15. Example: 7,000,000 sets threshold
                        // 5,000,000 and rate 0.1.
                        if (TaxableAmount > slabtax1 && TaxableAmount <= slabtax)
                        {
                            flag = true;
                            surchargeThreshold = slabtax1;
                            surcharge2 = 0.1;
                        }
                        else if (TaxableAmount > slabtax)
                        {
                            flag = true;
                            surchargeThreshold = slabtax;
                            surcharge2 = 0.15;
                        }

                        // From AsstId 15 these tests overwrite the band set above. Example:
                        // 30,000,000 first gets 0.15, then 0.25 with threshold 20,000,000. Above
                        // 50,000,000 this method uses 0.37 under both regimes.
                        if (AsstId >= 15)
                        {
                            if (TaxableAmount > twoCrore && TaxableAmount <= fiveCrore)
                            {
                                flag = true;
                                surchargeThreshold = twoCrore;
                                surcharge2 = 0.25;
                            }
                            else if (TaxableAmount > fiveCrore)
                            {
                                flag = true;
                                surchargeThreshold = fiveCrore;
                                surcharge2 = 0.37;
                            }
                        }

                        // flag is still false when income is 5,000,000 or less, so Surcharge stays
                        // 0 for that income.
                        if (flag)
                        {
                            double Compare1 = 0;
                            double Compare2 = 0;
                            double Compare3 = 0;
                            // crate, crate1 and crate2 multiply Compare1, Compare2 and Compare3 to
                            // give firstslab, secondslab and thirdslab in the branches below.
                            double crate = 0.1;
                            double crate1 = 0.15;
                            double crate2 = 0.25;
                            double crate3 = 0.37;

                            // The Compare values are picked by regime first; without Section115BAC
                            // they depend on Category "S", "O" or any other value, null included.
                            if (iSection115BAC == 1)
                            {
                                Compare1 = 2.7375 * 1000000;
                                Compare2 = 5.7375 * 1000000;
                                Compare3 = 14.7375 * 1000000;
                            }
                            else
                            {
                                if (Category == "S")
                                {
                                    Compare1 = 2.8100 * 1000000;
                                    Compare2 = 5.8100 * 1000000;
                                    Compare3 = 14.8100 * 1000000;
                                }
                                else if (Category == "O")
                                {
                                    Compare1 = 2.8000 * 1000000;
                                    Compare2 = 5.8000 * 1000000;
                                    Compare3 = 14.8000 * 1000000;
                                }
                                else
                                {
                                    Compare1 = 2.8125 * 1000000;
                                    Compare2 = 5.8125 * 1000000;
                                    Compare3 = 14.8125 * 1000000;
                                }
                            }

                            // The income branches here test only TaxableAmount, not AsstId, so for
                            // AsstId 13 or 14 an income above 20,000,000 still takes a 20,000,000
                            // or 50,000,000 branch, with surcharge2 left at 0.15.
                            if (TaxableAmount > fiveCrore)
                            {
                                double firstslab = Math.Round(Compare1 * crate, 0, MidpointRounding.AwayFromZero);
                                double secondslab = Math.Round(Compare2 * crate1, 0, MidpointRounding.AwayFromZero);
                                double thirdslab = Math.Round(Compare3 * crate2, 0, MidpointRounding.AwayFromZero);
                                // x_minus_y is the income above 50,000,000, and slabtax_3 is 30%
                                // of it, rounded.
                                double x_minus_y = TaxableAmount - fiveCrore;
                                double slabtax_3 = Math.Round(0.3 * x_minus_y, 0, MidpointRounding.AwayFromZero);
                                // The surcharge here is applied to the slab tax on the excess plus
                                // Compare3, not to the computed tax.
                                double slabtax_x_minus_y = Math.Round(surcharge2 * (slabtax_3 + Compare3), 0, MidpointRounding.AwayFromZero);
                                double newsurcharge = slabtax_x_minus_y + TaxOnSlabsTotal;
                                // Example, old regime and default category, income 50,100,000, tax
                                // 14,850,000: slabtax_x_minus_y = 0.37 × (30,000 + 14,812,500) =
                                // 5,491,725 and thirdslab = 3,703,125, so this total is 14,850,000
                                // + 5,491,725 − 18,515,625 = 1,826,100.
                                double totaltaxwithsurcharge = TaxOnSlabsTotal + slabtax_x_minus_y - (Compare3 + thirdslab);
                                // Continuing the example, 1,826,100 is above the excess of
                                // 100,000, so Surcharge = 5,491,725 − 1,726,100 = 3,765,625. When
                                // the total is at or below the excess, the surcharge is surcharge2
                                // times the tax.
                                if (totaltaxwithsurcharge > x_minus_y)
                                    Surcharge = slabtax_x_minus_y - (totaltaxwithsurcharge - x_minus_y);
                                else
                                    Surcharge = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                            }
                            else if (TaxableAmount > twoCrore)
                            {
                                double firstslab = Math.Round(Compare1 * crate, 0, MidpointRounding.AwayFromZero);
                                double secondslab = Math.Round(Compare2 * crate1, 0, MidpointRounding.AwayFromZero);
                                // Above 20,000,000 the same test runs with the excess over
                                // 20,000,000, the surcharge base 30% of that excess plus Compare2,
                                // and Compare2 plus secondslab taken off the total.
                                double x_minus_y = TaxableAmount - twoCrore;
                                double slabtax_3 = Math.Round(0.3 * x_minus_y, 0, MidpointRounding.AwayFromZero);
                                double slabtax_x_minus_y = Math.Round(surcharge2 * (slabtax_3 + Compare2), 0, MidpointRounding.AwayFromZero);
                                double newsurcharge = slabtax_x_minus_y + TaxOnSlabsTotal;
                                double totaltaxwithsurcharge = TaxOnSlabsTotal + slabtax_x_minus_y - (Compare2 + secondslab);
                                if (totaltaxwithsurcharge > x_minus_y)
                                    Surcharge = slabtax_x_minus_y - (totaltaxwithsurcharge - x_minus_y);
                                else
                                    Surcharge = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                            }
                            else if (TaxableAmount > slabtax)
                            {
                                double firstslab = Math.Round(Compare1 * crate, 0, MidpointRounding.AwayFromZero);
                                // Above 10,000,000 the same test uses the excess over 10,000,000,
                                // Compare1 in the surcharge base and Compare1 plus firstslab in
                                // the deduction.
                                double x_minus_y = TaxableAmount - slabtax;
                                double slabtax_3 = Math.Round(0.3 * x_minus_y, 0, MidpointRounding.AwayFromZero);
                                double slabtax_x_minus_y = Math.Round(surcharge2 * (slabtax_3 + Compare1), 0, MidpointRounding.AwayFromZero);
                                double newsurcharge = slabtax_x_minus_y + TaxOnSlabsTotal;
                                double totaltaxwithsurcharge = TaxOnSlabsTotal + slabtax_x_minus_y - (Compare1 + firstslab);
                                if (totaltaxwithsurcharge > x_minus_y)
                                    Surcharge = slabtax_x_minus_y - (totaltaxwithsurcharge - x_minus_y);
                                else
                                    Surcharge = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Income from 50 lakh up to 1 crore: surcharge is limited to what
                                // the excess over the threshold leaves after tax at the top slab
                                // rate.
                                TaxOnTotalIncome = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                                // surchargeThreshold is 5,000,000 here, because only the first
                                // band test can have set it for income at or below 10,000,000.
                                Newoldregimedifference = TaxableAmount - surchargeThreshold;
                                topSlabRate = Convert.ToDouble(dstblSLAB.Tables[0].Rows[dstblSLAB.Tables[0].Rows.Count - 1]["TAX_RATE"]);
                                // Example: income 5,200,000 gives an excess of 200,000; at top
                                // rate 30 that is 60,000, leaving 140,000. With tax 1,300,000 the
                                // normal surcharge is 130,000, which is lower, so 130,000 is kept.
                                taxAboveThreshold = Math.Round(topSlabRate / 100 * Newoldregimedifference, 0, MidpointRounding.AwayFromZero);
                                finalprofit = Newoldregimedifference - taxAboveThreshold;

                                if (finalprofit >= TaxOnTotalIncome)
                                    Surcharge = TaxOnTotalIncome;
                                else
                                    Surcharge = finalprofit;
                            }
                        }
                    }
                    else
                    {
                        // For AsstId 9 to 12 only income above 10,000,000 gets a surcharge; below
                        // that Surcharge stays 0.
                        if (TaxableAmount > slabtax)
                        {
                            // The nested test sets 0.15 from AsstId 12 and 0.12 for AsstId 11, and
                            // leaves 0.1 for AsstId 9 and 10.
                            if (AsstId >= 11)
                            {
                                if (AsstId >= 12)
                                {
                                    surcharge2 = 0.15;
                                }
                                else
                                    surcharge2 = 0.12;
                            }
                            // The relief below works like the 5,000,000 to 10,000,000 band of the
                            // banded rules, but measures the excess from 10,000,000. Example:
                            // 10,100,000 at top rate 30 leaves 70,000, which caps the surcharge.
                            TaxOnTotalIncome = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                            Newoldregimedifference = TaxableAmount - slabtax;
                            topSlabRate = Convert.ToDouble(dstblSLAB.Tables[0].Rows[dstblSLAB.Tables[0].Rows.Count - 1]["TAX_RATE"]);
                            taxAboveThreshold = Math.Round(topSlabRate / 100 * Newoldregimedifference, 0, MidpointRounding.AwayFromZero);
                            finalprofit = Newoldregimedifference - taxAboveThreshold;

                            if (finalprofit >= TaxOnTotalIncome)
                                Surcharge = TaxOnTotalIncome;
                            else
                                Surcharge = finalprofit;
                        }
                    }
                }

                // Cess is worked out on tax after the rebate plus surcharge, so a larger rebate
                // also lowers the cess.
                if (AsstId >= 14)
                {
                    rate1 = 4;
                    ECess = Math.Round((TaxOnSlabsTotal + Surcharge) * rate1 / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    ECess = Math.Round((TaxOnSlabsTotal + Surcharge) * rate1 / 100, 0, MidpointRounding.AwayFromZero);
                    ECess += Math.Round((TaxOnSlabsTotal + Surcharge) * rate / 100, 0, MidpointRounding.AwayFromZero);
                }

                // Cess is never negative, even if the rebate drove the tax below zero.
                if (ECess < 0) ECess = 0;

                // This UPDATE runs before the INSERT ... SELECT below, so the slabs appended
                // afterwards carry no surcharge, cess or credit amounts.
                strSQL = "UPDATE " + T_tblTEMP_TAX_SLAB_SUMMARY + " SET SURCHARGE_AMOUNT       = " + Surcharge + "," +
                    "     EDUCATION_CESS_AMOUNT  = " + ECess + "," +
                    "     TAX_CREDIT_AMOUNT      = " + CredutRebate;
                dmlService.J_ExecSql(strSQL);

                // Appends the slabs that start at or above the income, carrying only range,
                // TAX_RATE and EDUCATION_CESS_RATE, so the summary lists every slab while
                // SLAB_WISE_TAX_AMOUNT stays empty for slabs that hold no income.
                strSQL = "INSERT INTO " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                    "        INCOME_FROM," +
                    "        INCOME_TO," +
                    "        TAX_RATE," +
                    "        EDUCATION_CESS_RATE) SELECT INCOME_FROM," +
                    "        INCOME_TO," +
                    "        TAX_RATE," +
                    "        EDUCATION_CESS_RATE" +
                    " FROM   MST_INCOME_TAX_SLAB " +
                    "WHERE  MST_INCOME_TAX_SLAB.CATEGORY    = '" + sqlCategory + "' " +
                    "AND   MST_INCOME_TAX_SLAB.ASST_ID      =  " + AsstId + " " +
                    "AND   MST_INCOME_TAX_SLAB.INCOME_FROM >=  " + TaxableAmount + " " +
                    "AND   MST_INCOME_TAX_SLAB.SECTION_115BAC_FLAG = " + iSection115BAC + " ";
                dmlService.J_ExecSql(strSQL);

                // The returned value is tax after the rebate, without surcharge or cess, and is
                // negative when the credit exceeds the slab tax.
                return TaxOnSlabsTotal;
            }
            catch (Exception ex)
            {
                // The catch returns the same 0 as a real zero-tax result, so a caller can tell the
                // two apart only by the message shown.
                cmnService.J_UserMessage(ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Works out tax for one assessment year, category and regime, and fills the summary table
        /// used for the breakdown. It returns tax after rebate and before surcharge and cess, which
        /// are reported separately through the out values.
        /// </summary>
        public double CalculateIncomeTaxAmount(int AsstId, string Category, double TaxableAmount, string Section115BAC, out double ECess, out double Surcharge, out double TaxCredit, out double TaxonTotalIncomeB4TaxCredit)
        {
            // Zeroing the out values first means both early returns report zero for every output.
            ECess = 0;
            Surcharge = 0;
            TaxCredit = 0;
            TaxonTotalIncomeB4TaxCredit = 0;

            // Returning here skips all database work, so the summary table keeps the rows from the
            // previous call.
            if (TaxableAmount <= 0)
                return 0;

            int iSection115BAC = 0;
            // Section115BAC counts as set for any casing of "True", for "Yes" or for "1". A null
            // value would throw on ToUpper before the try block.
            if (Section115BAC.ToUpper().ToString() == true.ToString().ToUpper() || Section115BAC == "Yes" || Section115BAC == "1")
            {
                iSection115BAC = 1;
            }
            // Doubling single quotes keeps the category valid inside the quoted SQL literal.
            string sqlCategory = (Category ?? "").Replace("'", "''");

            // These locals match the ones in CalculateIncomeTaxAmount_20231121; slabtax, slabtax1,
            // twoCrore and fiveCrore are 10,000,000, 5,000,000, 20,000,000 and 50,000,000.
            double TaxOnSlabsTotal = 0;
            double TaxOnSlab = 0;
            double TaxableAmt_PerSlab = 0;
            double TaxOnTotalIncome = 0;
            double CredutRebate = 0;
            double rate = 1;
            double rate1 = 2;
            // The four income bounds decide which surcharge band and which relief branch apply
            // below.
            double slabtax = 1 * 10000000;
            double slabtax1 = 5 * 1000000;
            double twoCrore = 2 * 10000000;
            double fiveCrore = 5 * 10000000;
            double Newoldregimedifference = 0;
            double taxAboveThreshold = 0;
            double finalprofit = 0;
            double topSlabRate = 0;
            // surcharge2 keeps 0.1 unless a band test or the AsstId 11 and 12 rules change it.
            double surcharge2 = 0.1;

            try
            {
                // The summary table is dropped and rebuilt on every call, so its contents always
                // reflect only the latest calculation.
                dmlService.J_BeginTransaction();

                // J_IsDatabaseObjectExist guards the DROP, so the first call on a database without
                // the table does not fail.
                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_TAX_SLAB_SUMMARY))
                {
                    strSQL = "DROP TABLE " + T_tblTEMP_TAX_SLAB_SUMMARY + "";
                    dmlService.J_ExecSql(strSQL);
                }

                // Unlike CalculateIncomeTaxAmount_20231121, this table adds AMOUNT_TAX and an
                // Integer SECTION_115BAC_MARGINAL_RELIEF column, which the per-slab INSERT fills.
                strSQL = "CREATE TABLE " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                        "         " + cmnService.J_GetDataType("INCOME_FROM", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("INCOME_TO", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_RATE", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("SLAB_WISE_TAX_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("EDUCATION_CESS_RATE", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("EDUCATION_CESS_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_CREDIT_RATE", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_CREDIT_MAX_LIMIT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("TAX_CREDIT_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("SURCHARGE_AMOUNT", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("AMOUNT_TAX", J_ColumnType.Double) + "," +
                        "         " + cmnService.J_GetDataType("SECTION_115BAC_MARGINAL_RELIEF", J_ColumnType.Integer) + ") ";

                dmlService.J_ExecSql(strSQL);

                strSQL = "DELETE FROM " + T_tblTEMP_TAX_SLAB_SUMMARY + "";
                dmlService.J_ExecSql(strSQL);
                // The commit here covers only the DDL. The rows inserted after it are written
                // through J_pCommand.
                dmlService.J_Commit();

                // SECTION_115BAC_MARGINAL_RELIEF is read here because the loop checks it on the
                // last row to decide whether to cap the tax.
                strSQL = @"SELECT INCOME_FROM, 
                                  INCOME_TO,
                                  TAX_RATE,
                                  EDUCATION_CESS_RATE,
                                  TAX_CREDIT_RATE,
                                  SECTION_115BAC_MARGINAL_RELIEF
                           FROM   MST_INCOME_TAX_SLAB 
                           WHERE  MST_INCOME_TAX_SLAB.CATEGORY   = '" + sqlCategory + "' " +
                        "AND   MST_INCOME_TAX_SLAB.ASST_ID     =  " + AsstId + " " +
                        "AND   MST_INCOME_TAX_SLAB.INCOME_FROM <  " + TaxableAmount + " " +
                        "AND   MST_INCOME_TAX_SLAB.SECTION_115BAC_FLAG = " + iSection115BAC + " " +
                        "ORDER BY TAX_SLAB_ID";

                DataSet dstblSLAB = dmlService.J_ExecSqlReturnDataSet(strSQL);
                // When no slab matches, the method returns 0 from inside the transaction without
                // committing or rolling back anything.
                if (dstblSLAB == null || dstblSLAB.Tables[0].Rows.Count == 0)
                    return 0;

                // Slabs are taken in TAX_SLAB_ID order. Each slab taxes either its full width or
                // only the part up to TaxableAmount, and each slab's tax is rounded half away from
                // zero before it is added.
                for (int I = 1; I <= dstblSLAB.Tables[0].Rows.Count; I++)
                {
                    // If the income is above INCOME_TO the full slab width is taxed; otherwise
                    // only TaxableAmount − INCOME_FROM, which is positive because the query keeps
                    // only INCOME_FROM below the income.
                    if (Convert.ToDouble(TaxableAmount) > Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_TO"]))
                    {
                        TaxableAmt_PerSlab = Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_TO"]) - Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]);
                    }
                    else
                    {
                        TaxableAmt_PerSlab = Convert.ToDouble(TaxableAmount) - Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]);
                    }
                    // Example: a slab from 300000 to 600000 at 5 with income 450000 taxes 150000
                    // and gives 7500.
                    TaxOnSlab = Math.Round((TaxableAmt_PerSlab) * (Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["TAX_RATE"])) / 100, 0, MidpointRounding.AwayFromZero);
                    if (I == dstblSLAB.Tables[0].Rows.Count)
                    {
                        // When the last slab is flagged for marginal relief, the tax is capped so
                        // that income less tax never falls below that slab's INCOME_FROM. Example:
                        // INCOME_FROM 700000, taxable 710000, tax so far 30000 leaves 680000, so
                        // the tax becomes 710000 - 700000 = 10000.
                        if (Convert.ToInt32(dstblSLAB.Tables[0].Rows[I - 1]["SECTION_115BAC_MARGINAL_RELIEF"]) == 1)
                        {
                            // The capped total includes every earlier slab, so the limit applies
                            // to the tax on the whole income, not just to the last slab's share.
                            TaxOnSlabsTotal = TaxOnSlabsTotal + TaxOnSlab;
                            double diff = TaxableAmount - TaxOnSlabsTotal;
                            if (diff < Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]))
                            {
                                // After the cap the running total no longer equals the sum of the
                                // SLAB_WISE_TAX_AMOUNT values stored per row, because TaxOnSlab is
                                // inserted unchanged.
                                TaxOnSlabsTotal = TaxableAmount - Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]);
                            }
                        }
                        else
                        {
                            TaxOnSlabsTotal = TaxOnSlabsTotal + TaxOnSlab;
                        }
                    }
                    else
                    {
                        TaxOnSlabsTotal = TaxOnSlabsTotal + TaxOnSlab;
                    }

                    // AMOUNT_TAX holds the income portion taxed in this slab, not the tax itself.
                    strSQL = "INSERT INTO " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                        "        INCOME_FROM," +
                        "        INCOME_TO," +
                        "        TAX_RATE," +
                        "        SLAB_WISE_TAX_AMOUNT," +
                        "       AMOUNT_TAX," +
                        "       SECTION_115BAC_MARGINAL_RELIEF) VALUES(" + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_FROM"]) + "," +
                        "       " + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["INCOME_TO"]) + "," +
                        "       " + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["TAX_RATE"]) + "," +
                        "       " + Convert.ToDouble(TaxOnSlab) + "," +
                        "       " + Convert.ToDouble(TaxableAmt_PerSlab) + "," +
                        "       " + Convert.ToDouble(dstblSLAB.Tables[0].Rows[I - 1]["SECTION_115BAC_MARGINAL_RELIEF"]) + ")";

                    dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                }

                // The pre-credit figure already includes the last-slab cap, since it is captured
                // after the loop.
                TaxonTotalIncomeB4TaxCredit = TaxOnSlabsTotal;

                // The rebate is a flat amount read from the last slab row's TAX_CREDIT_RATE and is
                // taken off the tax after the pre-credit figure is recorded.
                CredutRebate = Convert.ToDouble(dstblSLAB.Tables[0].Rows[dstblSLAB.Tables[0].Rows.Count - 1]["TAX_CREDIT_RATE"]);
                TaxOnSlabsTotal = TaxOnSlabsTotal - CredutRebate;
                TaxCredit = CredutRebate;

                // Below AsstId 9 no surcharge is worked out and Surcharge stays 0. AsstId 9-12 use
                // a single 1 crore threshold with a rate that depends on the year.
                if (AsstId >= 9)
                {
                    // AsstId 13 and up use the banded rules; AsstId 9 to 12 go to the else branch
                    // with a single 10,000,000 threshold.
                    if (AsstId >= 13)
                    {
                        double surchargeThreshold = 0;
                        bool flag = false;

                        // Bands are tested in rising order, and later tests overwrite earlier
                        // ones. From AsstId 15 the 2 crore and 5 crore bands replace the 1 crore
                        // result set above.
                        if (TaxableAmount > slabtax1 && TaxableAmount <= slabtax)
                        {
                            flag = true;
                            surchargeThreshold = slabtax1;
                            surcharge2 = 0.1;
                        }
                        else if (TaxableAmount > slabtax)
                        {
                            flag = true;
                            surchargeThreshold = slabtax;
                            surcharge2 = 0.15;
                        }

                        // Example at AsstId 15 or higher: 60,000,000 first sets 0.15 from the
                        // 10,000,000 test, then 0.37 from the 50,000,000 test, or 0.25 under
                        // Section115BAC.
                        if (AsstId >= 15)
                        {
                            if (TaxableAmount > twoCrore && TaxableAmount <= fiveCrore)
                            {
                                flag = true;
                                surchargeThreshold = twoCrore;
                                surcharge2 = 0.25;
                            }
                            else if (TaxableAmount > fiveCrore)
                            {
                                flag = true;
                                surchargeThreshold = fiveCrore;
                                surcharge2 = 0.37;
                                // Under Section115BAC the top surcharge band uses 0.25 instead of
                                // 0.37. crate3 below is set the same way.
                                if (iSection115BAC == 1)
                                    surcharge2 = 0.25;
                            }
                        }

                        // flag stays false for income of 5,000,000 or less, which leaves Surcharge
                        // at 0.
                        if (flag)
                        {
                            double Compare1 = 0;
                            double Compare2 = 0;
                            double Compare3 = 0;
                            double crate = 0.1;
                            double crate1 = 0.15;
                            double crate2 = 0.25;
                            double crate3 = 0.37;

                            // crate3 takes a regime-dependent value here but none of the branches
                            // below multiplies by it.
                            if (iSection115BAC == 1)
                                crate3 = 0.25;
                            else
                                crate3 = 0.37;

                            // Compare values depend on the regime first, then for the old regime
                            // on Category "S", "O" or any other value, null included.
                            if (iSection115BAC == 1)
                            {
                                Compare1 = 2.7375 * 1000000;
                                Compare2 = 5.7375 * 1000000;
                                Compare3 = 14.7375 * 1000000;
                            }
                            else
                            {
                                if (Category == "S")
                                {
                                    Compare1 = 2.8100 * 1000000;
                                    Compare2 = 5.8100 * 1000000;
                                    Compare3 = 14.8100 * 1000000;
                                }
                                else if (Category == "O")
                                {
                                    Compare1 = 2.8000 * 1000000;
                                    Compare2 = 5.8000 * 1000000;
                                    Compare3 = 14.8000 * 1000000;
                                }
                                else
                                {
                                    Compare1 = 2.8125 * 1000000;
                                    Compare2 = 5.8125 * 1000000;
                                    Compare3 = 14.8125 * 1000000;
                                }
                            }

                            if (TaxableAmount > fiveCrore)
                            {
                                // Marginal relief above 5 crore: tax plus surcharge may exceed the
                                // tax at exactly 5 crore only by the income above 5 crore.
                                // Compare3 plus Compare3 * crate2 stands for that
                                // tax-plus-surcharge at the threshold.
                                double firstslab = Math.Round(Compare3 * crate2, 0, MidpointRounding.AwayFromZero);
                                // Example, old regime, default category, income 50,100,000, tax
                                // 14,850,000: firstslab = 3,703,125, so the ceiling is 14,812,500
                                // + 3,703,125 + 100,000 = 18,615,625. A surcharge of 5,494,500
                                // gives 20,344,500, which is 1,728,875 over, so Surcharge becomes
                                // 3,765,625.
                                double x_minus_y = TaxableAmount - fiveCrore;
                                // In this method the surcharge is always surcharge2 times the tax
                                // after rebate; the band only decides which ceiling limits it.
                                double slabtax_x_minus_y = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                                double newsurcharge = slabtax_x_minus_y + TaxOnSlabsTotal;
                                double totaltaxwithsurcharge = Compare3 + firstslab;
                                totaltaxwithsurcharge = totaltaxwithsurcharge + x_minus_y;

                                // Surcharge is cut by the amount tax plus surcharge goes over the
                                // relief ceiling. Example: surcharge 100, tax+surcharge 1000,
                                // ceiling 950 gives a surcharge of 50.
                                if (newsurcharge > totaltaxwithsurcharge)
                                    Surcharge = slabtax_x_minus_y - (newsurcharge - totaltaxwithsurcharge);
                                else
                                    Surcharge = slabtax_x_minus_y;
                            }
                            else if (TaxableAmount > twoCrore)
                            {
                                // Above 20,000,000 the ceiling is Compare2 plus 0.15 of Compare2
                                // plus the income above 20,000,000. Because the branch tests only
                                // income, AsstId 13 and 14 reach it with surcharge2 still at 0.15.
                                double firstslab = Math.Round(Compare2 * crate1, 0, MidpointRounding.AwayFromZero);
                                double x_minus_y = TaxableAmount - twoCrore;
                                // A negative tax after rebate gives a negative surcharge here as
                                // well, since nothing floors it.
                                double slabtax_x_minus_y = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                                double newsurcharge = slabtax_x_minus_y + TaxOnSlabsTotal;
                                double totaltaxwithsurcharge = Compare2 + firstslab;
                                totaltaxwithsurcharge = totaltaxwithsurcharge + x_minus_y;

                                if (newsurcharge > totaltaxwithsurcharge)
                                    Surcharge = slabtax_x_minus_y - (newsurcharge - totaltaxwithsurcharge);
                                else
                                    Surcharge = slabtax_x_minus_y;
                            }
                            else if (TaxableAmount > slabtax)
                            {
                                // The relief base for the 1-2 crore band multiplies Compare1 by
                                // crate (0.1), which is the surcharge rate at the 1 crore
                                // threshold.
                                double firstslab = Math.Round(Compare1 * crate, 0, MidpointRounding.AwayFromZero);
                                // The ceiling adds the full income above 10,000,000, so it grows
                                // one for one with income while the surcharge grows at only
                                // surcharge2 times the tax.
                                double x_minus_y = TaxableAmount - slabtax;
                                double slabtax_x_minus_y = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                                double newsurcharge = slabtax_x_minus_y + TaxOnSlabsTotal;
                                double totaltaxwithsurcharge = Compare1 + firstslab;
                                totaltaxwithsurcharge = totaltaxwithsurcharge + x_minus_y;

                                if (newsurcharge > totaltaxwithsurcharge)
                                    Surcharge = slabtax_x_minus_y - (newsurcharge - totaltaxwithsurcharge);
                                else
                                    Surcharge = slabtax_x_minus_y;
                            }
                            else
                            {
                                // This branch covers income above 50 lakh up to 1 crore. Surcharge
                                // is the lower of the normal surcharge and the income above the
                                // threshold less the top slab rate on that excess. Example:
                                // 5,010,000 at 30% gives excess 10000, less 3000, so surcharge is
                                // capped at 7000.
                                double normalsurcharge = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                                // surchargeThreshold here is always 5,000,000, since only the
                                // first band test can set it for income at or below 10,000,000.
                                Newoldregimedifference = TaxableAmount - surchargeThreshold;
                                topSlabRate = Convert.ToDouble(dstblSLAB.Tables[0].Rows[dstblSLAB.Tables[0].Rows.Count - 1]["TAX_RATE"]);
                                // The top slab rate comes from the last row returned, so this
                                // relies on the ORDER BY TAX_SLAB_ID order putting the highest
                                // slab last.
                                taxAboveThreshold = Math.Round(topSlabRate / 100 * Newoldregimedifference, 0, MidpointRounding.AwayFromZero);
                                finalprofit = Newoldregimedifference - taxAboveThreshold;

                                if (finalprofit >= normalsurcharge)
                                    Surcharge = normalsurcharge;
                                else
                                    Surcharge = finalprofit;
                            }
                        }
                    }
                    else
                    {
                        // AsstId 9 to 12 add surcharge only above 10,000,000; at or below it
                        // Surcharge stays 0.
                        if (TaxableAmount > slabtax)
                        {
                            // Rates for income above 1 crore: 0.1 up to AsstId 10, 0.12 for 11,
                            // and 0.15 from 12.
                            if (AsstId >= 11)
                            {
                                if (AsstId >= 12)
                                    surcharge2 = 0.15;
                                else
                                    surcharge2 = 0.12;
                            }
                            // The normal surcharge is kept in TaxOnTotalIncome here, where the
                            // banded branch uses normalsurcharge.
                            TaxOnTotalIncome = Math.Round(surcharge2 * TaxOnSlabsTotal, 0, MidpointRounding.AwayFromZero);
                            // Example at AsstId 12: income 10,100,000 with tax 2,900,000 gives
                            // 435,000; the excess of 100,000 less 30% is 70,000, which is lower
                            // and becomes the surcharge.
                            Newoldregimedifference = TaxableAmount - slabtax;
                            topSlabRate = Convert.ToDouble(dstblSLAB.Tables[0].Rows[dstblSLAB.Tables[0].Rows.Count - 1]["TAX_RATE"]);
                            taxAboveThreshold = Math.Round(topSlabRate / 100 * Newoldregimedifference, 0, MidpointRounding.AwayFromZero);
                            finalprofit = Newoldregimedifference - taxAboveThreshold;

                            if (finalprofit >= TaxOnTotalIncome)
                                Surcharge = TaxOnTotalIncome;
                            else
                                Surcharge = finalprofit;
                        }
                    }
                }

                // From AsstId 14 cess is a single 4% on tax plus surcharge. Earlier years add 2%
                // and 1%, each rounded separately, so the total can differ by a rupee from
                // rounding 3% in one step.
                if (AsstId >= 14)
                {
                    // rate1 is reassigned here, so the 2% value set at the top never applies from
                    // AsstId 14.
                    rate1 = 4;
                    ECess = Math.Round((TaxOnSlabsTotal + Surcharge) * rate1 / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    ECess = Math.Round((TaxOnSlabsTotal + Surcharge) * rate1 / 100, 0, MidpointRounding.AwayFromZero);
                    ECess += Math.Round((TaxOnSlabsTotal + Surcharge) * rate / 100, 0, MidpointRounding.AwayFromZero);
                }

                // A rebate larger than the tax leaves the base negative. Cess is floored at 0, but
                // the returned tax is not floored.
                if (ECess < 0) ECess = 0;

                // This UPDATE has no WHERE clause, so every slab row gets the same surcharge, cess
                // and credit totals.
                strSQL = "UPDATE " + T_tblTEMP_TAX_SLAB_SUMMARY + " SET SURCHARGE_AMOUNT       = " + Surcharge + "," +
                    "     EDUCATION_CESS_AMOUNT  = " + ECess + "," +
                    "     TAX_CREDIT_AMOUNT      = " + CredutRebate;
                // The UPDATE runs before the INSERT ... SELECT below, so the higher slabs appended
                // next carry no surcharge, cess or credit amounts.
                dmlService.J_ExecSql(strSQL);

                // Slabs starting at or above the income are appended with range and rates only, so
                // the breakdown lists every slab while AMOUNT_TAX and SLAB_WISE_TAX_AMOUNT stay
                // empty for them.
                strSQL = "INSERT INTO " + T_tblTEMP_TAX_SLAB_SUMMARY + "(" +
                    "        INCOME_FROM," +
                    "        INCOME_TO," +
                    "        TAX_RATE," +
                    "        EDUCATION_CESS_RATE) SELECT INCOME_FROM," +
                    "        INCOME_TO," +
                    "        TAX_RATE," +
                    "        EDUCATION_CESS_RATE" +
                    " FROM   MST_INCOME_TAX_SLAB " +
                    "WHERE  MST_INCOME_TAX_SLAB.CATEGORY    = '" + sqlCategory + "' " +
                    "AND   MST_INCOME_TAX_SLAB.ASST_ID      =  " + AsstId + " " +
                    "AND   MST_INCOME_TAX_SLAB.INCOME_FROM >=  " + TaxableAmount + " " +
                    "AND   MST_INCOME_TAX_SLAB.SECTION_115BAC_FLAG = " + iSection115BAC + " ";
                dmlService.J_ExecSql(strSQL);

                // The value returned is tax after rebate, before surcharge and cess, and includes
                // any last-slab marginal relief cap.
                return TaxOnSlabsTotal;
            }
            catch (Exception ex)
            {
                // Any failure, including a database error, shows the message and returns 0, which
                // looks the same as a zero-tax result to the caller.
                cmnService.J_UserMessage(ex.Message);
                return 0;
            }
        }
    }
}
