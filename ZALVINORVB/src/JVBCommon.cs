/*
 * Decides whether a keystroke may enter a TextBox, given the key's character code, a
 * comma-separated spec such as "N,10,2" and an optional minus flag. The spec is split into a type
 * letter, a maximum length and a decimal count. Letter V allows any key up to the length. Letter N
 * allows only digits, backspace and, when decimals are set, one dot. The box's text, selection and
 * caret are only read, and the method returns true to accept the key.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace ZALVINOR.VB
{
    public class JVBCommon
    {
        /// <summary>
        /// KeyAscii holds ASCII codes: 8 is backspace, 45 minus, 46 dot and 48 to 57 the digits.
        /// strMINUS_Y_N must equal "Y" exactly, by case-sensitive binary compare, to permit a
        /// leading minus.
        /// </summary>
        public bool gTextBoxValidation(int KeyAscii, string DataTypeMaxLengthDecimalPoint, TextBox TXTBOX, string strMINUS_Y_N = "")
        {
            bool gTextBoxValidation = false;
            string strDEC2, strDIG;
            string strDEC1;
            var strARRAY = DataTypeMaxLengthDecimalPoint;
            // Traced for "N,10,2": intSTART is 2 and strDIGIT is "10,2". The comma found in
            // strDIGIT at 3, plus intSTART, gives intEND 5, the second comma's position in the
            // full spec.
            int intSTART = Strings.InStr(1, strARRAY, ",");
            var strDIGIT = Strings.Mid(strARRAY, intSTART + 1, Strings.Len(strARRAY) - intSTART);
            int intEND = Strings.InStr(intSTART, strDIGIT, ",");
            intEND = checked(intEND + intSTART);
            // Only the first character is taken as the type letter.
            strDIG = Strings.Mid(strARRAY, 1, 1);
            // strDEC1 is the text between the commas ("10") and strDEC2 everything after the
            // second comma ("2"). Val returns 0 for non-numeric text, so an empty decimal part
            // counts as zero decimals.
            strDEC1 = StringType.FromDouble(Conversion.Val(Strings.Mid(strARRAY, intSTART + 1, intEND - (intSTART + 1))));
            strDEC2 = StringType.FromDouble(Conversion.Val(Strings.Right(strARRAY, checked(Strings.Len(strARRAY) - intEND))));
            // V type: any character is accepted, limited only by the maximum length.
            if (StringType.StrCmp(Strings.UCase(strDIG), "V", false) == 0)
            {
                // A non-empty selection will be replaced by the key, so the key is accepted
                // whatever the current length.
                if ((Strings.Len(TXTBOX.Text) >= Strings.Len(TXTBOX.SelectedText) & Strings.Len(TXTBOX.SelectedText) > 0))
                    gTextBoxValidation = true;
                else
                {

                    // At or beyond the maximum length only backspace passes, so the text can
                    // shrink but not grow.
                    if (Strings.Len(TXTBOX.Text) >= DoubleType.FromString(strDEC1))
                    {

                        if (KeyAscii == 8)
                        {
                            gTextBoxValidation = true;
                        }
                        else
                        {
                            gTextBoxValidation = false;
                        }

                    }
                    else
                    {
                        gTextBoxValidation = true;
                    }
                }


            }
            else
            {
                // N with zero decimals: an integer field of digits only.
                if (StringType.StrCmp(Strings.UCase(strDIG), "N", false) == 0 & DoubleType.FromString(strDEC2) == 0.0)
                {
                    // A minus passes only with the caret at position 0. Anywhere else it falls
                    // through to the digit checks below, which reject it.
                    if (StringType.StrCmp(strMINUS_Y_N, "Y", false) == 0)
                    {
                        if (KeyAscii == 45)
                        {
                            if (TXTBOX.SelectionStart == 0)
                            {
                                gTextBoxValidation = true;
                                return gTextBoxValidation;
                            }
                        }
                    }
                    if ((Strings.Len(TXTBOX.Text) >= Strings.Len(TXTBOX.SelectedText) & Strings.Len(TXTBOX.SelectedText) > 0))
                    {
                        // Since & binds tighter than |, this reads as digit or backspace.
                        if (KeyAscii >= 48 & KeyAscii <= 57 | KeyAscii == 8)
                        {
                            gTextBoxValidation = true;
                        }
                        else
                        {
                            gTextBoxValidation = false;
                        }
                    }
                    else
                    {
                        // For "N,5,0" and text "12345", length 5 reaches the limit, so only
                        // backspace is allowed.
                        if (Strings.Len(TXTBOX.Text) >= DoubleType.FromString(strDEC1))
                        {

                            if (KeyAscii == 8)
                            {
                                gTextBoxValidation = true;
                            }
                            else
                            {
                                gTextBoxValidation = false;
                            }

                        }
                        else
                        {

                            if (KeyAscii >= 48 & KeyAscii <= 57 | KeyAscii == 8)
                            {
                                gTextBoxValidation = true;
                            }
                            else
                            {
                                gTextBoxValidation = false;
                            }
                        }
                    }
                }
                else if (StringType.StrCmp(Strings.UCase(strDIG), "N", false) == 0)
                {
                    // Decimal field: the minus rule is the same as in the integer branch above.
                    if (StringType.StrCmp(strMINUS_Y_N, "Y", false) == 0)
                    {
                        if (KeyAscii == 45)
                        {
                            if (TXTBOX.SelectionStart == 0)
                            {
                                gTextBoxValidation = true;
                                return gTextBoxValidation;
                            }
                        }
                    }
                    if ((Strings.Len(TXTBOX.Text) >= Strings.Len(TXTBOX.SelectedText) & Strings.Len(TXTBOX.SelectedText) > 0))
                    {
                        if (KeyAscii >= 48 & KeyAscii <= 57)
                        {
                            // InStr gives the dot's 1-based position or 0, while SelectionStart is
                            // 0-based. So SelectionStart >= scanIndex means the caret sits after
                            // the dot: for "12.3" the dot is at 3, and a caret at 3 is right after
                            // it.
                            int scanIndex = Strings.InStr(Strings.Trim(TXTBOX.Text), ".");
                            if (scanIndex > 0)
                            {
                                if (TXTBOX.SelectionStart >= scanIndex)
                                {
                                    gTextBoxValidation = true;
                                }
                                else
                                {
                                    // Before the dot, scanIndex - 1 is the count of integer
                                    // digits. With a selection being replaced, "N,10,2" accepts a
                                    // digit while fewer than 9 integer digits exist, one more than
                                    // the no-selection branch allows.
                                    if (scanIndex - 1d < DoubleType.FromString(strDEC1) + 1.0 - DoubleType.FromString(strDEC2))
                                    {
                                        gTextBoxValidation = true;
                                    }
                                    else
                                    {
                                        gTextBoxValidation = false;
                                    }
                                }
                            }
                            else if (Strings.Len(TXTBOX.Text) < DoubleType.FromString(strDEC1) + 1.0 - DoubleType.FromString(strDEC2))
                            {
                                gTextBoxValidation = true;
                            }
                            else
                            {
                                gTextBoxValidation = false;
                            }

                        }
                        else
                        {
                            if (KeyAscii == 8)
                            {
                                gTextBoxValidation = true;
                            }
                            else
                            {
                                if (KeyAscii == 46)
                                {
                                    // A dot is accepted when the selection contains the existing
                                    // dot. If the text already has a dot outside the selection,
                                    // the key is rejected, and otherwise the result keeps its
                                    // initial false.
                                    if (Strings.Len(TXTBOX.Text) >= Strings.Len(TXTBOX.SelectedText) & Strings.InStr(TXTBOX.SelectedText, ".") > 0)
                                        gTextBoxValidation = true;
                                    else if (Strings.InStr(Strings.Trim(TXTBOX.Text), ".") > 0)
                                        gTextBoxValidation = false;
                                }
                                else
                                {
                                    gTextBoxValidation = false;
                                }
                            }

                        }
                    }
                    else
                    {
                        // This check is strictly greater, so text exactly at the maximum length
                        // still goes on to the per-part limits below.
                        if (Strings.Len(TXTBOX.Text) > DoubleType.FromString(strDEC1))
                        {
                            if (KeyAscii == 8)
                            {
                                gTextBoxValidation = true;
                            }
                            else
                            {
                                gTextBoxValidation = false;
                            }
                        }
                        else
                        {
                            if (KeyAscii >= 48 & KeyAscii <= 57)
                            {
                                // The dot splits the text into integer and fraction parts, each
                                // checked against its own cap. Without a dot, the whole length
                                // counts as integer digits.
                                int scanIndex = Strings.InStr(Strings.Trim(TXTBOX.Text), ".");
                                if (scanIndex > 0)
                                {
                                    if (TXTBOX.SelectionStart >= scanIndex)
                                    {
                                        // Fraction digits are capped at the decimal count. With
                                        // the dot at 3 and two decimals, "12.3" (length 4 < 5)
                                        // takes another digit but "12.34" (length 5) does not.
                                        if (Strings.Len(TXTBOX.Text) < scanIndex + DoubleType.FromString(strDEC2))
                                        {
                                            gTextBoxValidation = true;
                                        }
                                        else
                                        {
                                            gTextBoxValidation = false;
                                        }
                                    }
                                    else
                                    {
                                        // Integer digits are capped at maximum length minus
                                        // decimals, so "N,10,2" accepts a new digit before the dot
                                        // only while fewer than 8 are present.
                                        if (scanIndex - 1d < DoubleType.FromString(strDEC1) - DoubleType.FromString(strDEC2))
                                        {
                                            gTextBoxValidation = true;
                                        }
                                        else
                                        {
                                            gTextBoxValidation = false;
                                        }
                                    }
                                }
                                else if (Strings.Len(TXTBOX.Text) < DoubleType.FromString(strDEC1) - DoubleType.FromString(strDEC2))
                                {
                                    gTextBoxValidation = true;
                                }
                                else
                                {
                                    gTextBoxValidation = false;
                                }
                            }
                            else
                            {
                                if (KeyAscii == 8)
                                {
                                    gTextBoxValidation = true;
                                }
                                else
                                {
                                    if (KeyAscii == 46)
                                    {
                                        // Only one dot is allowed. With no selection, the first
                                        // dot typed is accepted wherever the caret is.
                                        if (Strings.InStr(Strings.Trim(TXTBOX.Text), ".") > 0)
                                        {
                                            gTextBoxValidation = false;
                                        }
                                        else
                                        {
                                            gTextBoxValidation = true;
                                        }
                                    }
                                    else
                                    {
                                        gTextBoxValidation = false;
                                    }
                                }

                            }
                        }


                    }
                }

            }

            // Type letters other than V or N reach here with the initial false, so every key is
            // rejected for them.
            return gTextBoxValidation;
        }
    }
}
