using System;
using System.Collections.Generic;

namespace SQLAdministration
{
    // The start parameters: /Key or /Key:Value (also -Key and Key=Value), e.g. /SQL /S:server /D:database /FullLoad.
    // The copy string hands them to a running copy of the program.
    public class Params
    {
        private Dictionary<string, string> fValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Params()
        {
        }

        public Params(string[] args)
        {
            foreach (string c in args)
                Add(c.TrimStart('/', '-'));
        }

        private void Add(string aParam)
        {
            int lPos = aParam.IndexOfAny(new char[] { ':', '=' });
            if (lPos < 0)
                fValues[aParam] = "";
            else if (lPos > 0)
                fValues[aParam.Substring(0, lPos)] = aParam.Substring(lPos + 1);
        }

        public bool ValueExists(string aKey)
        {
            return fValues.ContainsKey(aKey);
        }

        public string Value(string aKey)
        {
            string lValue;
            return fValues.TryGetValue(aKey, out lValue) ? lValue : "";
        }

        public string ToCopyString()
        {
            string lResult = "";
            foreach (KeyValuePair<string, string> c in fValues)
                lResult += c.Key + "=" + c.Value + "\n";
            return lResult;
        }

        public void FromCopyString(string aCopyString)
        {
            fValues.Clear();
            foreach (string c in aCopyString.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                Add(c);
        }
    }

    // The status shown in the status bar (or on the splash while it is shown).
    public class StatusMessage
    {
        public int Progress = 0;
        public bool Waitcursor = false;
        public string Info = "";
    }

    // Messages (kind, text) collected by a job, shown in MessageInfoF.
    public class MessageInfoClass
    {
        public class MessageInfo
        {
            public string Kind;
            public string Text;

            public MessageInfo(string aKind, string aText)
            {
                Kind = aKind;
                Text = aText;
            }
        }

        public List<MessageInfo> Messages = new List<MessageInfo>();

        public void AddMessage(string aKind, string aText)
        {
            Messages.Add(new MessageInfo(aKind, aText));
        }
    }
}
