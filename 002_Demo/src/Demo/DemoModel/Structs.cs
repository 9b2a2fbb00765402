using System;
using System.Collections.Generic;

namespace Demo.DemoModel
{
    /// <summary>
    /// A folder of reports.xml: its name, description and reports.
    /// </summary>
    public class FolderStruct
    {
        public string FolderName { get; set; }
        public string Description { get; set; }
        public List<ReportStruct> Reports { get; private set; }

        public FolderStruct()
        {
            Reports = new List<ReportStruct>();
        }
    }

    /// <summary>
    /// A report: FileName is the name shown, File the path under the Reports folder.
    /// </summary>
    public class ReportStruct
    {
        public string FileName { get; set; }
        public string File { get; set; }
        public byte[] Thumbnail { get; set; }
    }

    /// <summary>
    /// An entry of the save menu: a Type to export with, or a group of Items.
    /// </summary>
    public class ExportStruct
    {
        public string Name { get; set; }
        public Type Type { get; set; }
        public List<ExportStruct> Items { get; private set; }

        public ExportStruct()
        {
            Items = new List<ExportStruct>();
        }
    }
}
