/*
 * Backs the demo application's user interface with one shared model. It finds the reports folder
 * and the locale folder once, loads sample data, and then serves report lists, locale lists,
 * export choices and cached thumbnails. GetInstance creates the only instance. Its constructor
 * runs FindReportsFolder before CreateDataSources because the data file is read from the folder
 * found first. Locale methods scan the .frl files in Res.LocaleFolder and match their names
 * against the English names of all .NET cultures. Thumbnails are rendered from a report's first
 * page into PNG files and regenerated when the report file is newer than the cached image.
 */
using FastReport;
using FastReport.Utils;
using FastReport.Design;
using FastReport.Data;
using FastReport.Export;
using FastReport.Print;
using System;
using System.Collections.Generic;
using FastReport.Cloud.StorageClient;
using FastReport.Messaging;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using Demo.Helpers.StackBlur;
using Demo.Helpers;
using System.Drawing.Imaging;
using System.Drawing;

namespace Demo.DemoModel
{
  public partial class Model
  {
    #region properties

    /// <summary>
    /// Builds the list of selectable languages from the .frl file names in Res.LocaleFolder, so a
    /// file named German.frl yields "German". English is appended even when no file exists for it,
    /// so the list is never empty, and a missing folder yields just English. The result is sorted
    /// with the default string comparer.
    /// </summary>
    public List<string> GetEngLanguageList()
    {
      string locale = Res.LocaleFolder;
      List<string> result = new List<string>();
      if (Directory.Exists(locale))
      {
        string[] locs = Directory.GetFiles(locale, "*.frl");
        foreach (string loc in locs)
        {
          result.Add(Path.GetFileNameWithoutExtension(loc));
        }
      }
      result.Add("English");
      result.Sort();
      return result;
    }
    /// <summary>
    /// Maps each English name to the matching culture's native name with its first letter raised; a
    /// name that no culture matches stays as it is. The result is sorted again, so the native names
    /// are not in the same order as GetEngLanguageList and positions in the two lists cannot be
    /// paired.
    /// </summary>
    public List<string> GetDisplayNamesList()
    {
      List<string> englist = GetEngLanguageList();
      CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
      List<string> result = new List<string>();
      foreach (string engName in englist)
      {
        string name = engName;
        foreach (CultureInfo ci in cultures)
        {
          // Case-insensitive comparison; the first culture whose English name matches wins and the
          // inner loop stops.
          if (String.Compare(ci.EnglishName, engName, true) == 0)
          {
            name = ToUpperFirstLetter(ci.NativeName);
            break;
          }
        }
        result.Add(name);
      }
      result.Sort();
      return result;
    }
    /// <summary>
    /// Returns one FRLocale per language file, sets LettersRepeat on those whose two-letter code is
    /// shared, and sorts by the three-letter code. GetLocaleFromFile throws when a name matches no
    /// culture, so a single unmatched .frl file name makes this whole method throw.
    /// </summary>
    public List<FRLocale> GetLocalesList()
    {
      List<string> englist = GetEngLanguageList();
      List<FRLocale> result = new List<FRLocale>();
      foreach (string engName in englist)
      {
        result.Add(GetLocaleFromFile(engName));
      }
      foreach (FRLocale locale in result)
      {
        // Each locale is also compared with itself, so count is at least 1 and only a value above
        // 1 means another entry has the same code. For example, two entries both coded ZH each get
        // count 2 and both are flagged. The check is quadratic in the number of locale files.
        int count = 0;
        foreach (FRLocale other in result)
        {
          if (locale.TwoLetters == other.TwoLetters) { count++; }
        }
        if (count > 1) { locale.LettersRepeat = true; } else { locale.LettersRepeat = false; }
      }
      // Sorts by ThreeLetters using string.CompareTo, which is culture-sensitive.
      result.Sort(delegate (FRLocale x, FRLocale y)
               {
                 return x.ThreeLetters.CompareTo(y.ThreeLetters);
               }
          );
      return result;
    }
    /// <summary>
    /// Finds the culture whose English name equals filename, ignoring case, and packs its names and
    /// upper-cased codes into a new FRLocale with LettersRepeat false. Any name without an exact
    /// English-name match ends in CultureNotFoundException.
    /// </summary>
    public FRLocale GetLocaleFromFile(string filename)
    {
      CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
      foreach (CultureInfo ci in cultures)
      {
        if (String.Compare(ci.EnglishName, filename, true) == 0)
        {
          return new FRLocale()
          {
            NativeName = ToUpperFirstLetter(ci.NativeName),
            TwoLetters = ci.TwoLetterISOLanguageName.ToUpperInvariant(),
            ThreeLetters = ci.ThreeLetterWindowsLanguageName.ToUpperInvariant(),
            EnglishName = ToUpperFirstLetter(ci.EnglishName)
          };
        }
      }
      throw new CultureNotFoundException();
    }
    /// <summary>
    /// Reverse of the lookup above: finds the first culture whose native name matches, ignoring
    /// case, and returns its English name with the first letter raised. It throws
    /// CultureNotFoundException when none matches, so only entries of GetDisplayNamesList that came
    /// from a culture match can be turned back this way.
    /// </summary>
    public string FromNativeToEnglish(string NativeName)
    {
      CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
      foreach (CultureInfo ci in cultures)
      {
        if (String.Compare(ci.NativeName, NativeName, true) == 0)
        {
          return ToUpperFirstLetter(ci.EnglishName);
        }
      }
      throw new CultureNotFoundException();
    }
    /// <summary>
    /// Raises only the first character with char.ToUpper under the current culture and leaves the
    /// rest untouched, so "español" becomes "Español". Null or empty input returns an empty string
    /// rather than throwing.
    /// </summary>
    private string ToUpperFirstLetter(string source)
    {
      if (string.IsNullOrEmpty(source))
        return string.Empty;
      char[] letters = source.ToCharArray();
      letters[0] = char.ToUpper(letters[0]);
      return new string(letters);
    }
    /// <summary>
    /// Persists the language name in the "Language" config item and loads the matching .frl file at
    /// once, so Res.Get returns the new language's strings from then on. The file path is the
    /// locale folder string with the name and extension appended directly.
    /// </summary>
    public void SetLocalename(string value)
    {
      Config.Root.FindItem("Language").SetProp("Name", fixLocalename(value));
      Res.LoadLocale(Res.LocaleFolder + fixLocalename(value) + ".frl");
    }
    /// <summary>
    /// Only the exact name "Chinese" is changed, to "Chinese (Simplified)"; every other name passes
    /// through unchanged.
    /// </summary>
    string fixLocalename(string locale)
    {
      if (locale == "Chinese")
      {
        locale += " (Simplified)";
      }
      return locale;
    }
    /// <summary>
    /// Resolves a language code to a culture's English name. A code longer than two characters is
    /// compared with the Windows three-letter name, otherwise with the two-letter ISO name; both
    /// are upper-cased and compared ignoring case. For example, "DEU" takes the three-letter path
    /// and "DE" the two-letter path. It throws CultureNotFoundException when nothing matches, and a
    /// null code throws at the Length check.
    /// </summary>
    public String GetCountryByThreeLetters(String countryCode)
    {
      bool threeLetters = countryCode.Length > 2;
      CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
      foreach (CultureInfo ci in cultures)
      {
        var code = threeLetters ? ci.ThreeLetterWindowsLanguageName.ToUpperInvariant() : ci.TwoLetterISOLanguageName.ToUpperInvariant();
        if (String.Compare(code, countryCode, true) == 0)
        {
          return ToUpperFirstLetter(ci.EnglishName);
        }
      }
      throw new CultureNotFoundException();
    }

