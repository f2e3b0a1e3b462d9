// Stand-in for the maker's file validator library, which is not available.
using System.Data;
using System.IO;

namespace VELREZA.Framework.BusinessComponent.Common.FileValidator
{
    public static class FileValidatorUtil
    {
        /// <summary>
        /// Reads a delimited text file into a table: the first line names the columns, every
        /// other non-empty line is a row of text cells. A repeated column name throws
        /// DuplicateNameException.
        /// </summary>
        public static DataTable ReadFile(string fileName, Stream stream, char[] delimiters)
        {
            DataTable table = new DataTable(fileName);
            StreamReader reader = new StreamReader(stream);
            string line = reader.ReadLine();
            if (line == null)
            {
                return table;
            }
            foreach (string header in line.Split(delimiters))
            {
                table.Columns.Add(header.Trim(), typeof(string));
            }
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    table.Rows.Add(line.Split(delimiters));
                }
            }
            return table;
        }
    }
}
