// Part of the web-service stand-in: reads its tab-separated data files (a header row of property
// names, then one row per record) into the service's data types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Syvetix.Stubs.WebServices
{
    public static class Table
    {
        public static T[] Load<T>(string file) where T : new()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file);
            var lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToList();
            var columns = lines[0].Split('\t');
            var rows = new List<T>();
            foreach (var line in lines.Skip(1))
            {
                var cells = line.Split('\t');
                var row = new T();
                for (int i = 0; i < columns.Length && i < cells.Length; i++)
                {
                    var property = typeof(T).GetProperty(columns[i]);
                    var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    if (cells[i].Length > 0)
                    {
                        property.SetValue(row, Convert.ChangeType(cells[i], type, System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                rows.Add(row);
            }
            return rows.ToArray();
        }
    }
}
