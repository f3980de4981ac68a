// Stand-in for the remote SQL formatter web service (SOAP, beautifySql) that the SQL window's "SQL beatify" calls:
// answers beautifySql on 127.0.0.1 with the SQL formatted by the T-SQL script generator of
// Microsoft.SqlServer.TransactSql.ScriptDom, or with the SQL unchanged when it can't be parsed.
// Usage: dotnet run --project stubs/SQLFormatterService -- --port 8089
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Microsoft.SqlServer.TransactSql.ScriptDom;

class Program
{
    const string Ns = "http://www.gudusoft.com/";

    static void Main(string[] args)
    {
        int lPort = 8089;
        for (int i = 0; i < args.Length - 1; i++)
            if (args[i] == "--port")
                lPort = int.Parse(args[i + 1]);
        HttpListener lListener = new HttpListener();
        lListener.Prefixes.Add("http://127.0.0.1:" + lPort + "/");
        lListener.Start();
        Console.WriteLine("SQL formatter stand-in listening on http://127.0.0.1:" + lPort + "/SQLFormatterWebService.asmx");
        while (true)
        {
            HttpListenerContext c = lListener.GetContext();
            try
            {
                Answer(c);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            c.Response.Close();
        }
    }

    static void Answer(HttpListenerContext aContext)
    {
        XmlDocument lRequest = new XmlDocument();
        lRequest.Load(aContext.Request.InputStream);
        XmlNode lSql = lRequest.GetElementsByTagName("inputsql", Ns)[0];
        string lResult = Beautify(lSql == null ? "" : lSql.InnerText);
        string lBody = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
            + "<soap:Body><beautifySqlResponse xmlns=\"" + Ns + "\"><beautifySqlResult>" + System.Security.SecurityElement.Escape(lResult)
            + "</beautifySqlResult></beautifySqlResponse></soap:Body></soap:Envelope>";
        byte[] lBytes = Encoding.UTF8.GetBytes(lBody);
        aContext.Response.ContentType = "text/xml; charset=utf-8";
        aContext.Response.ContentLength64 = lBytes.Length;
        aContext.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
    }

    // - The SQL as the script generator writes it, with \n line ends; unchanged when it doesn't parse
    static string Beautify(string aSql)
    {
        IList<ParseError> lErrors;
        TSqlFragment lScript = new TSql160Parser(true).Parse(new StringReader(aSql), out lErrors);
        if (lErrors.Count > 0)
            return aSql;
        string lResult;
        new Sql160ScriptGenerator().GenerateScript(lScript, out lResult);
        return lResult.Replace("\r\n", "\n").TrimEnd('\n');
    }
}
