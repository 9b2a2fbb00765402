// Stand-in for the report engine's settings: one XML settings file beside the program,
// loaded on first use and saved when the application exits.
using System;
using System.IO;
using System.Windows.Forms;

namespace FastReport.Utils
{
  public static class Config
  {
    private static XmlDocument document;

    public static class ReportSettings
    {
      public static bool ShowProgress { get; set; } = true;
    }

    public static bool WebMode { get; set; }

    public static string ApplicationFolder
    {
      get
      {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
          folder += Path.DirectorySeparatorChar;
        return folder;
      }
    }

    public static string FileName => Path.Combine(ApplicationFolder, "ReportEngine.config");

    public static XmlItem Root
    {
      get
      {
        if (document == null)
        {
          document = new XmlDocument();
          document.AutoIndent = true;
          if (File.Exists(FileName))
          {
            try { document.Load(FileName); }
            catch (System.Xml.XmlException) { }
          }
          document.Root.Name = "Config";
          Application.ApplicationExit += (s, e) => Save();
          AppDomain.CurrentDomain.ProcessExit += (s, e) => Save();
        }
        return document.Root;
      }
    }

    public static void Save()
    {
      if (document != null)
        document.Save(FileName);
    }
  }
}