    /// <summary>
    /// Falls back to English when no language has been stored yet. SetLocalename both writes the
    /// config value and loads the locale, so the value read back below is then non-empty.
    /// </summary>
    public String GetCurrentLocale()
    {
      if (String.IsNullOrEmpty(Config.Root.FindItem("Language").GetProp("Name")))
      {
        SetLocalename("English");
      }
      return Config.Root.FindItem("Language").GetProp("Name");
    }

    /// <summary>
    /// Builds the FRLocale for the stored language and sets LettersRepeat by scanning the full
    /// locale list, using the same rule as GetLocalesList: a second entry with the same two-letter
    /// code raises the flag and returns early. Both calls throw CultureNotFoundException if the
    /// stored name, or any file name, matches no culture.
    /// </summary>
    public FRLocale GetCurrentFRLocale()
    {
      FRLocale locale = GetLocaleFromFile(GetCurrentLocale());
      var locales = GetLocalesList();
      int count = 0;
      foreach (FRLocale item in locales)
      {
        if (item.TwoLetters == locale.TwoLetters)
        {
          count++;
          if (count == 2) { locale.LettersRepeat = true; return locale; }
        }
      }
      return locale;
    }
    /// <summary>
    /// Exposes the folder found by FindReportsFolder. It is shared through a static field, and the
    /// setter is private because the constructor path writes the field directly.
    /// </summary>
    public string ReportsFolder
    {
      get
      {
        return reportsFolder;
      }

      private set
      {
        reportsFolder = value;
      }
    }

    #endregion

    #region Data&Reports
    /// <summary>
    /// Plain data holder for one language entry. Its codes are stored upper-case, and LettersRepeat
    /// is only meaningful after GetLocalesList or GetCurrentFRLocale has computed it.
    /// </summary>
    public class FRLocale
    {
      public string TwoLetters { get; set; }
      public string ThreeLetters { get; set; }
      public string NativeName { get; set; }
      public string EnglishName { get; set; }
      public bool LettersRepeat { get; set; }
    }
    /// <summary>
    /// Static, so the folder search and data loading in the constructor run once per process, even
    /// if more than one Model were constructed.
    /// </summary>
    private static bool firstInit = true;
    /// <summary>
    /// Private, so instances come only from GetInstance. The order matters: CreateDataSources reads
    /// its XML from reportsFolder, which FindReportsFolder sets. FindReportsFolder throws when no
    /// reports folder exists, and in that case firstInit stays true.
    /// </summary>
    private Model()
    {
      if (firstInit)
      {
        Config.ReportSettings.ShowProgress = false;
        FindReportsFolder();
        CreateDataSources();
        firstInit = false;
      }
    }

