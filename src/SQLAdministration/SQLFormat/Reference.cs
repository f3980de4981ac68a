//------------------------------------------------------------------------------
// SOAP client of the SQL formatter web service, in the form wsdl.exe generates
// (wsdl /namespace:SQLAdministration.SQLFormat /urlkey:SQLAdministration.SQLFormat.SQLFormatterWebService).
// The URL is the appSettings key "SQLAdministration.SQLFormat.SQLFormatterWebService" of the program's config.
//------------------------------------------------------------------------------

namespace SQLAdministration.SQLFormat {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SQLFormatterWebServiceSoap", Namespace="http://www.gudusoft.com/")]
    public partial class SQLFormatterWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SQLFormatterWebService() {
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["SQLAdministration.SQLFormat.SQLFormatterWebService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://127.0.0.1:8089/SQLFormatterWebService.asmx";
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gudusoft.com/beautifySql", RequestNamespace="http://www.gudusoft.com/", ResponseNamespace="http://www.gudusoft.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string beautifySql(string user, string dbvendor, string outputformat, string inputsql, string formatoptions) {
            object[] results = this.Invoke("beautifySql", new object[] {
                        user,
                        dbvendor,
                        outputformat,
                        inputsql,
                        formatoptions});
            return ((string)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class beautifySqlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal beautifySqlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
