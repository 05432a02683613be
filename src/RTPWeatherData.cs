/*
 * Loads the weather table from a CSV file into a dictionary keyed by weather_id when the object is
 * built, row by row as the town table does. GetRTPWeatherData answers lookups by id.
 */
using System.Collections.Generic;

/// <summary>
/// Weather table keyed by weather_id.
/// </summary>
public class RTPWeatherData
{
    /// <summary>
    /// Only ReadCSV fills this map, and it does not clear it, so a second call with the same file
    /// throws on the first repeated id.
    /// </summary>
    private Dictionary<uint, RTPWeatherCSV> m_WeatherDataMap = new Dictionary<uint, RTPWeatherCSV>();

    public RTPWeatherData(string fileName)
    {
        ReadCSV(fileName);
    }

    /// <summary>
    /// Stops at the first empty line; a repeated weather_id throws at Add.
    /// </summary>
    public void ReadCSV(string fileName)
    {
        DealWithCSV dwc = new DealWithCSV();
        MyDataTable dt = dwc.Read(fileName);
        dt.MoveFirst();
        while (!dt.IsLineEmpty())
        {
            RTPWeatherCSV weather = new RTPWeatherCSV();
            dt.Read("weather_id", out weather.weather_id);
            dt.Read("weather_Name", out weather.weather_Name);
            dt.Read("weather_skillType1", out weather.weather_skillType1);
            dt.Read("weather_skillType2", out weather.weather_skillType2);
            dt.Read("weather_skillType3", out weather.weather_skillType3);
            dt.Read("weather_skillType4", out weather.weather_skillType4);
            dt.Read("weather_skillType5", out weather.weather_skillType5);
            dt.Read("weather_skillType6", out weather.weather_skillType6);
            dt.Read("weather_skillType7", out weather.weather_skillType7);
            dt.Read("weather_skillType8", out weather.weather_skillType8);
            dt.Read("weather_skillType9", out weather.weather_skillType9);
            // Add throws on a repeated weather_id.
            m_WeatherDataMap.Add(weather.weather_id, weather);
            dt.MoveNext();
        }
    }

    /// <summary>
    /// Returns the row stored under weatherID, or null for an id the table lacks, so callers must
    /// check before use. The key is looked up twice, once by ContainsKey and once by the indexer.
    /// </summary>
    public RTPWeatherCSV GetRTPWeatherData(uint weatherID)
    {
        if (m_WeatherDataMap.ContainsKey(weatherID))
            return m_WeatherDataMap[weatherID];
        return null;
    }
}
