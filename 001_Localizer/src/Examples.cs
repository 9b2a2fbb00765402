using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FastReport.Utils;

namespace Localizer
{
  /// <summary>
  /// The container of examples.
  /// </summary>
  public class ExamplesStore
  {
    #region Private fields

    private ExampleCollection FItems;
    private ImageCollection FImages;
    private String FFileName;

    #endregion

    #region Public properties

    /// <summary>
    /// Gets a collection of items.
    /// </summary>
    public ExampleCollection Items
    {
      get { return FItems; }
    }

    /// <summary>
    /// Gets a collection of images.
    /// </summary>
    public ImageCollection Images
    {
      get { return FImages; }
    }

    /// <summary>
    /// Gets or sets a full path of examples xml file.
    /// </summary>
    public String FileName
    {
      get { return FFileName; }
      set { FFileName = value; }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Removes every image that no item points to, so the saved file does not carry pictures nobody
    /// uses. Images are compared by reference, not by content.
    /// </summary>
    private void CheckObsoleteImages()
    {
      // check images
      for (int i = 0; i < FImages.Count; i++)
      {
        Image im = FImages[i];
        bool found = false;

        // find an item with this image
        for (int j = 0; j < FItems.Count; j++)
        {
          if (FItems[j].Image == im)
          {
            // we found an item with this image, so no need to remove it
            found = true;
            break;
          }
        }

        // image seems to be obsolete, remove it
        if (!found)
        {
          FImages.RemoveAt(i);
          // Step back one index, because RemoveAt shifts the following images down and the next
          // one would otherwise be skipped.
          i--;
        }
      }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Clear store.
    /// </summary>
    public void Clear()
    {
      FItems.Clear();
      FImages.Clear();
    }

    /// <summary>
    /// Adds new item to store.
    /// </summary>
    public ExampleItem AddItem(String name)
    {
      ExampleItem item = new ExampleItem(FImages, name);
      FItems.Add(item);
      return item;
    }

    /// <summary>
    /// Gets the item.
    /// </summary>
    /// <param name="name">The item name.</param>
    public ExampleItem GetItem(String name)
    {
      return FItems.FindByName(name);
    }

    /// <summary>
    /// Removes the item.
    /// </summary>
    /// <param name="item">The item to remove.</param>
    public void RemoveItem(ExampleItem item)
    {
      FItems.Remove(item);
    }

    /// <summary>
    /// Removes the image.
    /// </summary>
    /// <param name="image">The image to remove.</param>
    public void RemoveImage(Image image)
    {
      if (image != null)
      {
        // find all items with this image
        foreach (ExampleItem item in FItems)
        {
          if (item.Image == image)
          {
            // remove it
            item.Image = null;
          }
        }

        // remove image
        FImages.Remove(image);
      }
    }

    /// <summary>
    /// Replaces the image in all items.
    /// </summary>
    /// <param name="oldImage">Image to replace.</param>
    /// <param name="newImage">New image.</param>
    public void ReplaceImage(Image oldImage, Image newImage)
    {
      // find all items with this image
      foreach (ExampleItem item in FItems)
      {
        if (item.Image == oldImage)
        {
          // replace it
          item.Image = newImage;
        }
      }

      // replace image
      FImages.Remove(oldImage);
      // The new image is appended at the end rather than taking the old image's slot, so image
      // indexes can change until the next save renumbers them.
      FImages.Add(newImage);
    }

    /// <summary>
    /// Saves examples to stream.
    /// </summary>
    /// <param name="stream">A stream to save to.</param>
    public void Save(Stream stream)
    {
      // remove obsolete items
      CheckObsoleteImages();
      
      // save xml
      using (XmlDocument doc = new XmlDocument())
      {
        doc.AutoIndent = true;
        doc.Root.Name = "examples";
        
        // write items
        XmlItem itemsItem = doc.Root.Add(); itemsItem.Name = "items";
        // Items are written before images in the file, but each item refers to an image by its
        // index in FImages, so CheckObsoleteImages must run first or the saved indexes would not
        // match the saved image list.
        FItems.Save(itemsItem);
        
        // write images
        XmlItem imagesItem = doc.Root.Add(); imagesItem.Name = "images";
        FImages.Save(imagesItem);
        
        // write source to stream
        doc.Save(stream);
      }
    }

    /// <summary>
    /// Saves examples to file.
    /// </summary>
    /// <param name="fileName">File name.</param>
    public void Save(String fileName)
    {
      using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
        Save(fs);
      FFileName = fileName;
    }

    /// <summary>
    /// Loads examples from stream.
    /// </summary>
    /// <param name="stream">A stream to load from.</param>
    public void Load(Stream stream)
    {
      // Load replaces the whole store rather than merging into it.
      Clear();

      using (XmlDocument doc = new XmlDocument())
      {
        doc.Load(stream);
        // Images must be loaded before items, because ExampleItem.Load looks up its picture in
        // FImages by the saved index.
        XmlItem imagesItem = doc.Root.FindItem("images");
        FImages.Load(imagesItem);
        
        XmlItem itemsItem = doc.Root.FindItem("items");
        FItems.Load(itemsItem);
      }
    }

    /// <summary>
    /// Loads examples from the xml file.
    /// </summary>
    /// <param name="fileName">File name.</param>
    public void Load(String fileName)
    {
      using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        Load(fs);
      FFileName = fileName;
    }

    #endregion
    
    public ExamplesStore()
    {
      FImages = new ImageCollection();
      FItems = new ExampleCollection(FImages);
    }
  }

  /// <summary>
  /// Describes an item of examples store.
  /// </summary>
  public class ExampleItem : IComparable
  {
    #region Private fields
    
    private ImageCollection FImages;
    private String FName;
    private Image FImage;
    private Rectangle FHighlight;

    #endregion
    
    #region Public properties

    /// <summary>
    /// Gets item's name.
    /// </summary>
    public String Name
    {
      get { return FName; }
    }

    /// <summary>
    /// Gets or sets the image of the item.
    /// </summary>
    public Image Image
    {
      get { return FImage; }
      set { FImage = value; }
    }

    /// <summary>
    /// Gets or sets the highlight bounds of the item.
    /// </summary>
    public Rectangle Highlight
    {
      get { return FHighlight; }
      set { FHighlight = value; }
    }

    #endregion
    
    #region Public methods

    /// <inheritdoc/>
    public int CompareTo(Object obj)
    {
      ExampleItem item = obj as ExampleItem;
      // Used by the sort in ExampleCollection.Save; the other object must be an ExampleItem, since
      // a null or foreign object leaves item null and throws here.
      return Name.CompareTo(item.Name);
    }

    /// <summary>
    /// Copies data from another item.
    /// </summary>
    public void Assign(ExampleItem item)
    {
      // Fills in only what this item still lacks: an item that already has an image or a highlight
      // with non-zero width keeps it.
      if (Image == null)
        Image = item.Image;
      
      if (Highlight.Width == 0)
        Highlight = item.Highlight;
    }

    /// <summary>
    /// Draws the item.
    /// </summary>
    public void Draw(Graphics g)
    { 
      // draw the image
      if (Image != null)
      {
        // Drawn at the origin; ExampleView shifts the origin by 10 pixels before calling this
        // method.
        g.DrawImage(Image, 0, 0);
      }
      
      // highlight region
      if (Highlight.Width > 0 && Highlight.Height > 0)
      {
        using (Pen pen = new Pen(Color.Red, 2))
          g.DrawRectangle(pen, Highlight);
      }
    }

    #endregion

    #region Internal methods

    /// <summary>
    /// The element name becomes the item name, and ImageId is an index into the shared image
    /// collection, so image 2 means the third loaded image. A missing attribute leaves the item
    /// without an image or highlight.
    /// </summary>
    internal void Load(XmlItem item)
    {
      FName = item.Name;
      String imageId = item.GetProp("ImageId");
      String highlight = item.GetProp("Highlight");

      if (!String.IsNullOrEmpty(imageId))
        FImage = FImages[Int32.Parse(imageId)];
      else 
        FImage = null;

      if (!String.IsNullOrEmpty(highlight))
        FHighlight = (Rectangle)Converter.FromString(typeof(Rectangle), highlight);
      else
        FHighlight = Rectangle.Empty;
    }

    /// <summary>
    /// An image that is not in FImages gets no ImageId, and an empty highlight is not written,
    /// which matches the defaults Load restores.
    /// </summary>
    internal void Save(XmlItem item)
    {
      item.Name = Name;
      int imageId = FImages.IndexOf(Image);
      if (imageId != -1)
        item.SetProp("ImageId", imageId.ToString());
      if (!Highlight.IsEmpty)
        item.SetProp("Highlight", 
          TypeDescriptor.GetConverter(typeof(Rectangle)).
          ConvertToInvariantString(Highlight));
    }

    #endregion
    
    /// <summary>
    /// The item shares the store's image collection, which it needs to turn image indexes into
    /// images and back.
    /// </summary>
    public ExampleItem(ImageCollection images, String name)
    {
      FImages = images;
      FName = name;
    }
  }

  /// <summary>
  /// Collection of examples items.
  /// </summary>
  public class ExampleCollection : CollectionBase
  {
    #region Private fields
    private ImageCollection FImages;
    #endregion

    #region Public properties

    /// <summary>
    /// Gets an item by specified index.
    /// </summary>
    /// <param name="index">Index.</param>
    public ExampleItem this[int index]
    {
      get { return (ExampleItem)List[index]; }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Adds new item.
    /// </summary>
    /// <param name="item">The item to add.</param>
    public void Add(ExampleItem item)
    {
      List.Add(item);
    }

    /// <summary>
    /// Removes the item.
    /// </summary>
    /// <param name="item">The item to remove.</param>
    public void Remove(ExampleItem item)
    {
      // Removing an item that is not in the list does nothing instead of failing.
      if (List.Contains(item))
      {
        List.Remove(item);
      }
    }

    /// <summary>
    /// Finds an item by name.
    /// </summary>
    /// <param name="name">The item name.</param>
    public ExampleItem FindByName(String name)
    {
      for (int i = 0; i < Count; i++)
      {
        // Returns the first item with that name; duplicate names are not prevented by Add, so
        // later ones cannot be found this way.
        if (this[i].Name == name)
          return this[i];
      }
      return null;
    }

    public void Load(XmlItem root)
    {
      Clear();
      for (int i = 0; i < root.Count; i++)
      {
        ExampleItem item = new ExampleItem(FImages, "");
        item.Load(root[i]);
        List.Add(item);
      }
    }

    public void Save(XmlItem root)
    {
      // Sorting by name changes the in-memory order too, so indexes into Items are not stable
      // across a save.
      InnerList.Sort();
      for (int i = 0; i < Count; i++)
      {
        XmlItem item = root.Add();
        this[i].Save(item);
      }
    }

    #endregion

    public ExampleCollection(ImageCollection images)
    {
      FImages = images;
    }
  }
}
