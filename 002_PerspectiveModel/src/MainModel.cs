/*
 * Loads Extension parts from assemblies in an "Extensions" folder under the working directory as
 * soon as the model is built, then serves one randomly chosen JPEG from a "PerspectiveAlbum"
 * folder on first request. The constructor runs composition, which fills Extensions, while
 * RandomImage picks an image once and caches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Windows.Media.Imaging;
using Perspective.Hosting;

namespace Perspective.Model {
  public class MainModel {
    private BitmapImage _randomImage;

    [ImportMany(AllowRecomposition=true)]
    public IEnumerable<Extension> Extensions { get; set; }

    public MainModel() {
      Compose();
    }

    private void Compose() {
      DirectoryCatalog catalog = new DirectoryCatalog("Extensions");
      CompositionContainer container = new CompositionContainer(catalog);
      // Fills Extensions through its ImportMany attribute.
      container.ComposeParts(this);
    }

    private BitmapImage GetRandomImage(String dirName) {
      BitmapImage image = null;
      DirectoryInfo diInfo = new DirectoryInfo(dirName);
      FileInfo[] diaImgs = diInfo.GetFiles("*.jpg");
      if (diaImgs.Length > 0) {
        Random rnd = new Random();
        // Next's upper bound is exclusive, so with three files the index is 0, 1 or 2.
        String path = diaImgs[rnd.Next(0, diaImgs.Length)].FullName;
        image = new BitmapImage(new Uri(path));
      }
      return image;
    }

    // defer load until image is actually needed
    public BitmapImage RandomImage {
      get {
        // A null result isn't cached, so with no album or no JPEGs the search repeats on each
        // read.
        if (_randomImage == null) {
          // look in current directory, then in user's My Pictures directory
          if (Directory.Exists("PerspectiveAlbum"))
            _randomImage = GetRandomImage("PerspectiveAlbum");
          else {
            String picPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "PerspectiveAlbum");
            if (Directory.Exists(picPath))
              _randomImage = GetRandomImage(picPath);
          }
        }

        return _randomImage;
      }
    }
  }
}
