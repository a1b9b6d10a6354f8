namespace SECMGUI.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class result_resourceEN {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal result_resourceEN() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SECMGUI.Properties.result_resourceEN", typeof(result_resourceEN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    
        internal static string be_error_1 {
            get {
                return ResourceManager.GetString("be_error_1", resourceCulture);
            }
        }
        
        internal static string be_error_2 {
            get {
                return ResourceManager.GetString("be_error_2", resourceCulture);
            }
        }
        
        internal static string be_error_3 {
            get {
                return ResourceManager.GetString("be_error_3", resourceCulture);
            }
        }
        
        internal static string be_error_4 {
            get {
                return ResourceManager.GetString("be_error_4", resourceCulture);
            }
        }
        
        internal static string be_error_5 {
            get {
                return ResourceManager.GetString("be_error_5", resourceCulture);
            }
        }
        
        internal static string be_error_6 {
            get {
                return ResourceManager.GetString("be_error_6", resourceCulture);
            }
        }
        
        internal static string ca_error_1 {
            get {
                return ResourceManager.GetString("ca_error_1", resourceCulture);
            }
        }
        
        internal static string ca_error_2 {
            get {
                return ResourceManager.GetString("ca_error_2", resourceCulture);
            }
        }
        
        internal static string ca_error_3 {
            get {
                return ResourceManager.GetString("ca_error_3", resourceCulture);
            }
        }
        
        internal static string ca_error_4 {
            get {
                return ResourceManager.GetString("ca_error_4", resourceCulture);
            }
        }
        
        internal static string ca_error_5 {
            get {
                return ResourceManager.GetString("ca_error_5", resourceCulture);
            }
        }
        
        internal static string cc_error_1 {
            get {
                return ResourceManager.GetString("cc_error_1", resourceCulture);
            }
        }
        
        internal static string cc_error_2 {
            get {
                return ResourceManager.GetString("cc_error_2", resourceCulture);
            }
        }
        
        internal static string cc_error_3 {
            get {
                return ResourceManager.GetString("cc_error_3", resourceCulture);
            }
        }
        
        internal static string cc_error_4 {
            get {
                return ResourceManager.GetString("cc_error_4", resourceCulture);
            }
        }
        
        internal static string cc_error_5 {
            get {
                return ResourceManager.GetString("cc_error_5", resourceCulture);
            }
        }
        
        internal static string cp_error_1 {
            get {
                return ResourceManager.GetString("cp_error_1", resourceCulture);
            }
        }
        
        internal static string cp_error_2 {
            get {
                return ResourceManager.GetString("cp_error_2", resourceCulture);
            }
        }
        
        internal static string cp_error_3 {
            get {
                return ResourceManager.GetString("cp_error_3", resourceCulture);
            }
        }
        
        internal static string cp_error_4 {
            get {
                return ResourceManager.GetString("cp_error_4", resourceCulture);
            }
        }
        
        internal static string cp_error_5 {
            get {
                return ResourceManager.GetString("cp_error_5", resourceCulture);
            }
        }
        
        internal static string cp_error_6 {
            get {
                return ResourceManager.GetString("cp_error_6", resourceCulture);
            }
        }
        
        internal static string cpcr_error_1 {
            get {
                return ResourceManager.GetString("cpcr_error_1", resourceCulture);
            }
        }
        
        internal static string cpcr_error_2 {
            get {
                return ResourceManager.GetString("cpcr_error_2", resourceCulture);
            }
        }
        
        internal static string cpcr_error_3 {
            get {
                return ResourceManager.GetString("cpcr_error_3", resourceCulture);
            }
        }
        
        internal static string cpcr_error_4 {
            get {
                return ResourceManager.GetString("cpcr_error_4", resourceCulture);
            }
        }
        
        internal static string cpcr_error_5 {
            get {
                return ResourceManager.GetString("cpcr_error_5", resourceCulture);
            }
        }
        
        internal static string cpcr_error_6 {
            get {
                return ResourceManager.GetString("cpcr_error_6", resourceCulture);
            }
        }
        
        internal static string cv_error_1 {
            get {
                return ResourceManager.GetString("cv_error_1", resourceCulture);
            }
        }
        
        internal static string cv_error_10 {
            get {
                return ResourceManager.GetString("cv_error_10", resourceCulture);
            }
        }
        
        internal static string cv_error_2 {
            get {
                return ResourceManager.GetString("cv_error_2", resourceCulture);
            }
        }
        
        internal static string cv_error_3 {
            get {
                return ResourceManager.GetString("cv_error_3", resourceCulture);
            }
        }
        
        internal static string cv_error_4 {
            get {
                return ResourceManager.GetString("cv_error_4", resourceCulture);
            }
        }
        
        internal static string cv_error_5 {
            get {
                return ResourceManager.GetString("cv_error_5", resourceCulture);
            }
        }
        
        internal static string cv_error_6 {
            get {
                return ResourceManager.GetString("cv_error_6", resourceCulture);
            }
        }
        
        internal static string cv_error_7 {
            get {
                return ResourceManager.GetString("cv_error_7", resourceCulture);
            }
        }
        
        internal static string cv_error_8 {
            get {
                return ResourceManager.GetString("cv_error_8", resourceCulture);
            }
        }
        
        internal static string cv_error_9 {
            get {
                return ResourceManager.GetString("cv_error_9", resourceCulture);
            }
        }
        
        internal static string ddpa_error_1 {
            get {
                return ResourceManager.GetString("ddpa_error_1", resourceCulture);
            }
        }
        
        internal static string ddpa_error_2 {
            get {
                return ResourceManager.GetString("ddpa_error_2", resourceCulture);
            }
        }
        
        internal static string ddpa_error_3 {
            get {
                return ResourceManager.GetString("ddpa_error_3", resourceCulture);
            }
        }
        
        internal static string ddpa_error_4 {
            get {
                return ResourceManager.GetString("ddpa_error_4", resourceCulture);
            }
        }
        
        internal static string ddpa_error_5 {
            get {
                return ResourceManager.GetString("ddpa_error_5", resourceCulture);
            }
        }
        
        internal static string dnpv_error_1 {
            get {
                return ResourceManager.GetString("dnpv_error_1", resourceCulture);
            }
        }
        
        internal static string dnpv_error_2 {
            get {
                return ResourceManager.GetString("dnpv_error_2", resourceCulture);
            }
        }
        
        internal static string dnpv_error_3 {
            get {
                return ResourceManager.GetString("dnpv_error_3", resourceCulture);
            }
        }
        
        internal static string dnpv_error_4 {
            get {
                return ResourceManager.GetString("dnpv_error_4", resourceCulture);
            }
        }
        
        internal static string dnpv_error_5 {
            get {
                return ResourceManager.GetString("dnpv_error_5", resourceCulture);
            }
        }
        
        internal static string dnpv_error_6 {
            get {
                return ResourceManager.GetString("dnpv_error_6", resourceCulture);
            }
        }
        
        internal static string dnpv_error_7 {
            get {
                return ResourceManager.GetString("dnpv_error_7", resourceCulture);
            }
        }
        
        internal static string dnpv_error_8 {
            get {
                return ResourceManager.GetString("dnpv_error_8", resourceCulture);
            }
        }
        
        internal static string dpa_error_1 {
            get {
                return ResourceManager.GetString("dpa_error_1", resourceCulture);
            }
        }
        
        internal static string dpa_error_2 {
            get {
                return ResourceManager.GetString("dpa_error_2", resourceCulture);
            }
        }
        
        internal static string dpa_error_3 {
            get {
                return ResourceManager.GetString("dpa_error_3", resourceCulture);
            }
        }
        
        internal static string dpa_error_4 {
            get {
                return ResourceManager.GetString("dpa_error_4", resourceCulture);
            }
        }
        
        internal static string dpa_error_5 {
            get {
                return ResourceManager.GetString("dpa_error_5", resourceCulture);
            }
        }
        
        internal static string dpv_error_1 {
            get {
                return ResourceManager.GetString("dpv_error_1", resourceCulture);
            }
        }
        
        internal static string dpv_error_2 {
            get {
                return ResourceManager.GetString("dpv_error_2", resourceCulture);
            }
        }
        
        internal static string dpv_error_3 {
            get {
                return ResourceManager.GetString("dpv_error_3", resourceCulture);
            }
        }
        
        internal static string dpv_error_4 {
            get {
                return ResourceManager.GetString("dpv_error_4", resourceCulture);
            }
        }
        
        internal static string dpv_error_5 {
            get {
                return ResourceManager.GetString("dpv_error_5", resourceCulture);
            }
        }
        
        internal static string dpv_error_6 {
            get {
                return ResourceManager.GetString("dpv_error_6", resourceCulture);
            }
        }
        
        internal static string dpv_error_7 {
            get {
                return ResourceManager.GetString("dpv_error_7", resourceCulture);
            }
        }
        
        internal static string dpv_error_8 {
            get {
                return ResourceManager.GetString("dpv_error_8", resourceCulture);
            }
        }
        
        internal static string error_link {
            get {
                return ResourceManager.GetString("error_link", resourceCulture);
            }
        }
        
        internal static string error_validation {
            get {
                return ResourceManager.GetString("error_validation", resourceCulture);
            }
        }
        
        internal static string ir_error_1 {
            get {
                return ResourceManager.GetString("ir_error_1", resourceCulture);
            }
        }
        
        internal static string ir_error_2 {
            get {
                return ResourceManager.GetString("ir_error_2", resourceCulture);
            }
        }
        
        internal static string itc_error_1 {
            get {
                return ResourceManager.GetString("itc_error_1", resourceCulture);
            }
        }
        
        internal static string itc_error_2 {
            get {
                return ResourceManager.GetString("itc_error_2", resourceCulture);
            }
        }
        
        internal static string itc_error_3 {
            get {
                return ResourceManager.GetString("itc_error_3", resourceCulture);
            }
        }
        
        internal static string itc_error_4 {
            get {
                return ResourceManager.GetString("itc_error_4", resourceCulture);
            }
        }
        
        internal static string lsv_error_1 {
            get {
                return ResourceManager.GetString("lsv_error_1", resourceCulture);
            }
        }
        
        internal static string lsv_error_10 {
            get {
                return ResourceManager.GetString("lsv_error_10", resourceCulture);
            }
        }
        
        internal static string lsv_error_2 {
            get {
                return ResourceManager.GetString("lsv_error_2", resourceCulture);
            }
        }
        
        internal static string lsv_error_3 {
            get {
                return ResourceManager.GetString("lsv_error_3", resourceCulture);
            }
        }
        
        internal static string lsv_error_4 {
            get {
                return ResourceManager.GetString("lsv_error_4", resourceCulture);
            }
        }
        
        internal static string lsv_error_5 {
            get {
                return ResourceManager.GetString("lsv_error_5", resourceCulture);
            }
        }
        
        internal static string mcs_error_1 {
            get {
                return ResourceManager.GetString("mcs_error_1", resourceCulture);
            }
        }
        
        internal static string mcs_error_2 {
            get {
                return ResourceManager.GetString("mcs_error_2", resourceCulture);
            }
        }
        
        internal static string mcs_error_3 {
            get {
                return ResourceManager.GetString("mcs_error_3", resourceCulture);
            }
        }
        
        internal static string mcs_error_4 {
            get {
                return ResourceManager.GetString("mcs_error_4", resourceCulture);
            }
        }
        
        internal static string mcs_error_5 {
            get {
                return ResourceManager.GetString("mcs_error_5", resourceCulture);
            }
        }
        
        internal static string mcs_error_6 {
            get {
                return ResourceManager.GetString("mcs_error_6", resourceCulture);
            }
        }
        
        internal static string mps_error_1 {
            get {
                return ResourceManager.GetString("mps_error_1", resourceCulture);
            }
        }
        
        internal static string mps_error_2 {
            get {
                return ResourceManager.GetString("mps_error_2", resourceCulture);
            }
        }
        
        internal static string mps_error_3 {
            get {
                return ResourceManager.GetString("mps_error_3", resourceCulture);
            }
        }
        
        internal static string mps_error_4 {
            get {
                return ResourceManager.GetString("mps_error_4", resourceCulture);
            }
        }
        
        internal static string mps_error_5 {
            get {
                return ResourceManager.GetString("mps_error_5", resourceCulture);
            }
        }
        
        internal static string mps_error_6 {
            get {
                return ResourceManager.GetString("mps_error_6", resourceCulture);
            }
        }
        
        internal static string npv_error_1 {
            get {
                return ResourceManager.GetString("npv_error_1", resourceCulture);
            }
        }
        
        internal static string npv_error_2 {
            get {
                return ResourceManager.GetString("npv_error_2", resourceCulture);
            }
        }
        
        internal static string npv_error_3 {
            get {
                return ResourceManager.GetString("npv_error_3", resourceCulture);
            }
        }
        
        internal static string npv_error_4 {
            get {
                return ResourceManager.GetString("npv_error_4", resourceCulture);
            }
        }
        
        internal static string npv_error_5 {
            get {
                return ResourceManager.GetString("npv_error_5", resourceCulture);
            }
        }
        
        internal static string npv_error_6 {
            get {
                return ResourceManager.GetString("npv_error_6", resourceCulture);
            }
        }
        
        internal static string npv_error_7 {
            get {
                return ResourceManager.GetString("npv_error_7", resourceCulture);
            }
        }
        
        internal static string ocv_error_1 {
            get {
                return ResourceManager.GetString("ocv_error_1", resourceCulture);
            }
        }
        
        internal static string ocv_error_2 {
            get {
                return ResourceManager.GetString("ocv_error_2", resourceCulture);
            }
        }
        
        internal static string ocv_error_3 {
            get {
                return ResourceManager.GetString("ocv_error_3", resourceCulture);
            }
        }
        
        internal static string ocv_error_4 {
            get {
                return ResourceManager.GetString("ocv_error_4", resourceCulture);
            }
        }
        
        internal static string pac_error_1 {
            get {
                return ResourceManager.GetString("pac_error_1", resourceCulture);
            }
        }
        
        internal static string pac_error_10 {
            get {
                return ResourceManager.GetString("pac_error_10", resourceCulture);
            }
        }
        
        internal static string pac_error_11 {
            get {
                return ResourceManager.GetString("pac_error_11", resourceCulture);
            }
        }
        
        internal static string pac_error_12 {
            get {
                return ResourceManager.GetString("pac_error_12", resourceCulture);
            }
        }
        
        internal static string pac_error_13 {
            get {
                return ResourceManager.GetString("pac_error_13", resourceCulture);
            }
        }
        
        internal static string pac_error_14 {
            get {
                return ResourceManager.GetString("pac_error_14", resourceCulture);
            }
        }
        
        internal static string pac_error_2 {
            get {
                return ResourceManager.GetString("pac_error_2", resourceCulture);
            }
        }
        
        internal static string pac_error_3 {
            get {
                return ResourceManager.GetString("pac_error_3", resourceCulture);
            }
        }
        
        internal static string pac_error_4 {
            get {
                return ResourceManager.GetString("pac_error_4", resourceCulture);
            }
        }
        
        internal static string pac_error_5 {
            get {
                return ResourceManager.GetString("pac_error_5", resourceCulture);
            }
        }
        
        internal static string pac_error_6 {
            get {
                return ResourceManager.GetString("pac_error_6", resourceCulture);
            }
        }
        
        internal static string pac_error_7 {
            get {
                return ResourceManager.GetString("pac_error_7", resourceCulture);
            }
        }
        
        internal static string pac_error_8 {
            get {
                return ResourceManager.GetString("pac_error_8", resourceCulture);
            }
        }
        
        internal static string pac_error_9 {
            get {
                return ResourceManager.GetString("pac_error_9", resourceCulture);
            }
        }
        
        internal static string pacu_error_1 {
            get {
                return ResourceManager.GetString("pacu_error_1", resourceCulture);
            }
        }
        
        internal static string pacu_error_10 {
            get {
                return ResourceManager.GetString("pacu_error_10", resourceCulture);
            }
        }
        
        internal static string pacu_error_11 {
            get {
                return ResourceManager.GetString("pacu_error_11", resourceCulture);
            }
        }
        
        internal static string pacu_error_12 {
            get {
                return ResourceManager.GetString("pacu_error_12", resourceCulture);
            }
        }
        
        internal static string pacu_error_13 {
            get {
                return ResourceManager.GetString("pacu_error_13", resourceCulture);
            }
        }
        
        internal static string pacu_error_14 {
            get {
                return ResourceManager.GetString("pacu_error_14", resourceCulture);
            }
        }
        
        internal static string pacu_error_2 {
            get {
                return ResourceManager.GetString("pacu_error_2", resourceCulture);
            }
        }
        
        internal static string pacu_error_3 {
            get {
                return ResourceManager.GetString("pacu_error_3", resourceCulture);
            }
        }
        
        internal static string pacu_error_4 {
            get {
                return ResourceManager.GetString("pacu_error_4", resourceCulture);
            }
        }
        
        internal static string pacu_error_5 {
            get {
                return ResourceManager.GetString("pacu_error_5", resourceCulture);
            }
        }
        
        internal static string pacu_error_6 {
            get {
                return ResourceManager.GetString("pacu_error_6", resourceCulture);
            }
        }
        
        internal static string pacu_error_7 {
            get {
                return ResourceManager.GetString("pacu_error_7", resourceCulture);
            }
        }
        
        internal static string pacu_error_8 {
            get {
                return ResourceManager.GetString("pacu_error_8", resourceCulture);
            }
        }
        
        internal static string pacu_error_9 {
            get {
                return ResourceManager.GetString("pacu_error_9", resourceCulture);
            }
        }
        
        internal static string psca_error_1 {
            get {
                return ResourceManager.GetString("psca_error_1", resourceCulture);
            }
        }
        
        internal static string psca_error_10 {
            get {
                return ResourceManager.GetString("psca_error_10", resourceCulture);
            }
        }
        
        internal static string psca_error_11 {
            get {
                return ResourceManager.GetString("psca_error_11", resourceCulture);
            }
        }
        
        internal static string psca_error_2 {
            get {
                return ResourceManager.GetString("psca_error_2", resourceCulture);
            }
        }
        
        internal static string psca_error_3 {
            get {
                return ResourceManager.GetString("psca_error_3", resourceCulture);
            }
        }
        
        internal static string psca_error_4 {
            get {
                return ResourceManager.GetString("psca_error_4", resourceCulture);
            }
        }
        
        internal static string psca_error_5 {
            get {
                return ResourceManager.GetString("psca_error_5", resourceCulture);
            }
        }
        
        internal static string psca_error_6 {
            get {
                return ResourceManager.GetString("psca_error_6", resourceCulture);
            }
        }
        
        internal static string psca_error_7 {
            get {
                return ResourceManager.GetString("psca_error_7", resourceCulture);
            }
        }
        
        internal static string psca_error_8 {
            get {
                return ResourceManager.GetString("psca_error_8", resourceCulture);
            }
        }
        
        internal static string psca_error_9 {
            get {
                return ResourceManager.GetString("psca_error_9", resourceCulture);
            }
        }
        
        internal static string psccc_error_1 {
            get {
                return ResourceManager.GetString("psccc_error_1", resourceCulture);
            }
        }
        
        internal static string psccc_error_10 {
            get {
                return ResourceManager.GetString("psccc_error_10", resourceCulture);
            }
        }
        
        internal static string psccc_error_11 {
            get {
                return ResourceManager.GetString("psccc_error_11", resourceCulture);
            }
        }
        
        internal static string psccc_error_12 {
            get {
                return ResourceManager.GetString("psccc_error_12", resourceCulture);
            }
        }
        
        internal static string psccc_error_13 {
            get {
                return ResourceManager.GetString("psccc_error_13", resourceCulture);
            }
        }
        
        internal static string psccc_error_14 {
            get {
                return ResourceManager.GetString("psccc_error_14", resourceCulture);
            }
        }
        
        internal static string psccc_error_2 {
            get {
                return ResourceManager.GetString("psccc_error_2", resourceCulture);
            }
        }
        
        internal static string psccc_error_3 {
            get {
                return ResourceManager.GetString("psccc_error_3", resourceCulture);
            }
        }
        
        internal static string psccc_error_4 {
            get {
                return ResourceManager.GetString("psccc_error_4", resourceCulture);
            }
        }
        
        internal static string psccc_error_5 {
            get {
                return ResourceManager.GetString("psccc_error_5", resourceCulture);
            }
        }
        
        internal static string psccc_error_6 {
            get {
                return ResourceManager.GetString("psccc_error_6", resourceCulture);
            }
        }
        
        internal static string psccc_error_7 {
            get {
                return ResourceManager.GetString("psccc_error_7", resourceCulture);
            }
        }
        
        internal static string psccc_error_8 {
            get {
                return ResourceManager.GetString("psccc_error_8", resourceCulture);
            }
        }
        
        internal static string psccc_error_9 {
            get {
                return ResourceManager.GetString("psccc_error_9", resourceCulture);
            }
        }
        
        internal static string pscp_error_1 {
            get {
                return ResourceManager.GetString("pscp_error_1", resourceCulture);
            }
        }
        
        internal static string pscp_error_2 {
            get {
                return ResourceManager.GetString("pscp_error_2", resourceCulture);
            }
        }
        
        internal static string pscp_error_3 {
            get {
                return ResourceManager.GetString("pscp_error_3", resourceCulture);
            }
        }
        
        internal static string pscp_error_4 {
            get {
                return ResourceManager.GetString("pscp_error_4", resourceCulture);
            }
        }
        
        internal static string pscp_error_5 {
            get {
                return ResourceManager.GetString("pscp_error_5", resourceCulture);
            }
        }
        
        internal static string secma_error_1 {
            get {
                return ResourceManager.GetString("secma_error_1", resourceCulture);
            }
        }
        
        internal static string secma_error_10 {
            get {
                return ResourceManager.GetString("secma_error_10", resourceCulture);
            }
        }
        
        internal static string secma_error_11 {
            get {
                return ResourceManager.GetString("secma_error_11", resourceCulture);
            }
        }
        
        internal static string secma_error_12 {
            get {
                return ResourceManager.GetString("secma_error_12", resourceCulture);
            }
        }
        
        internal static string secma_error_2 {
            get {
                return ResourceManager.GetString("secma_error_2", resourceCulture);
            }
        }
        
        internal static string secma_error_3 {
            get {
                return ResourceManager.GetString("secma_error_3", resourceCulture);
            }
        }
        
        internal static string secma_error_4 {
            get {
                return ResourceManager.GetString("secma_error_4", resourceCulture);
            }
        }
        
        internal static string secma_error_5 {
            get {
                return ResourceManager.GetString("secma_error_5", resourceCulture);
            }
        }
        
        internal static string secma_error_6 {
            get {
                return ResourceManager.GetString("secma_error_6", resourceCulture);
            }
        }
        
        internal static string secma_error_7 {
            get {
                return ResourceManager.GetString("secma_error_7", resourceCulture);
            }
        }
        
        internal static string secma_error_8 {
            get {
                return ResourceManager.GetString("secma_error_8", resourceCulture);
            }
        }
        
        internal static string secma_error_9 {
            get {
                return ResourceManager.GetString("secma_error_9", resourceCulture);
            }
        }
        
        internal static string secmcc_error_1 {
            get {
                return ResourceManager.GetString("secmcc_error_1", resourceCulture);
            }
        }
        
        internal static string secmcc_error_10 {
            get {
                return ResourceManager.GetString("secmcc_error_10", resourceCulture);
            }
        }
        
        internal static string secmcc_error_11 {
            get {
                return ResourceManager.GetString("secmcc_error_11", resourceCulture);
            }
        }
        
        internal static string secmcc_error_12 {
            get {
                return ResourceManager.GetString("secmcc_error_12", resourceCulture);
            }
        }
        
        internal static string secmcc_error_2 {
            get {
                return ResourceManager.GetString("secmcc_error_2", resourceCulture);
            }
        }
        
        internal static string secmcc_error_3 {
            get {
                return ResourceManager.GetString("secmcc_error_3", resourceCulture);
            }
        }
        
        internal static string secmcc_error_4 {
            get {
                return ResourceManager.GetString("secmcc_error_4", resourceCulture);
            }
        }
        
        internal static string secmcc_error_5 {
            get {
                return ResourceManager.GetString("secmcc_error_5", resourceCulture);
            }
        }
        
        internal static string secmcc_error_6 {
            get {
                return ResourceManager.GetString("secmcc_error_6", resourceCulture);
            }
        }
        
        internal static string secmcc_error_7 {
            get {
                return ResourceManager.GetString("secmcc_error_7", resourceCulture);
            }
        }
        
        internal static string secmcc_error_8 {
            get {
                return ResourceManager.GetString("secmcc_error_8", resourceCulture);
            }
        }
        
        internal static string secmcc_error_9 {
            get {
                return ResourceManager.GetString("secmcc_error_9", resourceCulture);
            }
        }
        
        internal static string secmp_error_1 {
            get {
                return ResourceManager.GetString("secmp_error_1", resourceCulture);
            }
        }
        
        internal static string secmp_error_2 {
            get {
                return ResourceManager.GetString("secmp_error_2", resourceCulture);
            }
        }
        
        internal static string secmp_error_3 {
            get {
                return ResourceManager.GetString("secmp_error_3", resourceCulture);
            }
        }
        
        internal static string secmp_error_4 {
            get {
                return ResourceManager.GetString("secmp_error_4", resourceCulture);
            }
        }
        
        internal static string secmp_error_5 {
            get {
                return ResourceManager.GetString("secmp_error_5", resourceCulture);
            }
        }
        
        internal static string secmp_error_6 {
            get {
                return ResourceManager.GetString("secmp_error_6", resourceCulture);
            }
        }
        
        internal static string sv_error_1 {
            get {
                return ResourceManager.GetString("sv_error_1", resourceCulture);
            }
        }
        
        internal static string sv_error_2 {
            get {
                return ResourceManager.GetString("sv_error_2", resourceCulture);
            }
        }
        
        internal static string sv_error_3 {
            get {
                return ResourceManager.GetString("sv_error_3", resourceCulture);
            }
        }
        
        internal static string sv_error_4 {
            get {
                return ResourceManager.GetString("sv_error_4", resourceCulture);
            }
        }
        
        internal static string sv_error_5 {
            get {
                return ResourceManager.GetString("sv_error_5", resourceCulture);
            }
        }
        
        internal static string sv_error_6 {
            get {
                return ResourceManager.GetString("sv_error_6", resourceCulture);
            }
        }
        
        internal static string swv_error_1 {
            get {
                return ResourceManager.GetString("swv_error_1", resourceCulture);
            }
        }
        
        internal static string swv_error_2 {
            get {
                return ResourceManager.GetString("swv_error_2", resourceCulture);
            }
        }
        
        internal static string swv_error_3 {
            get {
                return ResourceManager.GetString("swv_error_3", resourceCulture);
            }
        }
        
        internal static string swv_error_4 {
            get {
                return ResourceManager.GetString("swv_error_4", resourceCulture);
            }
        }
        
        internal static string swv_error_5 {
            get {
                return ResourceManager.GetString("swv_error_5", resourceCulture);
            }
        }
        
        internal static string swv_error_6 {
            get {
                return ResourceManager.GetString("swv_error_6", resourceCulture);
            }
        }
        
        internal static string tp_error_1 {
            get {
                return ResourceManager.GetString("tp_error_1", resourceCulture);
            }
        }
        
        internal static string tp_error_10 {
            get {
                return ResourceManager.GetString("tp_error_10", resourceCulture);
            }
        }
        
        internal static string tp_error_2 {
            get {
                return ResourceManager.GetString("tp_error_2", resourceCulture);
            }
        }
        
        internal static string tp_error_3 {
            get {
                return ResourceManager.GetString("tp_error_3", resourceCulture);
            }
        }
        
        internal static string tp_error_4 {
            get {
                return ResourceManager.GetString("tp_error_4", resourceCulture);
            }
        }
        
        internal static string tp_error_5 {
            get {
                return ResourceManager.GetString("tp_error_5", resourceCulture);
            }
        }
        
        internal static string tpa_error_1 {
            get {
                return ResourceManager.GetString("tpa_error_1", resourceCulture);
            }
        }
        
        internal static string tpa_error_2 {
            get {
                return ResourceManager.GetString("tpa_error_2", resourceCulture);
            }
        }
        
        internal static string tpa_error_3 {
            get {
                return ResourceManager.GetString("tpa_error_3", resourceCulture);
            }
        }
        
        internal static string tpa_error_4 {
            get {
                return ResourceManager.GetString("tpa_error_4", resourceCulture);
            }
        }
        
        internal static string tpa_error_5 {
            get {
                return ResourceManager.GetString("tpa_error_5", resourceCulture);
            }
        }
    }
}
