using System;
using System.IO;

/// <summary>
/// Loads a table the program keeps for itself, Local/name.csv beside it, in the same format as
/// DealWithCSV. Such a file exists only once something has been saved, so its absence is normal.
/// </summary>
public class DealWithLocal
{
    public const string FOLDER = "Local";

    /// <summary>
    /// Returns null when there is no such file.
    /// </summary>
    public MyDataTable Read(string name)
    {
        string path = Path.Combine(AppContext.BaseDirectory, FOLDER, name + ".csv");
        if (!File.Exists(path))
            return null;
        return DealWithCSV.ReadFile(path);
    }
}
