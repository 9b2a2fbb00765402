// Stand-in for the report engine's data dictionary: it only keeps the data registered
// with a report, by name.
using System.Collections.Generic;

namespace FastReport.Data
{
  /// <summary>
  /// The data registered with a report.
  /// </summary>
  public class Dictionary
  {
    private readonly Dictionary<string, object> data = new Dictionary<string, object>();

    public int Count => data.Count;

    /// <summary>
    /// Keeps the data under that name; a second call with the same name replaces it.
    /// </summary>
    public void RegisterData(object data, string name)
    {
      this.data[name] = data;
    }

    /// <summary>
    /// The data registered under that name, or null.
    /// </summary>
    public object FindByName(string name)
    {
      object result;
      return data.TryGetValue(name, out result) ? result : null;
    }
  }
}
