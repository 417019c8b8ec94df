/*
 * Declares a nested int enum inside the partial RptDialog form, giving names to nine positions
 * numbered zero to eight.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Resources;
using TDSMAN;
using TDSMAN.Classes;
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TDSMAN.FormRpt
{
    /// <summary>
    /// Summary description for RptDialog.
    /// </summary>
    public partial class RptDialog : System.Windows.Forms.Form
    {
        //Panel Names
        public enum enmPanelIndex :int
        {
            /// <summary>
            /// Values are implicit and follow declaration order from zero, so eDisplayText is 0 and
            /// eDateTime is 8; inserting or reordering a member shifts every later value.
            /// </summary>
            eDisplayText,
            eLTD,
            eFAYear,
            eBranchName,
            eServerName,
            eDatabase,
            eUserName,
            eProgressBar,
            eDateTime
        };
    }
}
