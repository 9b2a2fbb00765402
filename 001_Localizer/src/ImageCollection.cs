using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using FastReport.Utils;

namespace Localizer
{
  /// <summary>
  /// Collection of images shared by the examples items.
  /// </summary>
  public class ImageCollection : CollectionBase
  {
    #region Public properties

    /// <summary>
    /// Gets an image by specified index.
    /// </summary>
    /// <param name="index">Index.</param>
    public Image this[int index]
    {
      get { return (Image)List[index]; }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Adds new image.
    /// </summary>
    /// <param name="image">The image to add.</param>
    public void Add(Image image)
    {
      List.Add(image);
    }

    /// <summary>
    /// Removes the image.
    /// </summary>
    /// <param name="image">The image to remove.</param>
    public void Remove(Image image)
    {
      // Removing an image that is not in the list does nothing instead of failing.
      if (List.Contains(image))
      {
        List.Remove(image);
      }
    }

    /// <summary>
    /// Gets the index of the image, or -1 if it is not in the collection.
    /// </summary>
    /// <param name="image">The image to find.</param>
    public int IndexOf(Image image)
    {
      return List.IndexOf(image);
    }

    /// <summary>
    /// Reads the images written by <see cref="Save"/>, in the same order, so the saved image
    /// indexes of the items stay valid.
    /// </summary>
    public void Load(XmlItem root)
    {
      Clear();
      for (int i = 0; i < root.Count; i++)
      {
        byte[] data = Convert.FromBase64String(root[i].GetProp("Data"));
        // GDI+ needs the stream for the whole life of the image, so it is not disposed here.
        List.Add(Image.FromStream(new MemoryStream(data)));
      }
    }

    /// <summary>
    /// Writes one child item per image, with the image as PNG, base64 encoded, in the Data attribute.
    /// </summary>
    public void Save(XmlItem root)
    {
      for (int i = 0; i < Count; i++)
      {
        XmlItem item = root.Add();
        item.Name = "image";
        using (MemoryStream stream = new MemoryStream())
        {
          this[i].Save(stream, ImageFormat.Png);
          item.SetProp("Data", Convert.ToBase64String(stream.ToArray()));
        }
      }
    }

    #endregion
  }
}
