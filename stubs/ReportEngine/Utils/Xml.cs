// Stand-in for the report engine's XML classes: a plain tree of named items with string
// properties, read from and written to real XML files through System.Xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace FastReport.Utils
{
  /// <summary>
  /// A named node with ordered string properties and child items.
  /// </summary>
  public class XmlItem
  {
    private readonly List<XmlItem> items = new List<XmlItem>();
    private readonly List<KeyValuePair<string, string>> props = new List<KeyValuePair<string, string>>();

    public string Name { get; set; } = "";
    public int Count => items.Count;
    public XmlItem this[int index] => items[index];

    public XmlItem Add()
    {
      XmlItem item = new XmlItem();
      items.Add(item);
      return item;
    }

    /// <summary>
    /// Returns the first child with that name, creating it when there is none.
    /// </summary>
    public XmlItem FindItem(string name)
    {
      foreach (XmlItem item in items)
        if (item.Name == name)
          return item;
      XmlItem result = Add();
      result.Name = name;
      return result;
    }

    public string GetProp(string name)
    {
      foreach (var prop in props)
        if (prop.Key == name)
          return prop.Value;
      return "";
    }

    public void SetProp(string name, string value)
    {
      for (int i = 0; i < props.Count; i++)
      {
        if (props[i].Key == name)
        {
          props[i] = new KeyValuePair<string, string>(name, value);
          return;
        }
      }
      props.Add(new KeyValuePair<string, string>(name, value));
    }

    internal void Read(XmlElement element)
    {
      Name = XmlConvert.DecodeName(element.Name);
      foreach (XmlAttribute attribute in element.Attributes)
        SetProp(XmlConvert.DecodeName(attribute.Name), attribute.Value);
      foreach (XmlNode node in element.ChildNodes)
      {
        if (node is XmlElement child)
          Add().Read(child);
      }
    }

    internal void Write(XmlWriter writer)
    {
      writer.WriteStartElement(XmlConvert.EncodeName(String.IsNullOrEmpty(Name) ? "item" : Name));
      foreach (var prop in props)
        writer.WriteAttributeString(XmlConvert.EncodeName(prop.Key), prop.Value);
      foreach (XmlItem item in items)
        item.Write(writer);
      writer.WriteEndElement();
    }
  }

  /// <summary>
  /// An XML file held as a tree of <see cref="XmlItem"/>.
  /// </summary>
  public class XmlDocument : IDisposable
  {
    public XmlItem Root { get; private set; } = new XmlItem();
    public bool AutoIndent { get; set; }

    public void Load(string fileName)
    {
      using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        Load(stream);
    }

    public void Load(Stream stream)
    {
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load(stream);
      Root = new XmlItem();
      Root.Read(doc.DocumentElement);
    }

    public void Save(string fileName)
    {
      using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
        Save(stream);
    }

    public void Save(Stream stream)
    {
      XmlWriterSettings settings = new XmlWriterSettings { Indent = AutoIndent, CloseOutput = false };
      using (XmlWriter writer = XmlWriter.Create(stream, settings))
      {
        writer.WriteStartDocument();
        Root.Write(writer);
        writer.WriteEndDocument();
      }
    }

    public void Dispose()
    {
    }
  }

  /// <summary>
  /// Turns invariant strings back into values.
  /// </summary>
  public static class Converter
  {
    public static object FromString(Type type, string value)
    {
      return System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
    }
  }
}
