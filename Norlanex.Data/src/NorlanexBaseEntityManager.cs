/*
 * Keeps a connection string in the protected _connStr for derived classes, and exposes
 * LastErrorMessage, which the constructor sets to empty.
 */
using Norlanex.Data;
using Norlanex.Extensions;

namespace Norlanex.Data
{
    public class NorlanexBaseEntityManager
    {
        protected string _connStr = string.Empty;
        public NorlanexBaseEntityManager(string connStr)
        {
            this.LastErrorMessage = string.Empty;
            _connStr = connStr;
        }

        public string LastErrorMessage { get; set; } 
    }
}
