namespace TDSMAN.DataSet7TableAdapters {
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microso" +
        "ft.VSDesigner, Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
        "a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapterManager")]
    public partial class TableAdapterManager : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.IDbConnection Connection {
            get {
                if ((this._connection != null)) {
                    return this._connection;
                }
                if (((this._cOR_HDR_BATCHTableAdapter != null) 
                            && (this._cOR_HDR_BATCHTableAdapter.Connection != null))) {
                    return this._cOR_HDR_BATCHTableAdapter.Connection;
                }
                if (((this._cOR_HDR_BATCH_3CDTableAdapter != null) 
                            && (this._cOR_HDR_BATCH_3CDTableAdapter.Connection != null))) {
                    return this._cOR_HDR_BATCH_3CDTableAdapter.Connection;
                }
                if (((this._cOR_HDR_CHALLANTableAdapter != null) 
                            && (this._cOR_HDR_CHALLANTableAdapter.Connection != null))) {
                    return this._cOR_HDR_CHALLANTableAdapter.Connection;
                }
                if (((this._cOR_HDR_CHALLAN_3CDTableAdapter != null) 
                            && (this._cOR_HDR_CHALLAN_3CDTableAdapter.Connection != null))) {
                    return this._cOR_HDR_CHALLAN_3CDTableAdapter.Connection;
                }
                if (((this._cOR_HDR_COMPANYTableAdapter != null) 
                            && (this._cOR_HDR_COMPANYTableAdapter.Connection != null))) {
                    return this._cOR_HDR_COMPANYTableAdapter.Connection;
                }
                if (((this._cOR_HDR_COMPANY_3CDTableAdapter != null) 
                            && (this._cOR_HDR_COMPANY_3CDTableAdapter.Connection != null))) {
                    return this._cOR_HDR_COMPANY_3CDTableAdapter.Connection;
                }
                if (((this._cOR_HDR_DEDUCTEE_DETAILSTableAdapter != null) 
                            && (this._cOR_HDR_DEDUCTEE_DETAILSTableAdapter.Connection != null))) {
                    return this._cOR_HDR_DEDUCTEE_DETAILSTableAdapter.Connection;
                }
                if (((this._cOR_HDR_DEDUCTEE_DETAILS_3CDTableAdapter != null) 
                            && (this._cOR_HDR_DEDUCTEE_DETAILS_3CDTableAdapter.Connection != null))) {
                    return this._cOR_HDR_DEDUCTEE_DETAILS_3CDTableAdapter.Connection;
                }
                if (((this._cOR_HDR_SALARY_DETAILSTableAdapter != null) 
                            && (this._cOR_HDR_SALARY_DETAILSTableAdapter.Connection != null))) {
                    return this._cOR_HDR_SALARY_DETAILSTableAdapter.Connection;
                }
                if (((this._cOR_HDR_SALARY_DETAILS_194PTableAdapter != null) 
                            && (this._cOR_HDR_SALARY_DETAILS_194PTableAdapter.Connection != null))) {
                    return this._cOR_HDR_SALARY_DETAILS_194PTableAdapter.Connection;
                }
                if (((this._cOR_HDR_SALARY_DETAILS_3CDTableAdapter != null) 
                            && (this._cOR_HDR_SALARY_DETAILS_3CDTableAdapter.Connection != null))) {
                    return this._cOR_HDR_SALARY_DETAILS_3CDTableAdapter.Connection;
                }
                if (((this._cOR_TRN_CHALLANTableAdapter != null) 
                            && (this._cOR_TRN_CHALLANTableAdapter.Connection != null))) {
                    return this._cOR_TRN_CHALLANTableAdapter.Connection;
                }
                if (((this._cOR_TRN_COMPANYTableAdapter != null) 
                            && (this._cOR_TRN_COMPANYTableAdapter.Connection != null))) {
                    return this._cOR_TRN_COMPANYTableAdapter.Connection;
                }
                if (((this._cOR_TRN_DEDUCTEE_DETAILSTableAdapter != null) 
                            && (this._cOR_TRN_DEDUCTEE_DETAILSTableAdapter.Connection != null))) {
                    return this._cOR_TRN_DEDUCTEE_DETAILSTableAdapter.Connection;
                }
                if (((this._cOR_TRN_SALARY_DETAILSTableAdapter != null) 
                            && (this._cOR_TRN_SALARY_DETAILSTableAdapter.Connection != null))) {
                    return this._cOR_TRN_SALARY_DETAILSTableAdapter.Connection;
                }
                if (((this._cOR_TRN_SALARY_DETAILS_194PTableAdapter != null) 
                            && (this._cOR_TRN_SALARY_DETAILS_194PTableAdapter.Connection != null))) {
                    return this._cOR_TRN_SALARY_DETAILS_194PTableAdapter.Connection;
                }
                if (((this._mST_ASSESSMENTTableAdapter != null) 
                            && (this._mST_ASSESSMENTTableAdapter.Connection != null))) {
                    return this._mST_ASSESSMENTTableAdapter.Connection;
                }
                if (((this._mST_AUTO_BACKUPTableAdapter != null) 
                            && (this._mST_AUTO_BACKUPTableAdapter.Connection != null))) {
                    return this._mST_AUTO_BACKUPTableAdapter.Connection;
                }
                if (((this._mST_BOOKMARK_DETAILTableAdapter != null) 
                            && (this._mST_BOOKMARK_DETAILTableAdapter.Connection != null))) {
                    return this._mST_BOOKMARK_DETAILTableAdapter.Connection;
                }
                if (((this._mST_CATEGORYTableAdapter != null) 
                            && (this._mST_CATEGORYTableAdapter.Connection != null))) {
                    return this._mST_CATEGORYTableAdapter.Connection;
                }
                if (((this._mST_CIT_DETAILSTableAdapter != null) 
                            && (this._mST_CIT_DETAILSTableAdapter.Connection != null))) {
                    return this._mST_CIT_DETAILSTableAdapter.Connection;
                }
                if (((this._mST_COLLECTIONTableAdapter != null) 
                            && (this._mST_COLLECTIONTableAdapter.Connection != null))) {
                    return this._mST_COLLECTIONTableAdapter.Connection;
                }
                if (((this._mST_COMPANYTableAdapter != null) 
                            && (this._mST_COMPANYTableAdapter.Connection != null))) {
                    return this._mST_COMPANYTableAdapter.Connection;
                }
                if (((this._mST_COUNTRYTableAdapter != null) 
                            && (this._mST_COUNTRYTableAdapter.Connection != null))) {
                    return this._mST_COUNTRYTableAdapter.Connection;
                }
                if (((this._mST_DEDUCTEETableAdapter != null) 
                            && (this._mST_DEDUCTEETableAdapter.Connection != null))) {
                    return this._mST_DEDUCTEETableAdapter.Connection;
                }
                if (((this._mST_EMAIL_CERTIFICATESTableAdapter != null) 
                            && (this._mST_EMAIL_CERTIFICATESTableAdapter.Connection != null))) {
                    return this._mST_EMAIL_CERTIFICATESTableAdapter.Connection;
                }
                if (((this._mST_EMPLOYEETableAdapter != null) 
                            && (this._mST_EMPLOYEETableAdapter.Connection != null))) {
                    return this._mST_EMPLOYEETableAdapter.Connection;
                }
                if (((this._mST_EMPLOYEE_GROUPTableAdapter != null) 
                            && (this._mST_EMPLOYEE_GROUPTableAdapter.Connection != null))) {
                    return this._mST_EMPLOYEE_GROUPTableAdapter.Connection;
                }
                if (((this._mST_GROUPTableAdapter != null) 
                            && (this._mST_GROUPTableAdapter.Connection != null))) {
                    return this._mST_GROUPTableAdapter.Connection;
                }
                if (((this._mST_INCOME_TAX_SLABTableAdapter != null) 
                            && (this._mST_INCOME_TAX_SLABTableAdapter.Connection != null))) {
                    return this._mST_INCOME_TAX_SLABTableAdapter.Connection;
                }
                if (((this._mST_IT_BSR_CODESTableAdapter != null) 
                            && (this._mST_IT_BSR_CODESTableAdapter.Connection != null))) {
                    return this._mST_IT_BSR_CODESTableAdapter.Connection;
                }
                if (((this._mST_IT_CHALLAN_DETAILTableAdapter != null) 
                            && (this._mST_IT_CHALLAN_DETAILTableAdapter.Connection != null))) {
                    return this._mST_IT_CHALLAN_DETAILTableAdapter.Connection;
                }
                if (((this._mST_IT_CHALLAN_HEADERTableAdapter != null) 
                            && (this._mST_IT_CHALLAN_HEADERTableAdapter.Connection != null))) {
                    return this._mST_IT_CHALLAN_HEADERTableAdapter.Connection;
                }
                if (((this._mST_MENU_CHILDTableAdapter != null) 
                            && (this._mST_MENU_CHILDTableAdapter.Connection != null))) {
                    return this._mST_MENU_CHILDTableAdapter.Connection;
                }
                if (((this._mST_MENU_PARENTTableAdapter != null) 
                            && (this._mST_MENU_PARENTTableAdapter.Connection != null))) {
                    return this._mST_MENU_PARENTTableAdapter.Connection;
                }
                if (((this._mST_MINISTRYTableAdapter != null) 
                            && (this._mST_MINISTRYTableAdapter.Connection != null))) {
                    return this._mST_MINISTRYTableAdapter.Connection;
                }
                if (((this._mST_MINOR_HEADTableAdapter != null) 
                            && (this._mST_MINOR_HEADTableAdapter.Connection != null))) {
                    return this._mST_MINOR_HEADTableAdapter.Connection;
                }
                if (((this._mST_MONTHTableAdapter != null) 
                            && (this._mST_MONTHTableAdapter.Connection != null))) {
                    return this._mST_MONTHTableAdapter.Connection;
                }
                if (((this._mST_NEW_UPDATETableAdapter != null) 
                            && (this._mST_NEW_UPDATETableAdapter.Connection != null))) {
                    return this._mST_NEW_UPDATETableAdapter.Connection;
                }
                if (((this._mST_NONSALARY_TAX_SLABTableAdapter != null) 
                            && (this._mST_NONSALARY_TAX_SLABTableAdapter.Connection != null))) {
                    return this._mST_NONSALARY_TAX_SLABTableAdapter.Connection;
                }
                if (((this._mST_QUICK_LINKSTableAdapter != null) 
                            && (this._mST_QUICK_LINKSTableAdapter.Connection != null))) {
                    return this._mST_QUICK_LINKSTableAdapter.Connection;
                }
                if (((this._mST_REASONTableAdapter != null) 
                            && (this._mST_REASONTableAdapter.Connection != null))) {
                    return this._mST_REASONTableAdapter.Connection;
                }
                if (((this._mST_REMITTANCETableAdapter != null) 
                            && (this._mST_REMITTANCETableAdapter.Connection != null))) {
                    return this._mST_REMITTANCETableAdapter.Connection;
                }
                if (((this._mST_SECTIONTableAdapter != null) 
                            && (this._mST_SECTIONTableAdapter.Connection != null))) {
                    return this._mST_SECTIONTableAdapter.Connection;
                }
                if (((this._mST_SECTION_REMITTANCETableAdapter != null) 
                            && (this._mST_SECTION_REMITTANCETableAdapter.Connection != null))) {
                    return this._mST_SECTION_REMITTANCETableAdapter.Connection;
                }
                if (((this._mST_SETUPTableAdapter != null) 
                            && (this._mST_SETUPTableAdapter.Connection != null))) {
                    return this._mST_SETUPTableAdapter.Connection;
                }
                if (((this._mST_STATETableAdapter != null) 
                            && (this._mST_STATETableAdapter.Connection != null))) {
                    return this._mST_STATETableAdapter.Connection;
                }
                if (((this._mST_TAN_AADHAARTableAdapter != null) 
                            && (this._mST_TAN_AADHAARTableAdapter.Connection != null))) {
                    return this._mST_TAN_AADHAARTableAdapter.Connection;
                }
                if (((this._mST_TAN_ACCOUNTTableAdapter != null) 
                            && (this._mST_TAN_ACCOUNTTableAdapter.Connection != null))) {
                    return this._mST_TAN_ACCOUNTTableAdapter.Connection;
                }
                if (((this._mST_TDS_APPLICABILITYTableAdapter != null) 
                            && (this._mST_TDS_APPLICABILITYTableAdapter.Connection != null))) {
                    return this._mST_TDS_APPLICABILITYTableAdapter.Connection;
                }
                if (((this._mST_TDS_NONSALARY_SLABTableAdapter != null) 
                            && (this._mST_TDS_NONSALARY_SLABTableAdapter.Connection != null))) {
                    return this._mST_TDS_NONSALARY_SLABTableAdapter.Connection;
                }
                if (((this._mST_VERIFIED_PANTableAdapter != null) 
                            && (this._mST_VERIFIED_PANTableAdapter.Connection != null))) {
                    return this._mST_VERIFIED_PANTableAdapter.Connection;
                }
                if (((this._pAR_3CD_GRIDTableAdapter != null) 
                            && (this._pAR_3CD_GRIDTableAdapter.Connection != null))) {
                    return this._pAR_3CD_GRIDTableAdapter.Connection;
                }
                if (((this._pAR_DTAA_RATETableAdapter != null) 
                            && (this._pAR_DTAA_RATETableAdapter.Connection != null))) {
                    return this._pAR_DTAA_RATETableAdapter.Connection;
                }
                if (((this._pAR_NON_DTAA_RATETableAdapter != null) 
                            && (this._pAR_NON_DTAA_RATETableAdapter.Connection != null))) {
                    return this._pAR_NON_DTAA_RATETableAdapter.Connection;
                }
                if (((this._pAR_SECTION_REASONTableAdapter != null) 
                            && (this._pAR_SECTION_REASONTableAdapter.Connection != null))) {
                    return this._pAR_SECTION_REASONTableAdapter.Connection;
                }
                if (((this._sYS_EMAIL_FORMATTableAdapter != null) 
                            && (this._sYS_EMAIL_FORMATTableAdapter.Connection != null))) {
                    return this._sYS_EMAIL_FORMATTableAdapter.Connection;
                }
                if (((this._sYS_EMAIL_SETUPTableAdapter != null) 
                            && (this._sYS_EMAIL_SETUPTableAdapter.Connection != null))) {
                    return this._sYS_EMAIL_SETUPTableAdapter.Connection;
                }
                if (((this._tEMP_CHALLAN_CONTROL_TOTALS_1TableAdapter != null) 
                            && (this._tEMP_CHALLAN_CONTROL_TOTALS_1TableAdapter.Connection != null))) {
                    return this._tEMP_CHALLAN_CONTROL_TOTALS_1TableAdapter.Connection;
                }
                if (((this._tEMP_CHALLAN_DETAILS_1TableAdapter != null) 
                            && (this._tEMP_CHALLAN_DETAILS_1TableAdapter.Connection != null))) {
                    return this._tEMP_CHALLAN_DETAILS_1TableAdapter.Connection;
                }
                if (((this._tEMP_CHALLAN_DETAILS_REPORT_1TableAdapter != null) 
                            && (this._tEMP_CHALLAN_DETAILS_REPORT_1TableAdapter.Connection != null))) {
                    return this._tEMP_CHALLAN_DETAILS_REPORT_1TableAdapter.Connection;
                }
                if (((this._tEMP_CHALLAN_DETAILS_REPORT_QUERY_1TableAdapter != null) 
                            && (this._tEMP_CHALLAN_DETAILS_REPORT_QUERY_1TableAdapter.Connection != null))) {
                    return this._tEMP_CHALLAN_DETAILS_REPORT_QUERY_1TableAdapter.Connection;
                }
                if (((this._tEMP_ERR_VALIDATION_1TableAdapter != null) 
                            && (this._tEMP_ERR_VALIDATION_1TableAdapter.Connection != null))) {
                    return this._tEMP_ERR_VALIDATION_1TableAdapter.Connection;
                }
                if (((this._tEMP_HTML_ERR_FILE_1TableAdapter != null) 
                            && (this._tEMP_HTML_ERR_FILE_1TableAdapter.Connection != null))) {
                    return this._tEMP_HTML_ERR_FILE_1TableAdapter.Connection;
                }
                if (((this._tEMP_INVALID_PANTableAdapter != null) 
                            && (this._tEMP_INVALID_PANTableAdapter.Connection != null))) {
                    return this._tEMP_INVALID_PANTableAdapter.Connection;
                }
                if (((this._tEMP_INVALID_PAN_1TableAdapter != null) 
                            && (this._tEMP_INVALID_PAN_1TableAdapter.Connection != null))) {
                    return this._tEMP_INVALID_PAN_1TableAdapter.Connection;
                }
                if (((this._tEMP_MST_DEDUCTEE_1TableAdapter != null) 
                            && (this._tEMP_MST_DEDUCTEE_1TableAdapter.Connection != null))) {
                    return this._tEMP_MST_DEDUCTEE_1TableAdapter.Connection;
                }
                if (((this._tEMP_PREDICT_SHORT_DED_CORR_SD1TableAdapter != null) 
                            && (this._tEMP_PREDICT_SHORT_DED_CORR_SD1TableAdapter.Connection != null))) {
                    return this._tEMP_PREDICT_SHORT_DED_CORR_SD1TableAdapter.Connection;
                }
                if (((this._tEMP_PREDICT_SHORT_DED_SD_1TableAdapter != null) 
                            && (this._tEMP_PREDICT_SHORT_DED_SD_1TableAdapter.Connection != null))) {
                    return this._tEMP_PREDICT_SHORT_DED_SD_1TableAdapter.Connection;
                }
                if (((this._tEMP_REPORT_GRID_ITEMS_SELECTEDTableAdapter != null) 
                            && (this._tEMP_REPORT_GRID_ITEMS_SELECTEDTableAdapter.Connection != null))) {
                    return this._tEMP_REPORT_GRID_ITEMS_SELECTEDTableAdapter.Connection;
                }
                if (((this._tEMP_REPORT_GRID_ITEMS_SELECTED_1TableAdapter != null) 
                            && (this._tEMP_REPORT_GRID_ITEMS_SELECTED_1TableAdapter.Connection != null))) {
                    return this._tEMP_REPORT_GRID_ITEMS_SELECTED_1TableAdapter.Connection;
                }
                if (((this._tEMP_STACK_BASIC_INFOTableAdapter != null) 
                            && (this._tEMP_STACK_BASIC_INFOTableAdapter.Connection != null))) {
                    return this._tEMP_STACK_BASIC_INFOTableAdapter.Connection;
                }
                if (((this._tEMP_TAX_REGIME_COMPARISION_1TableAdapter != null) 
                            && (this._tEMP_TAX_REGIME_COMPARISION_1TableAdapter.Connection != null))) {
                    return this._tEMP_TAX_REGIME_COMPARISION_1TableAdapter.Connection;
                }
                if (((this._tEMP_TAX_SLAB_SUMMARY_1TableAdapter != null) 
                            && (this._tEMP_TAX_SLAB_SUMMARY_1TableAdapter.Connection != null))) {
                    return this._tEMP_TAX_SLAB_SUMMARY_1TableAdapter.Connection;
                }
                if (((this._tEMP_VALID_INOPERATIVE_PAN_1TableAdapter != null) 
                            && (this._tEMP_VALID_INOPERATIVE_PAN_1TableAdapter.Connection != null))) {
                    return this._tEMP_VALID_INOPERATIVE_PAN_1TableAdapter.Connection;
                }
                if (((this._tEMP_VALID_PAN_1TableAdapter != null) 
                            && (this._tEMP_VALID_PAN_1TableAdapter.Connection != null))) {
                    return this._tEMP_VALID_PAN_1TableAdapter.Connection;
                }
                if (((this._tRN_BACKUPTableAdapter != null) 
                            && (this._tRN_BACKUPTableAdapter.Connection != null))) {
                    return this._tRN_BACKUPTableAdapter.Connection;
                }
                if (((this._tRN_BASIC_INFOTableAdapter != null) 
                            && (this._tRN_BASIC_INFOTableAdapter.Connection != null))) {
                    return this._tRN_BASIC_INFOTableAdapter.Connection;
                }
                if (((this._tRN_CHALLANTableAdapter != null) 
                            && (this._tRN_CHALLANTableAdapter.Connection != null))) {
                    return this._tRN_CHALLANTableAdapter.Connection;
                }
                if (((this._tRN_COMPANY_INFOTableAdapter != null) 
                            && (this._tRN_COMPANY_INFOTableAdapter.Connection != null))) {
                    return this._tRN_COMPANY_INFOTableAdapter.Connection;
                }
                if (((this._tRN_DEDUCTEE_DETAILSTableAdapter != null) 
                            && (this._tRN_DEDUCTEE_DETAILSTableAdapter.Connection != null))) {
                    return this._tRN_DEDUCTEE_DETAILSTableAdapter.Connection;
                }
                if (((this._tRN_EMAIL_DETAIL_LOGTableAdapter != null) 
                            && (this._tRN_EMAIL_DETAIL_LOGTableAdapter.Connection != null))) {
                    return this._tRN_EMAIL_DETAIL_LOGTableAdapter.Connection;
                }
                if (((this._tRN_EMAIL_HEADER_LOGTableAdapter != null) 
                            && (this._tRN_EMAIL_HEADER_LOGTableAdapter.Connection != null))) {
                    return this._tRN_EMAIL_HEADER_LOGTableAdapter.Connection;
                }
                if (((this._tRN_FILE_GENERATION_LOGTableAdapter != null) 
                            && (this._tRN_FILE_GENERATION_LOGTableAdapter.Connection != null))) {
                    return this._tRN_FILE_GENERATION_LOGTableAdapter.Connection;
                }
                if (((this._tRN_LAST_NSDLTableAdapter != null) 
                            && (this._tRN_LAST_NSDLTableAdapter.Connection != null))) {
                    return this._tRN_LAST_NSDLTableAdapter.Connection;
                }
                if (((this._tRN_LAST_WORKEDTableAdapter != null) 
                            && (this._tRN_LAST_WORKEDTableAdapter.Connection != null))) {
                    return this._tRN_LAST_WORKEDTableAdapter.Connection;
                }
                if (((this._tRN_NSDL_DOWNLOADTableAdapter != null) 
                            && (this._tRN_NSDL_DOWNLOADTableAdapter.Connection != null))) {
                    return this._tRN_NSDL_DOWNLOADTableAdapter.Connection;
                }
                if (((this._tRN_QUICK_LINKS_VISIBLETableAdapter != null) 
                            && (this._tRN_QUICK_LINKS_VISIBLETableAdapter.Connection != null))) {
                    return this._tRN_QUICK_LINKS_VISIBLETableAdapter.Connection;
                }
                if (((this._tRN_SALARY_DETAILSTableAdapter != null) 
                            && (this._tRN_SALARY_DETAILSTableAdapter.Connection != null))) {
                    return this._tRN_SALARY_DETAILSTableAdapter.Connection;
                }
                if (((this._tRN_SALARY_DETAILS_194PTableAdapter != null) 
                            && (this._tRN_SALARY_DETAILS_194PTableAdapter.Connection != null))) {
                    return this._tRN_SALARY_DETAILS_194PTableAdapter.Connection;
                }
                if (((this._tRN_TAN_USERTableAdapter != null) 
                            && (this._tRN_TAN_USERTableAdapter.Connection != null))) {
                    return this._tRN_TAN_USERTableAdapter.Connection;
                }
                if (((this._tRN_TDS_IMPORT_LOGTableAdapter != null) 
                            && (this._tRN_TDS_IMPORT_LOGTableAdapter.Connection != null))) {
                    return this._tRN_TDS_IMPORT_LOGTableAdapter.Connection;
                }
                if (((this._tRN_TRACES_INBOX_DETAIL_ACTIONTableAdapter != null) 
                            && (this._tRN_TRACES_INBOX_DETAIL_ACTIONTableAdapter.Connection != null))) {
                    return this._tRN_TRACES_INBOX_DETAIL_ACTIONTableAdapter.Connection;
                }
                if (((this._tRN_TRACES_INBOX_DETAIL_NO_ACTIONTableAdapter != null) 
                            && (this._tRN_TRACES_INBOX_DETAIL_NO_ACTIONTableAdapter.Connection != null))) {
                    return this._tRN_TRACES_INBOX_DETAIL_NO_ACTIONTableAdapter.Connection;
                }
                if (((this._tRN_TRACES_INBOX_HEADER_ACTIONTableAdapter != null) 
                            && (this._tRN_TRACES_INBOX_HEADER_ACTIONTableAdapter.Connection != null))) {
                    return this._tRN_TRACES_INBOX_HEADER_ACTIONTableAdapter.Connection;
                }
                if (((this._tRN_TRACES_INBOX_HEADER_NO_ACTIONTableAdapter != null) 
                            && (this._tRN_TRACES_INBOX_HEADER_NO_ACTIONTableAdapter.Connection != null))) {
                    return this._tRN_TRACES_INBOX_HEADER_NO_ACTIONTableAdapter.Connection;
                }
                if (((this._tRN_TRACES_PAN_VERIFICATION_LOGTableAdapter != null) 
                            && (this._tRN_TRACES_PAN_VERIFICATION_LOGTableAdapter.Connection != null))) {
                    return this._tRN_TRACES_PAN_VERIFICATION_LOGTableAdapter.Connection;
                }
                if (((this._tRN_USER_MENU_ACCESSTableAdapter != null) 
                            && (this._tRN_USER_MENU_ACCESSTableAdapter.Connection != null))) {
                    return this._tRN_USER_MENU_ACCESSTableAdapter.Connection;
                }
                return null;
            }
            set {
                this._connection = value;
            }
        }
    }
}
