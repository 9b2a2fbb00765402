// Stand-in for the report engine's exports other than the image export: each only shows
// the options dialog of ExportBase and writes no file.

namespace FastReport.Export.Pdf
{
  /// <summary>
  /// Calling Export(report, fileName) on any of these only opens a dialog, unlike FastReport, whose
  /// exports write the prepared report to that file in their format.
  /// </summary>
  public class PDFExport : ExportBase { }
}

namespace FastReport.Export.RichText
{
  public class RTFExport : ExportBase { }
}

namespace FastReport.Export.OoXML
{
  public class Excel2007Export : ExportBase { }
  public class Word2007Export : ExportBase { }
  public class PowerPoint2007Export : ExportBase { }
  public class XPSExport : ExportBase { }
}

namespace FastReport.Export.BIFF8
{
  public class Excel2003Document : ExportBase { }
}

namespace FastReport.Export.Odf
{
  public class ODSExport : ExportBase { }
  public class ODTExport : ExportBase { }
}

namespace FastReport.Export.Xml
{
  public class XMLExport : ExportBase { }
}

namespace FastReport.Export.XAML
{
  public class XAMLExport : ExportBase { }
}

namespace FastReport.Export.Html
{
  public class HTMLExport : ExportBase { }
}

namespace FastReport.Export.Mht
{
  public class MHTExport : ExportBase { }
}

namespace FastReport.Export.Svg
{
  public class SVGExport : ExportBase { }
}

namespace FastReport.Export.Csv
{
  public class CSVExport : ExportBase { }
}

namespace FastReport.Export.Dbf
{
  public class DBFExport : ExportBase { }
}

namespace FastReport.Export.Json
{
  public class JsonExport : ExportBase { }
}

namespace FastReport.Export.Text
{
  public class TextExport : ExportBase { }
}

namespace FastReport.Export.Zpl
{
  public class ZplExport : ExportBase { }
}

namespace FastReport.Export.Ppml
{
  public class PPMLExport : ExportBase { }
}

namespace FastReport.Export.PS
{
  public class PSExport : ExportBase { }
}

namespace FastReport.Export.LaTeX
{
  public class LaTeXExport : ExportBase { }
}
