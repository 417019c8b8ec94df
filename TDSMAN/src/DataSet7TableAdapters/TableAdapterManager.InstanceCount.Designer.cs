#pragma warning disable 1591

namespace TDSMAN.DataSet7TableAdapters {
    
    
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public int TableAdapterInstanceCount {
            get {
                int count = 0;
                if ((this._cOR_HDR_BATCHTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_BATCH_3CDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_CHALLANTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_CHALLAN_3CDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_COMPANYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_COMPANY_3CDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_DEDUCTEE_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_DEDUCTEE_DETAILS_3CDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_SALARY_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_SALARY_DETAILS_194PTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_HDR_SALARY_DETAILS_3CDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_TRN_CHALLANTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_TRN_COMPANYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_TRN_DEDUCTEE_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_TRN_SALARY_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._cOR_TRN_SALARY_DETAILS_194PTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_ASSESSMENTTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_AUTO_BACKUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_BOOKMARK_DETAILTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_CATEGORYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_CIT_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_COLLECTIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_COMPANYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_COUNTRYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_DEDUCTEETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_EMAIL_CERTIFICATESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_EMPLOYEETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_EMPLOYEE_GROUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_GROUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_INCOME_TAX_SLABTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_IT_BSR_CODESTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_IT_CHALLAN_DETAILTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_IT_CHALLAN_HEADERTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_MENU_CHILDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_MENU_PARENTTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_MINISTRYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_MINOR_HEADTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_MONTHTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_NEW_UPDATETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_NONSALARY_TAX_SLABTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_QUICK_LINKSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_REASONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_REMITTANCETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_SECTIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_SECTION_REMITTANCETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_SETUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_STATETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_TAN_AADHAARTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_TAN_ACCOUNTTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_TDS_APPLICABILITYTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_TDS_NONSALARY_SLABTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._mST_VERIFIED_PANTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._pAR_3CD_GRIDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._pAR_DTAA_RATETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._pAR_NON_DTAA_RATETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._pAR_SECTION_REASONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sYS_EMAIL_FORMATTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sYS_EMAIL_SETUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_CHALLAN_CONTROL_TOTALS_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_CHALLAN_DETAILS_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_CHALLAN_DETAILS_REPORT_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_CHALLAN_DETAILS_REPORT_QUERY_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_ERR_VALIDATION_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_HTML_ERR_FILE_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_INVALID_PANTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_INVALID_PAN_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_MST_DEDUCTEE_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_PREDICT_SHORT_DED_CORR_SD1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_PREDICT_SHORT_DED_SD_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_REPORT_GRID_ITEMS_SELECTEDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_REPORT_GRID_ITEMS_SELECTED_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_STACK_BASIC_INFOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_TAX_REGIME_COMPARISION_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_TAX_SLAB_SUMMARY_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_VALID_INOPERATIVE_PAN_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tEMP_VALID_PAN_1TableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_BACKUPTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_BASIC_INFOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_CHALLANTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_COMPANY_INFOTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_DEDUCTEE_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_EMAIL_DETAIL_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_EMAIL_HEADER_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_FILE_GENERATION_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_LAST_NSDLTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_LAST_WORKEDTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_NSDL_DOWNLOADTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_QUICK_LINKS_VISIBLETableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_SALARY_DETAILSTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_SALARY_DETAILS_194PTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TAN_USERTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TDS_IMPORT_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TRACES_INBOX_DETAIL_ACTIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TRACES_INBOX_DETAIL_NO_ACTIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TRACES_INBOX_HEADER_ACTIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TRACES_INBOX_HEADER_NO_ACTIONTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_TRACES_PAN_VERIFICATION_LOGTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._tRN_USER_MENU_ACCESSTableAdapter != null)) {
                    count = (count + 1);
                }
                return count;
            }
        }
    }
}

#pragma warning restore 1591