    /// <summary>
    /// Loaded once by CreateDataSources and handed to every report through RegisterData, so all
    /// reports share the same objects.
    /// </summary>
    private static DataSet dataSet;
    private static List<Category> businessObject;
    private static string reportsFolder;

    private static Model instance;

    

    /// <summary>
    /// Creates the single instance lazily on the first call and returns the same object afterwards.
    /// If the constructor throws, instance stays null and the next call tries again.
    /// </summary>
    public static Model GetInstance()
    {
      if (instance == null)
      {
        instance = new Model();
      }
      return instance;
    }    
    
    /// <summary>
    /// Reads reports.xml in the reports folder into a list of folders, each holding its reports.
    /// Every top-level item is a folder and its children are reports; any item whose WinDemo
    /// attribute is exactly "false" is skipped. On any error the message is shown in a message box
    /// and the folders gathered so far are returned, so the result can be partial or empty but is
    /// never null.
    /// </summary>
    public List<FolderStruct> GetFoldertList()
    {
      List<FolderStruct> result = new List<FolderStruct>();

      try
      {
        XmlDocument doc = new XmlDocument();
        // reportsFolder ends with a directory separator because FindReportsFolder takes it from a
        // path ending in "Reports\", so plain concatenation forms a valid file path.
        doc.Load(reportsFolder + "reports.xml");

        for (int i = 0; i < doc.Root.Count; i++)
        {
          FolderStruct folder = new FolderStruct();
          XmlItem item = doc.Root[i];
          if (item.GetProp("WinDemo") == "false")
            continue;

          // Localized names come from an attribute named after the current culture, for example
          // "Name-de-DE" when the culture is de-DE. When that attribute is missing, the folder
          // falls back to its plain Name attribute.
          string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
          string folderName = item.GetProp("Name-" + cultureName);
          if (String.IsNullOrEmpty(folderName))
            folderName = item.GetProp("Name");

          folder.FolderName = folderName;
          folder.Description = item.GetProp("Description");

          for (int j = 0; j < item.Count; j++)
          {
            ReportStruct reportStruct = new ReportStruct();
            XmlItem reportItem = item[j];
            if (reportItem.GetProp("WinDemo") == "false")
              continue;
            string reportFile = reportItem.GetProp("File");
            // Reports fall back to the file name without its extension, so a File of
            // "Basics\Simple List.frx" shows as "Simple List".
            string reportName = reportItem.GetProp("Name-" + cultureName);
            if (String.IsNullOrEmpty(reportName))
              reportName = Path.GetFileNameWithoutExtension(reportFile);

            reportStruct.FileName = reportName;
            reportStruct.File = reportFile;
            folder.Reports.Add(reportStruct);
          }
          result.Add(folder);
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
      }
      return result;
    }
    /// <summary>
    /// Searches for the reports folder, then settles Res.LocaleFolder. The first pass checks
    /// "Reports\" under the application folder and then under each parent, up to 8 levels (i = 0 is
    /// the application folder itself, i = 1 its parent). A folder counts only if it contains
    /// reports.xml. A second pass repeats this for "Demos\Reports\" over 6 levels.
    /// </summary>
    private void FindReportsFolder()
    {
      reportsFolder = "";
      string folder = Config.ApplicationFolder;
      for (int i = 0; i < 8; i++)
      {
        string path = Path.Combine(folder, "Reports\\");
        if (Directory.Exists(path))
        {
          string dir = Path.GetFullPath(path);
          if (File.Exists(Path.Combine(dir, "reports.xml")))
          {
            reportsFolder = dir;
            break;
          }
        }
        // Parent levels are reached by appending "..\" each time, so after three iterations the
        // path ends in "..\..\..\". GetFullPath later collapses these into an absolute path.
        folder += "..\\";
      }

      // if not found, look into Demos\Reports folder.
      if (reportsFolder == "")
      {
        folder = Config.ApplicationFolder;
        for (int i = 0; i < 6; i++)
        {
          string path = Path.Combine(folder, "Demos\\Reports\\");
          if (Directory.Exists(path))
          {
            string dir = Path.GetFullPath(path);
            if (File.Exists(Path.Combine(dir, "reports.xml")))
            {
              reportsFolder = dir;
              break;
            }
          }
          folder += "..\\";
        }
      }

      // Without a reports folder nothing else can load, so the constructor fails here before
      // CreateDataSources runs.
      if (reportsFolder == "")
        throw new Exception("Could not locate the Reports folder.");

      // Resolves the locale folder in steps. It uses the application folder if the configured one
      // does not exist, and accepts the folder if it holds at least one .frl file. Otherwise it
      // tries the Localization subfolder, then climbs up to 6 parent levels checking each parent's
      // Localization subfolder. If nothing is found, Res.LocaleFolder keeps its value and
      // GetEngLanguageList offers only English.
      if (!Directory.Exists(Res.LocaleFolder))
        Res.LocaleFolder = Config.ApplicationFolder;
      // check the Localization folder inside the file locale folder
      if (!CheckLocalizationFolder(Res.LocaleFolder))
      {
        string localeFolder = Path.Combine(Res.LocaleFolder, "Localization");
        if (!CheckLocalizationFolder(localeFolder))
        {
          // if not found at least somewhere - lets find it!
          localeFolder = Res.LocaleFolder;

          for (int i = 0; i < 6; i++)
          {
            // Each pass moves one more level up, so the second pass checks "..\..\Localization"
            // relative to the starting folder.
            localeFolder = Path.Combine(localeFolder, "..");
            string path = Path.Combine(localeFolder, "Localization");
            if (CheckLocalizationFolder(path))
            {
              Res.LocaleFolder = path;
              return;
            }
          }
          return;
        }
        Res.LocaleFolder = localeFolder;
      }
    }

    /// <summary>
    /// True only for an existing folder holding at least one .frl file; an empty or missing folder
    /// is rejected.
    /// </summary>
    private bool CheckLocalizationFolder(string path)
    {
      return Directory.Exists(path) && Directory.GetFiles(path, "*.frl").Length != 0;
    }

    /// <summary>
    /// Loads the sample DataSet from nwind.xml in the reports folder and builds an in-memory list
    /// of three categories with their products. Errors are shown in a message box instead of
    /// propagating. A failed read skips the rest of the method, leaving businessObject null, and
    /// later RegisterData calls pass that value on.
    /// </summary>
    private void CreateDataSources()
    {
      try
      {
        dataSet = new DataSet();
        dataSet.ReadXml(reportsFolder + "nwind.xml");

        businessObject = new List<Category>();

        Category category = new Category("Beverages", "Soft drinks, coffees, teas, beers");
        category.Products.Add(new Product("Chai", 18m));
        category.Products.Add(new Product("Chang", 19m));
        category.Products.Add(new Product("Ipoh coffee", 46m));
        businessObject.Add(category);

        category = new Category("Confections", "Desserts, candies, and sweet breads");
        category.Products.Add(new Product("Chocolade", 12.75m));
        category.Products.Add(new Product("Scottish Longbreads", 12.5m));
        category.Products.Add(new Product("Tarte au sucre", 49.3m));
        businessObject.Add(category);

        category = new Category("Seafood", "Seaweed and fish");
        category.Products.Add(new Product("Boston Crab Meat", 18.4m));
        category.Products.Add(new Product("Red caviar", 15m));
        businessObject.Add(category);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
      }
    }

    /// <summary>
    /// Registers the sample data set and the business objects with a report.
    /// </summary>
    public void RegisterData(Report report)
    {
      // Both sources come from the static fields set once by CreateDataSources. The second
      // argument is the name under which each source is registered with the report.
      report.RegisterData(dataSet, "NorthWind");
      report.RegisterData(businessObject, "Categories");
    }

    /// <summary>
    /// Read-only sample category. Only the Products list can change after construction, and the
    /// constructor always creates it, so it is never null.
    /// </summary>
    public class Category
    {
      private string name;
      private string description;
      private List<Product> products;

      public string Name
      {
        get
        {
          return name;
        }
      }
      public string Description
      {
        get
        {
          return description;
        }
      }
      public List<Product> Products
      {
        get
        {
          return products;
        }
      }
      public Category(string name, string description)
      {
        this.name = name;
        this.description = description;
        products = new List<Product>();
      }
    }
    /// <summary>
    /// Immutable sample product with a name and a decimal price.
    /// </summary>
    public class Product
    {
      private string name;
      private decimal unitPrice;

      public string Name
      {
        get
        {
          return name;
        }
      }
      public decimal UnitPrice
      {
        get
        {
          return unitPrice;
        }
      }
      public Product(string name, decimal unitPrice)
      {
        this.name = name;
        this.unitPrice = unitPrice;
      }
    }

    #endregion

    #region Export
    /// <summary>
    /// Creates an instance of the given type and dispatches on what it turns out to be: a file
    /// export runs directly on the report, while a cloud storage client or a messenger opens its
    /// own dialog. Each attempt calls Activator.CreateInstance again, so a type that is none of the
    /// three is instantiated three times and then ignored. The type needs a public parameterless
    /// constructor.
    /// </summary>
    public void OpenExportDialog(Type type, Report report)
    {
      ExportBase exportBase = Activator.CreateInstance(type) as ExportBase;
      if (exportBase != null)
      {
        exportBase.Export(report);
        return;
      }

      CloudStorageClient cloudStorageClient = Activator.CreateInstance(type) as CloudStorageClient;
      if (cloudStorageClient != null)
      {
        OpenCloudExportDialog(cloudStorageClient, report);
        return;
      }

      MessengerBase messenger = Activator.CreateInstance(type) as MessengerBase;
      if (messenger != null)
      {
        OpenMessengerExportDialog(messenger, report);
        return;
      }
    }
    /// <summary>
    /// Builds the export menu as a tree. Entry 0 has a null Type, entry 1 is PDF, and entries 2 to
    /// 10 are groups whose Items hold the export types. Children are attached through fixed indexes
    /// from result[2] to result[10], so adding or removing a top-level group shifts every later
    /// index. Names come from Res.Get, so the list reflects the locale loaded when it is built.
    /// </summary>
    public List<ExportStruct> GetExports()
    {
      List<ExportStruct> result = new List<ExportStruct>()
      {
        new ExportStruct() {Name= Res.Get("Preview,SaveNative"), Type = null},
        new ExportStruct() {Name = Res.Get("Export,Pdf,File"), Type = typeof(FastReport.Export.Pdf.PDFExport)},
        new ExportStruct(){Name = Res.Get("Export,ExportGroups,Office")}
      };
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,RichText,File"), Type = typeof(FastReport.Export.RichText.RTFExport) });
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,Xlsx,File"), Type = typeof(FastReport.Export.OoXML.Excel2007Export) });
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,Xls,File"), Type = typeof(FastReport.Export.BIFF8.Excel2003Document) });
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,Docx,File"), Type = typeof(FastReport.Export.OoXML.Word2007Export) });
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,Pptx,File"), Type = typeof(FastReport.Export.OoXML.PowerPoint2007Export) });
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,Ods,File"), Type = typeof(FastReport.Export.Odf.ODSExport) });
      result[2].Items.Add(new ExportStruct() { Name = Res.Get("Export,Odt,File"), Type = typeof(FastReport.Export.Odf.ODTExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,XML") });
      result[3].Items.Add(new ExportStruct() { Name = Res.Get("Export,Xml,File"), Type = typeof(FastReport.Export.Xml.XMLExport) });
      result[3].Items.Add(new ExportStruct() { Name = Res.Get("Export,Xaml,File"), Type = typeof(FastReport.Export.XAML.XAMLExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,Web") });
      result[4].Items.Add(new ExportStruct() { Name = Res.Get("Export,HTML,File"), Type = typeof(FastReport.Export.Html.HTMLExport) });
      result[4].Items.Add(new ExportStruct() { Name = Res.Get("Export,Mht,File"), Type = typeof(FastReport.Export.Mht.MHTExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,Image") });
      result[5].Items.Add(new ExportStruct() { Name = Res.Get("Export,Image,File"), Type = typeof(FastReport.Export.Image.ImageExport) });
      result[5].Items.Add(new ExportStruct() { Name = Res.Get("Export,Svg,File"), Type = typeof(FastReport.Export.Svg.SVGExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,DataBase") });
      result[6].Items.Add(new ExportStruct() { Name = Res.Get("Export,Csv,File"), Type = typeof(FastReport.Export.Csv.CSVExport) });
      result[6].Items.Add(new ExportStruct() { Name = Res.Get("Export,Dbf,File"), Type = typeof(FastReport.Export.Dbf.DBFExport) });
      result[6].Items.Add(new ExportStruct() { Name = Res.Get("Export,Json,File"), Type = typeof(FastReport.Export.Json.JsonExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,Print") });
      result[7].Items.Add(new ExportStruct() { Name = Res.Get("Export,Text,File"), Type = typeof(FastReport.Export.Text.TextExport) });
      result[7].Items.Add(new ExportStruct() { Name = Res.Get("Export,Zpl,File"), Type = typeof(FastReport.Export.Zpl.ZplExport) });
      result[7].Items.Add(new ExportStruct() { Name = Res.Get("Export,Ppml,File"), Type = typeof(FastReport.Export.Ppml.PPMLExport) });
      result[7].Items.Add(new ExportStruct() { Name = Res.Get("Export,PS,File"), Type = typeof(FastReport.Export.PS.PSExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,Other") });
      result[8].Items.Add(new ExportStruct() { Name = Res.Get("Export,Xps,File"), Type = typeof(FastReport.Export.OoXML.XPSExport) });
      result[8].Items.Add(new ExportStruct() { Name = Res.Get("Export,LaTeX,File"), Type = typeof(FastReport.Export.LaTeX.LaTeXExport) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,Cloud") });
      result[9].Items.Add(new ExportStruct() { Name = Res.Get("Cloud,Ftp,Name"), Type = typeof(FastReport.Cloud.StorageClient.Ftp.FtpStorageClient) });
      result[9].Items.Add(new ExportStruct() { Name = Res.Get("Cloud,Box,Name"), Type = typeof(FastReport.Cloud.StorageClient.Box.BoxStorageClient) });
      result[9].Items.Add(new ExportStruct() { Name = Res.Get("Cloud,Dropbox,Name"), Type = typeof(FastReport.Cloud.StorageClient.Dropbox.DropboxStorageClient) });
      result[9].Items.Add(new ExportStruct() { Name = Res.Get("Cloud,FastCloud,Name"), Type = typeof(FastReport.Cloud.StorageClient.FastCloud.FastCloudStorageClient) });
      result[9].Items.Add(new ExportStruct() { Name = Res.Get("Cloud,GoogleDrive,Name"), Type = typeof(FastReport.Cloud.StorageClient.GoogleDrive.GoogleDriveStorageClient) });
      result[9].Items.Add(new ExportStruct() { Name = Res.Get("Cloud,SkyDrive,Name"), Type = typeof(FastReport.Cloud.StorageClient.SkyDrive.SkyDriveStorageClient) });
      result.Add(new ExportStruct() { Name = Res.Get("Export,ExportGroups,Messengers") });
      result[10].Items.Add(new ExportStruct() { Name = Res.Get("Messaging,Xmpp,Name"), Type = typeof(FastReport.Messaging.Xmpp.XmppMessenger) });
      return result;
    }

    /// <summary>
    /// Handles only the XMPP messenger, prefilling its form with the sender, password and recipient
    /// stored in the config. Any other messenger type returns without showing anything.
    /// </summary>
    void OpenMessengerExportDialog(MessengerBase messenger, Report report)
    {
      if (messenger is FastReport.Messaging.Xmpp.XmppMessenger)
      {
        var item = Config.Root.FindItem("XmppMessenger").FindItem("MessengerSettings");
        string jidFrom = item.GetProp("JidFrom");
        string password = item.GetProp("Password");
        string jidTo = item.GetProp("JidTo");

        FastReport.Messaging.Xmpp.XmppMessengerForm form = new
          FastReport.Messaging.Xmpp.XmppMessengerForm(jidFrom, password, jidTo, report);
        form.ShowDialog();
      }
    }

    /// <summary>
    /// Opens the upload dialog for the given storage client type, reading that client's saved
    /// settings from its own config section. For clients that need an application id and secret, an
    /// info form asks for them when either is missing, and whatever that form returns is used. A
    /// client type not listed here is ignored.
    /// </summary>
    void OpenCloudExportDialog(CloudStorageClient client, Report report)
    {
      if (client is FastReport.Cloud.StorageClient.Ftp.FtpStorageClient)
      {
        var item = Config.Root.FindItem("FtpServer").FindItem("StorageSettings");
        string ftpServer = item.GetProp("FtpServer");
        string ftpUsername = item.GetProp("FtpUsername");

        // The password argument is always passed empty, so only the server and user name are
        // prefilled.
        FastReport.Cloud.StorageClient.Ftp.FtpStorageClientForm form = new
          FastReport.Cloud.StorageClient.Ftp.FtpStorageClientForm(ftpServer, ftpUsername, "", report);
        form.ShowDialog();

      }
      else if (client is FastReport.Cloud.StorageClient.Box.BoxStorageClient)
      {
        var item = Config.Root.FindItem("BoxCloud").FindItem("StorageSettings");
        string clientId = item.GetProp("ClientId");
        string clientSecret = item.GetProp("ClientSecret");

        if (String.IsNullOrEmpty(clientId) || String.IsNullOrEmpty(clientSecret))
        {
          FastReport.Cloud.StorageClient.Box.ClientInfoForm cform = new
            FastReport.Cloud.StorageClient.Box.ClientInfoForm();
          cform.ShowDialog();
          clientId = cform.Id;
          clientSecret = cform.Secret;
        }

        // The id and secret travel in a ClientInfo object from the SkyDrive namespace, with an
        // empty first field; the Google Drive and SkyDrive branches build it the same way.
        FastReport.Cloud.StorageClient.Box.BoxStorageClientForm form = new
          FastReport.Cloud.StorageClient.Box.BoxStorageClientForm(new FastReport.Cloud.StorageClient.SkyDrive.ClientInfo("", clientId, clientSecret), report);
        form.ShowDialog();

      }
      else if (client is FastReport.Cloud.StorageClient.Dropbox.DropboxStorageClient)
      {
        var item = Config.Root.FindItem("DropboxCloud").FindItem("StorageSettings");
        string accessToken = item.GetProp("AccessToken");

        // Only the access token is needed here; a form asks for it when none is stored.
        if (String.IsNullOrEmpty(accessToken))
        {
          FastReport.Cloud.StorageClient.Dropbox.ApplicationInfoForm cform = new
            FastReport.Cloud.StorageClient.Dropbox.ApplicationInfoForm();
          cform.ShowDialog();
          accessToken = cform.AccessToken;
        }

        FastReport.Cloud.StorageClient.Dropbox.DropboxStorageClientForm form = new
          FastReport.Cloud.StorageClient.Dropbox.DropboxStorageClientForm(accessToken, report);
        form.ShowDialog();

      }
      else if (client is FastReport.Cloud.StorageClient.FastCloud.FastCloudStorageClient)
      {
        // This client needs no stored settings; its form gets only the report.
        FastReport.Cloud.StorageClient.FastCloud.FastCloudStorageClientSimpleForm form = new
          FastReport.Cloud.StorageClient.FastCloud.FastCloudStorageClientSimpleForm(report);
        form.ShowDialog();

      }
      else if (client is FastReport.Cloud.StorageClient.GoogleDrive.GoogleDriveStorageClient)
      {
        var item = Config.Root.FindItem("GoogleDriveCloud").FindItem("StorageSettings");
        string clientId = item.GetProp("ClientId");
        string clientSecret = item.GetProp("ClientSecret");

        if (String.IsNullOrEmpty(clientId) || String.IsNullOrEmpty(clientSecret))
        {
          FastReport.Cloud.StorageClient.GoogleDrive.ClientInfoForm cform = new
            FastReport.Cloud.StorageClient.GoogleDrive.ClientInfoForm();
          cform.ShowDialog();
          clientId = cform.Id;
          clientSecret = cform.Secret;
        }
        FastReport.Cloud.StorageClient.GoogleDrive.GoogleDriveStorageClientForm form = new
          FastReport.Cloud.StorageClient.GoogleDrive.GoogleDriveStorageClientForm(new FastReport.Cloud.StorageClient.SkyDrive.ClientInfo("", clientId, clientSecret), report);
        form.ShowDialog();

      }
      else if (client is FastReport.Cloud.StorageClient.SkyDrive.SkyDriveStorageClient)
      {
        var item = Config.Root.FindItem("SkyDriveCloud").FindItem("StorageSettings");
        string clientId = item.GetProp("ClientId");
        string clientSecret = item.GetProp("ClientSecret");

        if (String.IsNullOrEmpty(clientId) || String.IsNullOrEmpty(clientSecret))
        {
          FastReport.Cloud.StorageClient.SkyDrive.ClientInfoForm cform = new
            FastReport.Cloud.StorageClient.SkyDrive.ClientInfoForm();
          cform.ShowDialog();
          clientId = cform.Id;
          clientSecret = cform.Secret;
        }
        FastReport.Cloud.StorageClient.SkyDrive.SkyDriveStorageClientForm form = new
          FastReport.Cloud.StorageClient.SkyDrive.SkyDriveStorageClientForm(new FastReport.Cloud.StorageClient.SkyDrive.ClientInfo("", clientId, clientSecret), report);
        form.ShowDialog();
      }
    }

    #endregion

    #region Thumbnails and Reports

    /// <summary>
    /// Returns the report's first-page thumbnail as PNG bytes. GetThumbnail renders or reuses the
    /// cached file. Copying it into a MemoryStream and disposing the image afterwards releases the
    /// lock that Image.FromFile holds on the cached PNG.
    /// </summary>
    public byte[] GetThumbnailData(string file)
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        ReportStruct report = new ReportStruct();
        report.File = file;
        report.FileName = Path.GetFileNameWithoutExtension(file);
        using (System.Drawing.Image image = GetThumbnail(report))
        {
          image.Save(memoryStream, ImageFormat.Png);
          return memoryStream.ToArray();
        }
      }
    }

    /// <summary>
    /// Produces a blurred version of a thumbnail the caller already has. The thumbnail is encoded
    /// to PNG bytes and stored in ReportStruct.Thumbnail because CreateBluredThumbnail reads its
    /// source from there, not from disk.
    /// </summary>
    public byte[] GetBluredThumbnailData(string file, Image thumbnail)
    {

      using (MemoryStream memoryStream = new MemoryStream())
      {
        using (MemoryStream memoryStreamThumbnail = new MemoryStream())
        {
          thumbnail.Save(memoryStreamThumbnail, ImageFormat.Png);

          ReportStruct report = new ReportStruct();
          report.File = file;
          report.FileName = Path.GetFileNameWithoutExtension(file);
          report.Thumbnail = memoryStreamThumbnail.ToArray();

          using (System.Drawing.Image image = GetBluredThumbnail(report))
          {
            image.Save(memoryStream, ImageFormat.Png);
            return memoryStream.ToArray();
          }
        }
      }
    }

    /// <summary>
    /// True when the report file was written after its cached thumbnail in the startup Thumbnails
    /// folder. File.GetLastWriteTime returns a minimal time for a missing file, so a missing
    /// thumbnail makes this true, while a missing report file makes it false.
    /// </summary>
    public bool CheckLastWriteTime(ReportStruct report, bool NeedDeleteIfTrue)
    {
      string path = Path.Combine(reportsFolder, report.File);

      string thumbnail = Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails", report.FileName + ".png");

      if (File.GetLastWriteTime(path) > File.GetLastWriteTime(thumbnail))
        return true;

      return false;
    }

    /// <summary>
    /// Returns the blurred thumbnail cached under the reports folder in Thumbnails\Blured, creating
    /// it when missing or older than the report file. If loading still fails, the file is recreated
    /// once from the source bytes and loaded again; a second failure propagates. The caller must
    /// dispose the image, since Image.FromFile keeps the file locked until then.
    /// </summary>
    private Image GetBluredThumbnail(ReportStruct reportStruct)
    {
      if (!System.IO.Directory.Exists(reportsFolder + "/Thumbnails/Blured"))
      {
        System.IO.Directory.CreateDirectory(reportsFolder + "/Thumbnails/Blured");
      }
      if (!System.IO.File.Exists(reportsFolder + "/Thumbnails/Blured/" + reportStruct.FileName + "Blured.png"))
      {
        CreateBluredThumbnail(reportStruct);
      }
      // Right after creation the blurred file is newer than the report, so this step regenerates
      // only a file that already existed but predates the report.
      if (System.IO.File.GetLastWriteTime(reportsFolder + reportStruct.File) > System.IO.File.GetLastWriteTime(reportsFolder + "/Thumbnails/Blured/" + reportStruct.FileName + "Blured.png"))
      {
        CreateBluredThumbnail(reportStruct);
      }
      Image image;
      try
      {
        image = Image.FromFile(reportsFolder + "/Thumbnails/Blured/" + reportStruct.FileName + "Blured.png");
      }
      catch
      {
        CreateBluredThumbnail(reportStruct);
        image = Image.FromFile(reportsFolder + "/Thumbnails/Blured/" + reportStruct.FileName + "Blured.png");
      }
      return image;
    }

    /// <summary>
    /// Uses the same caching pattern as GetBluredThumbnail. Here the plain thumbnail lives in the
    /// Thumbnails folder under the application's startup path and is rendered from the report
    /// itself by CreateReportThumbnail.
    /// </summary>
    private Image GetThumbnail(ReportStruct reportStruct)
    {
      if (!System.IO.Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails")))
      {
        System.IO.Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails"));
      }
      if (!System.IO.File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails", reportStruct.FileName + ".png")))
      {
        CreateReportThumbnail(reportStruct);
      }
      if (System.IO.File.GetLastWriteTime(reportsFolder + reportStruct.File) > System.IO.File.GetLastWriteTime(Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails", reportStruct.FileName + ".png")))
      {
        CreateReportThumbnail(reportStruct);
      }
      Image image;
      try
      {
        image = Image.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails", reportStruct.FileName + ".png"));
      }
      catch
      {
        CreateReportThumbnail(reportStruct);
        image = Image.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails", reportStruct.FileName + ".png"));
      }
      return image;
    }

    /// <summary>
    /// The path is relative, so it resolves against the process's current working directory.
    /// File.Delete does not throw when the file does not exist.
    /// </summary>
    private void DeleteThumbnail(ReportStruct report)
    {
      string thumbnail = Path.Combine("Thumbnails", report.FileName + ".png");
      File.Delete(thumbnail);
    }

    /// <summary>
    /// Decodes reportStruct.Thumbnail, blurs the bitmap in place with StackBlur.Process and writes
    /// the result to the blurred cache file. The stream stays open until after Save because GDI+
    /// needs the source stream for the whole life of an image decoded from it.
    /// </summary>
    private void CreateBluredThumbnail(ReportStruct reportStruct)
    {
      using (var stream = new MemoryStream(reportStruct.Thumbnail))
      {
        using Bitmap returnImage = Image.FromStream(stream) as Bitmap;

        StackBlur.Process(returnImage, 140);

        returnImage.Save(reportsFolder + "/Thumbnails/Blured/" + reportStruct.FileName + "Blured.png");
      }
    }
    /// <summary>
    /// Renders page 1 of the report at a resolution of 150 into a PNG in the startup-path
    /// Thumbnails folder. The report gets the same demo data as elsewhere through RegisterData, and
    /// PreparePhase1 and PreparePhase2 are called in that order before the export. Config.WebMode
    /// is a global setting and stays true after this method returns.
    /// </summary>
    private void CreateReportThumbnail(ReportStruct reportStruct)
    {
      using (Report report = new Report())
      {
        Config.WebMode = true;
        report.Load(reportsFolder + reportStruct.File);
        RegisterData(report);
        report.PreparePhase1();
        report.PreparePhase2();

        using (FastReport.Export.Image.ImageExport export = new FastReport.Export.Image.ImageExport())
        {
          export.ImageFormat = FastReport.Export.Image.ImageExportFormat.Png;
          export.Resolution = 150;
          export.PageNumbers = "1";
          report.Export(export, Path.Combine(System.Windows.Forms.Application.StartupPath, "Thumbnails", reportStruct.FileName + ".png"));
        }
      }
    }
    #endregion
  }
}
