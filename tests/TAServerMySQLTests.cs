/*
 * xUnit tests pin down the MySQL adapter's SQL text, identifier quoting, exception classification
 * and database factory. They also check that each of the three adapters reports its own ServerType
 * and connection class.
 */
using System;
using Devart.Data.MySql;
using Quest.DataCompare.PL.Enumerators;
using Quest.DataCompare.PLMySQL;
using Xunit;

public class TAServerMySQLTests
{
    [Fact]
    public void ScriptUseDatabaseQuotesCurrentDB()
    {
        var server = new TAServerMySQL();
        // The backtick inside the name must be doubled and the whole name wrapped in backticks, so
        // my`db becomes `my``db` after USE.
        server.Connection.Parameters.CurrentDB = "my`db";
        Assert.Equal("USE `my``db`;", server.ScriptUseDatabase());
    }

    [Fact]
    public void TransactionStatements()
    {
        var server = new TAServerMySQL();
        Assert.Equal("START TRANSACTION;", server.BeginTranStatement);
        Assert.Equal("COMMIT;", server.CommitStatement);
    }

    [Fact]
    public void QuoteWrapsNameAndGivesEmptyForNull()
    {
        var server = new TAServerMySQL();
        Assert.Equal("`a b`", server.Quote("a b"));
        // A null name must yield an empty string rather than a pair of backticks or an exception.
        Assert.Equal("", server.Quote(null));
    }

    [Fact]
    public void EachAdapterReportsItsTypeAndConnection()
    {
        var mysql = new TAServerMySQL();
        var local = new TAServerLocalStorage();
        var cloud = new TAServerCloudDatabase();
        Assert.Equal(ServerType.MySQL, mysql.ServerType);
        // IsType requires the exact class, so a subclass such as CNSLocalStorageConnection would
        // fail here.
        Assert.IsType<CNSMConnection>(mysql.Connection);
        Assert.Equal(ServerType.LocalStorage, local.ServerType);
        Assert.IsType<CNSLocalStorageConnection>(local.Connection);
        Assert.Equal(ServerType.CloudDatabase, cloud.ServerType);
        // The cloud adapter is expected to reuse the local-storage connection class rather than
        // have one of its own.
        Assert.IsType<CNSLocalStorageConnection>(cloud.Connection);
    }

    [Fact]
    public void NewDatabaseGivesCNSMDatabase()
    {
        Assert.IsType<CNSMDatabase>(new TAServerMySQL().NewDatabase());
    }

    [Fact]
    public void IsSpecificSqlExceptionOnlyForMySqlException()
    {
        var server = new TAServerMySQL();
        Assert.True(server.IsSpecificSqlException(new MySqlException("lost connection")));
        // An exception of any other type, here InvalidOperationException, must not be classified
        // as specific.
        Assert.False(server.IsSpecificSqlException(new InvalidOperationException()));
    }
}
