using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Loads a design table shipped with the program: Resources/name.csv beside it.
/// The format: the first line names the columns, then one row per line, cells separated by commas.
/// A cell may be enclosed in double quotes, so it can hold commas or line breaks, and a doubled
/// quote inside it stands for one quote. Files are UTF-8; line ends may be \n or \r\n.
/// </summary>
public class DealWithCSV
{
    public const string FOLDER = "Resources";

    /// <summary>
    /// A missing file throws FileNotFoundException naming the path, since every table the program
    /// asks for is shipped with it.
    /// </summary>
    public MyDataTable Read(string name)
    {
        string path = Path.Combine(AppContext.BaseDirectory, FOLDER, name + ".csv");
        if (!File.Exists(path))
            throw new FileNotFoundException("Design table " + name + ".csv is missing from " + path, path);
        return ReadFile(path);
    }

    /// <summary>
    /// Reads and splits one file; DealWithLocal shares it.
    /// </summary>
    internal static MyDataTable ReadFile(string path)
    {
        return Parse(File.ReadAllText(path, Encoding.UTF8), Path.GetFileName(path));
    }

    /// <summary>
    /// The last line break of the text ends the last row and makes no empty row after it; other
    /// empty lines stay as rows. A row with more non-empty cells than the header has columns
    /// throws, since a stray comma would shift every column after it.
    /// </summary>
    internal static MyDataTable Parse(string text, string fileName)
    {
        List<List<string>> lines = SplitLines(text, fileName);
        if (lines.Count == 0)
            throw new FormatException(fileName + " has no header line");

        List<string> header = lines[0];
        string[] columns = new string[header.Count];
        for (int i = 0; i < header.Count; i++)
            columns[i] = header[i].Trim();

        MyDataTable dt = new MyDataTable(columns, fileName);
        for (int r = 1; r < lines.Count; r++)
        {
            List<string> row = lines[r];
            for (int i = columns.Length; i < row.Count; i++)
            {
                if (row[i].Length > 0)
                    throw new FormatException(fileName + ": data row " + r + " has more cells than the "
                        + columns.Length + " columns of the header");
            }
            dt.m_DataRows.Add(row);
        }
        return dt;
    }

    private static List<List<string>> SplitLines(string text, string fileName)
    {
        List<List<string>> lines = new List<List<string>>();
        List<string> row = new List<string>();
        StringBuilder cell = new StringBuilder();
        int pos = 0;
        int lineNo = 1;

        while (pos < text.Length)
        {
            char c = text[pos];
            if (c == '"' && cell.Length == 0)
            {
                // A quoted cell runs to the next lone quote.
                int start = lineNo;
                pos++;
                while (true)
                {
                    if (pos >= text.Length)
                        throw new FormatException(fileName + ": the quote opened on line " + start + " is never closed");
                    char q = text[pos];
                    if (q == '"')
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == '"')
                        {
                            cell.Append('"');
                            pos += 2;
                            continue;
                        }
                        pos++;
                        break;
                    }
                    if (q == '\n')
                        lineNo++;
                    cell.Append(q);
                    pos++;
                }
                if (pos < text.Length && text[pos] != ',' && text[pos] != '\r' && text[pos] != '\n')
                    throw new FormatException(fileName + ": text after a closing quote on line " + lineNo);
                continue;
            }
            if (c == ',')
            {
                row.Add(cell.ToString());
                cell.Length = 0;
                pos++;
                continue;
            }
            if (c == '\r' || c == '\n')
            {
                row.Add(cell.ToString());
                cell.Length = 0;
                lines.Add(row);
                row = new List<string>();
                pos += (c == '\r' && pos + 1 < text.Length && text[pos + 1] == '\n') ? 2 : 1;
                lineNo++;
                continue;
            }
            cell.Append(c);
            pos++;
        }

        // Text that does not end with a line break still ends its last row.
        if (cell.Length > 0 || row.Count > 0)
        {
            row.Add(cell.ToString());
            lines.Add(row);
        }
        return lines;
    }
}
