using System;

namespace PrineMex.Interfaces
{
    public interface IDateTimeService
    {
        /// <summary>The database server's current time.</summary>
        DateTime GetDatabaseDateTime();
    }
}
