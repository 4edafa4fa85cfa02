// Stand-in for SYMETEC_COMMON_LIB (the maker's common library, not to be had here):
// turns a list of rows into the DataTable of a table-valued parameter, or into an XML file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace SYMETEC_COMMON_LIB.Utility
{
    public static class DataObjectUtility
    {
        /// <summary>
        /// One column per public property of T, in declaration order (table types map by position),
        /// and one row per item; a null item gives a row of nulls, a null list an empty table.
        /// </summary>
        public static DataTable List2DataTable<T>(this IEnumerable<T> list)
        {
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .OrderBy(p => depth(p.DeclaringType)).ThenBy(p => p.MetadataToken).ToArray();
            DataTable table = new DataTable(typeof(T).Name);
            foreach (PropertyInfo p in props)
            {
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (T item in list ?? Enumerable.Empty<T>())
            {
                table.Rows.Add(props.Select(p => item == null ? DBNull.Value : p.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return table;
        }

        /// <summary>
        /// Writes the rows to directory/fileName.xml, readable back with XmlSerializer(typeof(T[]))
        /// (root ArrayOf + the type's name); no rows still give a file
        /// </summary>
        public static void SaveXmlFile<T>(string directory, string fileName, IEnumerable<T> rows)
        {
            using (FileStream stream = File.Create(Path.Combine(directory, fileName + ".xml")))
            {
                new XmlSerializer(typeof(T[])).Serialize(stream, (rows ?? Enumerable.Empty<T>()).ToArray());
            }
        }

        private static int depth(Type type)
        {
            return type.BaseType == null ? 0 : depth(type.BaseType) + 1;
        }
    }
}
