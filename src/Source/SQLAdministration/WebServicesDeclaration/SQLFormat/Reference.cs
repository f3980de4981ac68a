namespace SQLAdministration.SQLFormat {
    // Placeholder: the SOAP client of the SQL formatter web service (completed by the SQL window's issue).
    public partial class SQLFormatterWebService : System.ComponentModel.Component {
        public string beautifySql(string user, string dbvendor, string outputformat, string inputsql, string formatoptions) {
            return inputsql;
        }
    }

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
