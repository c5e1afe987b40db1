/*
 * Three unrelated static helpers that share no state. One gives a string's MD5 digest as hex text.
 * One copies a typed list into a DataTable by reflection. One reads the first child element of an
 * XML document into a one-row DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace DAL
{
    public class GlobalFunctionHelper
    {
        /// <summary>
        /// Convert an general text to MD5 Hash String.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string MD5Hash(string text)
        {
            var returnkVal = new StringBuilder();
            using (var md5 = new MD5CryptoServiceProvider())
            {
                // Encoding.ASCII turns each non-ASCII character into '?', so strings that differ
                // only in those characters hash the same.
                md5.ComputeHash(Encoding.ASCII.GetBytes(text));
                var result = md5.Hash;

                for (var i = 0; i < result.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, so the 16-byte digest
                    // gives 32 characters.
                    returnkVal.Append(result[i].ToString("x2"));
                }
            }
            return returnkVal.ToString();
        }

        /// <summary>
        /// Convert a generic list into a data table.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(List<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);

            //Get all the properties
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Nullable<T> properties become columns of T, since a DataTable column cannot have a
            // Nullable type; for example, int? becomes an int column.
            foreach (PropertyInfo prop in Props)
            {
                //Defining type of data column gives proper data table 
                var type = (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>) ? Nullable.GetUnderlyingType(prop.PropertyType) : prop.PropertyType);
                //Setting column names as Property names
                dataTable.Columns.Add(prop.Name, type);
            }

            foreach (T item in items)
            {
                // Values are filled in Props order, which is the order the columns were added, so
                // each value lands in its property's column.
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }

        public static DataTable ReadXmlStringToDataTable(string xmlString)
        {
            // Returns null for blank input and, below, when the root element has no children.
            if (string.IsNullOrWhiteSpace(xmlString)) return null;

            var xml = XDocument.Parse(xmlString);
            // Only the root's first child is read. For example,
            // <Root><Row><A>1</A><B>2</B></Row><Row>…</Row></Root> gives a table named "Row" with
            // string columns A and B, one row of "1" and "2", and the second Row ignored.
            var firstLevelRoot = xml.Root.Elements().FirstOrDefault();
            if (firstLevelRoot == null) return null;

            var dataTable = new DataTable(firstLevelRoot.Name.LocalName);

            foreach (var node in firstLevelRoot.Elements())
            {
                // Repeated element names share one column, and the last one's value overwrites the
                // others when the row is filled.
                if (!dataTable.Columns.Contains(node.Name.LocalName))
                    dataTable.Columns.Add(node.Name.LocalName);
            }

            var row = dataTable.NewRow();
            foreach (var node in firstLevelRoot.Elements())
            {
                row[node.Name.LocalName] = node.Value;
            }
            dataTable.Rows.Add(row);

            return dataTable;
        }
    }
}
