/*
 * Empty connection and database subclasses that give the MySQL-family adapters their own distinct
 * runtime types.
 */
namespace Quest.DataCompare.PLMySQL
{
    public class CNSMConnection : PL.TAConnection
    {
    }

    public class CNSLocalStorageConnection : CNSMConnection
    {
    }

    public class CNSMDatabase : PL.TADatabase
    {
    }
}
