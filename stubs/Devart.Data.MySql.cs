// Stand-in for the Devart MySQL driver, which is not served here: only the exception the adapter tests for.
using System.Data.Common;

namespace Devart.Data.MySql
{
    public class MySqlException : DbException
    {
        public MySqlException(string message)
            : base(message)
        {
        }
    }
}
