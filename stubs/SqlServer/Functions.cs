// Part of the SQL Server stand-in: the T-SQL functions SQLite lacks, as SQLite functions.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>ISNUMERIC(x): 1 when the value reads as a number (money signs and separators allowed).</summary>
    [SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class IsNumericFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] != null && args[0] != DBNull.Value
                && decimal.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture).Trim(), NumberStyles.Currency, CultureInfo.InvariantCulture, out _) ? 1 : 0;
        }
    }

    /// <summary>YEAR(date): the year of a date kept as text.</summary>
    [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class YearFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime d;
            if (args[0] is DateTime)
                return ((DateTime)args[0]).Year;
            return args[0] != null && DateTime.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? (object)d.Year : DBNull.Value;
        }
    }
}
