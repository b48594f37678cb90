/*
 * Defines the abstract server adapter that each database back end implements. It exposes a
 * connection that carries the current database name, the SQL text for USE and for transactions,
 * name quoting, exception classification and a database factory. ServerType lists the three back
 * ends.
 */
using System;

namespace Quest.DataCompare.PL
{
    public abstract class TAServer
    {
        /// <summary>
        /// Only subclasses can assign this because the base class never sets it, so Connection
        /// returns null until a subclass does.
        /// </summary>
        protected TAConnection m_ioConnection;

        public TAConnection Connection
        {
            get
            {
                return m_ioConnection;
            }
        }

        public abstract string ScriptUseDatabase();
        public abstract string BeginTranStatement { get; }
        public abstract string CommitStatement { get; }
        public abstract string Quote(string name);
        public abstract Enumerators.ServerType ServerType { get; }
        protected abstract TADatabase newDbObject();
        public abstract bool IsSpecificSqlException(Exception e);

        /// <summary>
        /// Delegates to the subclass's newDbObject, which outside callers cannot reach because it
        /// is protected.
        /// </summary>
        public TADatabase NewDatabase()
        {
            return newDbObject();
        }
    }

    public class TAConnection
    {
        public TAConnectionParameters Parameters { get; } = new TAConnectionParameters();
    }

    public class TAConnectionParameters
    {
        public string CurrentDB { get; set; }
    }

    public class TADatabase
    {
    }
}

namespace Quest.DataCompare.PL.Enumerators
{
    public enum ServerType
    {
        MySQL,
        LocalStorage,
        CloudDatabase
    }
}
