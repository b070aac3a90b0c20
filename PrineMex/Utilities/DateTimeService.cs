/*
 * Reads the current time from the database server rather than from this machine. It opens a new
 * connection for each call, and Convert.ToDateTime accepts the value whether the provider returns
 * a DateTime or a date string.
 */
using System;
using PrineMex.Interfaces;

namespace PrineMex.Utilities
{
    public class DateTimeService : IDateTimeService
    {
        private readonly IDB _db;

        public DateTimeService(IDB db) => _db = db;

        public DateTime GetDatabaseDateTime()
        {
            using (var con = _db.NewDbConnection())
            {
                _db.OpenConn(con);
                using (var command = _db.NewDbCommand("SELECT GETDATE()", con))
                    return Convert.ToDateTime(command.ExecuteScalar());
            }
        }
    }
}
