/*
 * Gives a generic server abstraction its MySQL dialect: backtick identifier quoting, a
 * database-switch script, transaction statements, the reported server type, database object
 * creation and MySQL driver exception checks. The two subclasses keep all of that and override
 * only the connection they install and the server type they report. Each constructor runs the base
 * constructor first and then replaces m_ioConnection.
 */
using System;
using Quest.DataCompare.PL.Enumerators;
using Devart.Data.MySql;
using System.Data.Common;

namespace Quest.DataCompare.PLMySQL
{
    public class TAServerMySQL : PL.TAServer
    {
        public TAServerMySQL()
            : base()
        {
            m_ioConnection = new CNSMConnection();    
        }

        public override string ScriptUseDatabase()
        {
            // The current database name goes through Quote, so a null name yields "USE ;".
            return "USE " + Quote(Connection.Parameters.CurrentDB) + ";";
        }

        public override string BeginTranStatement
        {
            get
            {
                return "START TRANSACTION;";
            }
        }

        public override string CommitStatement
        {
            get
            {
                return "COMMIT;";
            }
        }

        public override string Quote(string name)
        {
            // A null name gives an empty string rather than an empty quoted identifier.
            if( null == name )
                return string.Empty;
            // Embedded backticks are doubled, so a`b becomes `a``b`.
            return "`" + name.Replace("`", "``") + "`";
        }

        public override Quest.DataCompare.PL.Enumerators.ServerType ServerType
        {
            get
            {
                return Quest.DataCompare.PL.Enumerators.ServerType.MySQL;
            }
        }

        protected override PL.TADatabase newDbObject()
        {
            return new CNSMDatabase();
        }


        public override bool IsSpecificSqlException(Exception e)
        {
            // Because "is" is used, subclasses of MySqlException also match.
            return e is MySqlException;
        }

    }

    public class TAServerLocalStorage: TAServerMySQL
    {
        public TAServerLocalStorage()
            : base()
        {
            // This overwrites the connection the TAServerMySQL constructor just set.
            m_ioConnection = new CNSLocalStorageConnection();    
        }

        public override Quest.DataCompare.PL.Enumerators.ServerType ServerType
        {
            get
            {
                return Quest.DataCompare.PL.Enumerators.ServerType.LocalStorage;
            }
        }
    }

    public class TAServerCloudDatabase : TAServerMySQL
    {
        public TAServerCloudDatabase()
            : base()
        {
            m_ioConnection = new CNSLocalStorageConnection();
        }

        public override Quest.DataCompare.PL.Enumerators.ServerType ServerType
        {
            get
            {
                return Quest.DataCompare.PL.Enumerators.ServerType.CloudDatabase;
            }
        }
    }
}
