namespace SQLAdministration.SQLFormat {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void beautifySqlCompletedEventHandler(object sender, beautifySqlCompletedEventArgs e);
}
