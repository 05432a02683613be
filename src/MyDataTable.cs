using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// One loaded table: the column names of the header and one list of cells per row, read through a
/// cursor. An empty cell reads as 0, an empty string or an empty list. List cells hold their
/// entries separated by LIST_SEPARATOR, e.g. "1;2;3".
/// </summary>
public class MyDataTable
{
    public const char LIST_SEPARATOR = ';';

    /// <summary>
    /// Dates are written as "2014-05-01", "2014-05-01 12:00" or "2014-05-01 12:00:00".
    /// </summary>
    private static readonly string[] DATE_FORMATS = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss" };

    /// <summary>
    /// The rows below the header, in file order. An empty line stays as a row of one empty cell,
    /// so the cursor readers stop there.
    /// </summary>
    public List<List<string>> m_DataRows = new List<List<string>>();

    /// <summary>
    /// Named in error messages: the file the table came from, when DealWithCSV read it.
    /// </summary>
    internal string m_FileName = string.Empty;

    private Dictionary<string, int> m_ColumnIndex = new Dictionary<string, int>();
    private int m_CurrentRow;

    /// <summary>
    /// A repeated column name throws, since a read by name could not tell the two apart.
    /// </summary>
    public MyDataTable(string[] columns)
    {
        SetColumns(columns);
    }

    internal MyDataTable(string[] columns, string fileName)
    {
        m_FileName = fileName;
        SetColumns(columns);
    }

    private void SetColumns(string[] columns)
    {
        for (int i = 0; i < columns.Length; i++)
        {
            if (m_ColumnIndex.ContainsKey(columns[i]))
                throw new FormatException("Column \"" + columns[i] + "\" appears twice" + Where());
            m_ColumnIndex.Add(columns[i], i);
        }
    }

    public void MoveFirst()
    {
        m_CurrentRow = 0;
    }

    public void MoveNext()
    {
        m_CurrentRow++;
    }

    /// <summary>
    /// True past the last row, and on a row whose cells are all empty (a blank line, or a line of
    /// bare commas as spreadsheets write one), where the readers stop.
    /// </summary>
    public bool IsLineEmpty()
    {
        if (m_CurrentRow < 0 || m_CurrentRow >= m_DataRows.Count)
            return true;
        foreach (string cell in m_DataRows[m_CurrentRow])
        {
            if (cell.Length > 0)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Drops every row and keeps the columns.
    /// </summary>
    public void ClearTableData()
    {
        m_DataRows.Clear();
        m_CurrentRow = 0;
    }

    public void Read(string column, out string value)
    {
        value = Cell(column);
    }

    public void Read(string column, out uint value)
    {
        value = Parse(column, s => uint.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
    }

    public void Read(string column, out int value)
    {
        value = Parse(column, s => int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
    }

    public void Read(string column, out ushort value)
    {
        value = Parse(column, s => ushort.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
    }

    public void Read(string column, out byte value)
    {
        value = Parse(column, s => byte.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
    }

    public void Read(string column, out float value)
    {
        value = Parse(column, s => float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// An empty cell gives DateTime.MinValue.
    /// </summary>
    public void Read(string column, out DateTime value)
    {
        value = Parse(column, s => DateTime.ParseExact(s, DATE_FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.None));
    }

    public void Read(string column, out List<uint> value)
    {
        value = ParseList(column, s => uint.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
    }

    public void Read(string column, out List<byte> value)
    {
        value = ParseList(column, s => byte.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Entries are trimmed of the spaces around them; a text entry cannot itself hold the separator.
    /// </summary>
    public void Read(string column, out List<string> value)
    {
        value = new List<string>();
        string cell = Cell(column);
        if (cell.Length == 0)
            return;
        foreach (string entry in cell.Split(LIST_SEPARATOR))
            value.Add(entry.Trim());
    }

    /// <summary>
    /// The cell of the current row under the column; a short row reads as empty cells. Reading
    /// past the last row or a column the header lacks throws.
    /// </summary>
    private string Cell(string column)
    {
        int index;
        if (!m_ColumnIndex.TryGetValue(column, out index))
            throw new ArgumentException("No column \"" + column + "\"" + Where(), "column");
        if (m_CurrentRow < 0 || m_CurrentRow >= m_DataRows.Count)
            throw new InvalidOperationException("Past the last row, column \"" + column + "\" cannot be read" + Where());
        List<string> row = m_DataRows[m_CurrentRow];
        return index < row.Count ? row[index] : string.Empty;
    }

    private T Parse<T>(string column, Func<string, T> parse)
    {
        string cell = Cell(column).Trim();
        if (cell.Length == 0)
            return default(T);
        return ParseText(column, cell, parse);
    }

    private List<T> ParseList<T>(string column, Func<string, T> parse)
    {
        List<T> list = new List<T>();
        string cell = Cell(column).Trim();
        if (cell.Length == 0)
            return list;
        foreach (string entry in cell.Split(LIST_SEPARATOR))
            list.Add(ParseText(column, entry.Trim(), parse));
        return list;
    }

    /// <summary>
    /// A value the type cannot hold (text in a number column, 300 in a byte column) throws with the
    /// file, row and column named.
    /// </summary>
    private T ParseText<T>(string column, string text, Func<string, T> parse)
    {
        try
        {
            return parse(text);
        }
        catch (Exception e) when (e is FormatException || e is OverflowException)
        {
            throw new FormatException("Bad " + typeof(T).Name + " \"" + text + "\" in column \"" + column
                + "\", data row " + (m_CurrentRow + 1) + Where(), e);
        }
    }

    private string Where()
    {
        return m_FileName.Length > 0 ? " in " + m_FileName : string.Empty;
    }
}
