// Stand-in for the report engine's resources: locale files (.frl, XML) and a built-in
// English holding just the keys the program reads.
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace FastReport.Utils
{
  public static class Res
  {
    private const string BuiltinEnglish =
      "<Locale Name=\"English\">" +
      "<Preview DesignText=\"Design\" PrintText=\"Print\" SaveText=\"Save\" OpenText=\"Open\" Email=\"Email\"" +
      " Find=\"Find\" Outline=\"Outline\" PageSetup=\"Page setup\" Edit=\"Edit page\" CopyPage=\"Copy page\"" +
      " DeletePage=\"Delete page\" Watermark=\"Watermark\" SaveNative=\"Prepared report\"/>" +
      "<Export>" +
      "<ExportGroups Office=\"Office\" XML=\"XML\" Web=\"Web\" Image=\"Image\" DataBase=\"DataBase\" Print=\"Print\"" +
      " Other=\"Other\" Cloud=\"Cloud\" Messengers=\"Messengers\"/>" +
      "<Pdf File=\"PDF file\"/><RichText File=\"Rich Text file\"/><Xlsx File=\"Excel 2007 file\"/>" +
      "<Xls File=\"Excel 97 file\"/><Docx File=\"Word 2007 file\"/><Pptx File=\"PowerPoint 2007 file\"/>" +
      "<Ods File=\"OpenOffice Calc file\"/><Odt File=\"OpenOffice Writer file\"/><Xml File=\"XML (Excel) file\"/>" +
      "<Xaml File=\"XAML file\"/><HTML File=\"HTML file\"/><Mht File=\"MHT file\"/><Image File=\"Image file\"/>" +
      "<Svg File=\"SVG file\"/><Csv File=\"CSV file\"/><Dbf File=\"DBF file\"/><Json File=\"JSON file\"/>" +
      "<Text File=\"Text file\"/><Zpl File=\"Zpl file\"/><Ppml File=\"PPML file\"/><PS File=\"PostScript file\"/>" +
      "<Xps File=\"XPS file\"/><LaTeX File=\"LaTeX file\"/>" +
      "</Export>" +
      "<Cloud><Ftp Name=\"FTP\"/><Box Name=\"Box\"/><Dropbox Name=\"Dropbox\"/><FastCloud Name=\"Cloud\"/>" +
      "<GoogleDrive Name=\"Google Drive\"/><SkyDrive Name=\"OneDrive\"/></Cloud>" +
      "<Messaging><Xmpp Name=\"XMPP\"/></Messaging>" +
      "</Locale>";

    private static XmlDocument english;
    private static XmlDocument locale;
    private static string localeFolder;

    /// <summary>
    /// The folder with locale files; it always ends with a separator.
    /// </summary>
    public static string LocaleFolder
    {
      get
      {
        if (localeFolder == null)
          LocaleFolder = Path.Combine(Config.ApplicationFolder, "Localization");
        return localeFolder;
      }
      set
      {
        localeFolder = value;
        if (!localeFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) && !localeFolder.EndsWith("\\"))
          localeFolder += Path.DirectorySeparatorChar;
      }
    }

    private static XmlDocument English
    {
      get
      {
        if (english == null)
        {
          english = new XmlDocument();
          english.Load(new MemoryStream(Encoding.UTF8.GetBytes(BuiltinEnglish)));
        }
        return english;
      }
    }

    /// <summary>
    /// Loads a locale file; a missing file gives the built-in English.
    /// </summary>
    public static void LoadLocale(string fileName)
    {
      if (File.Exists(fileName))
      {
        locale = new XmlDocument();
        locale.Load(fileName);
      }
      else
        locale = null;
    }

    /// <summary>
    /// "A,B,C" is attribute C of item B inside item A.
    /// </summary>
    public static string Get(string id)
    {
      string result = locale != null ? Find(locale.Root, id) : null;
      if (String.IsNullOrEmpty(result))
        result = Find(English.Root, id);
      return String.IsNullOrEmpty(result) ? id : result;
    }

    private static string Find(XmlItem root, string id)
    {
      string[] parts = id.Split(',');
      XmlItem item = root;
      for (int i = 0; i < parts.Length - 1; i++)
      {
        XmlItem next = null;
        for (int j = 0; j < item.Count; j++)
        {
          if (item[j].Name == parts[i])
          {
            next = item[j];
            break;
          }
        }
        if (next == null)
          return null;
        item = next;
      }
      return item.GetProp(parts[parts.Length - 1]);
    }

    /// <summary>
    /// The engine's icon set is not part of the stand-in: every index gives a blank icon.
    /// </summary>
    public static Icon GetIcon(int index)
    {
      using (Bitmap bitmap = new Bitmap(16, 16))
        return Icon.FromHandle(bitmap.GetHicon());
    }
  }
}
