/*
 * Sets the MySQL adapter's current database from the first command-line argument, then prints its
 * server type, USE script and transaction statements.
 */
#:project src/PLMySQL.csproj
using Quest.DataCompare.PLMySQL;

var server = new TAServerMySQL();
server.Connection.Parameters.CurrentDB = args[0];
Console.WriteLine(server.ServerType);
Console.WriteLine(server.ScriptUseDatabase());
Console.WriteLine(server.BeginTranStatement);
Console.WriteLine(server.CommitStatement);
