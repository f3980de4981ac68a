/*
 * Plain holders for column, programmability-object and trigger data; all values are set in the
 * constructors and are read-only, except ProgrammabilityInfo.Type.
 */
namespace SQLHelper
{
    // A column of a table: its table, name, user type, base type and length.
    public class FieldInformation
    {
        private string fTableName;
        private string fFieldName;
        private string fUserType;
        private string fBaseType;
        private int fLength;

        public FieldInformation(string aTableName, string aName, string aUserType, string aBaseType, int aLength)
        {
            // Every string argument is trimmed, so a null argument throws here.
            fTableName = aTableName.Trim();
            fFieldName = aName.Trim();
            fUserType = aUserType.Trim();
            fBaseType = aBaseType.Trim();
            fLength = aLength;
        }

        public string TableName { get { return fTableName; } }
        public string FieldName { get { return fFieldName; } }
        public string UserType { get { return fUserType; } }
        public string BaseType { get { return fBaseType; } }
        public int Length { get { return fLength; } }

        public string DataType
        {
            // A user type of "varchar" with length 50 gives "varchar (50)".
            get { return fUserType + " (" + fLength.ToString() + ")"; }
        }
    }

    // An object of a database (view, procedure, function, trigger...) from sysobjects.
    public class ProgrammabilityInfo
    {
        private string fName;
        private string fText;
        private int fId;
        /// <summary>
        /// Not set by the constructor; it stays "" until the setter is used.
        /// </summary>
        private string fType = "";

        public ProgrammabilityInfo(string aName, string aText, int aId)
        {
            // Unlike FieldInformation, the name and text are stored untrimmed.
            fName = aName;
            fText = aText;
            fId = aId;
        }

        public string Name { get { return fName; } }
        public string Text { get { return fText; } }
        public int Id { get { return fId; } }

        public string Type
        {
            get { return fType; }
            set { fType = value; }
        }
    }

    // A trigger of a table with its text.
    public class TriggerInfo
    {
        private string fName;
        private string fText;

        public TriggerInfo(string aName, string aText)
        {
            fName = aName;
            fText = aText;
        }

        public string Name { get { return fName; } }
        public string Text { get { return fText; } }
    }
}
