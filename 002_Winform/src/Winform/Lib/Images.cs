/*
 * Keeps one shared ImageList that is filled lazily. The first read of imageList that finds the
 * list empty loads eight .ico files from the images folder under AppSettings.OdaPath. Each file is
 * added under a string key, so callers can pick an icon by name, such as "granted" or "group",
 * instead of by position.
 */
using System.Windows.Forms;
using System.Drawing;
using Framework.lib;

namespace Winform.lib
{
	public class Images
	{
		static ImageList _imageList = new ImageList();

		public static ImageList imageList
		{
			get
			{
				// An empty list is the only trigger for loading, so the files are read on the
				// first access and not again once any image is present.
				if (_imageList.Images.Count==0)
				{
					initImageList();
				}
				return _imageList;
			}
		}

		private static void initImageList()
		{
			// Each file name is appended to this folder path with a backslash, so OdaPath itself
			// should not end in one.
			string odaPath = AppSettings.OdaPath+@"\images";
			Image img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\blank.ico"));
			_imageList.Images.Add("blank",img);

			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\granted.ico"));
			_imageList.Images.Add("granted",img);

			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\denied.ico"));
			_imageList.Images.Add("denied",img);

			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\undefined.ico"));
			_imageList.Images.Add("undefined",img);
			
			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\groupgranted.ico"));
			_imageList.Images.Add("groupgranted",img);

			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\groupdenied.ico"));
			_imageList.Images.Add("groupdenied",img);

			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\person.ico"));
			_imageList.Images.Add("person",img);

			img = Image.FromStream(System.IO.File.OpenRead(odaPath+"\\group.ico"));
			_imageList.Images.Add("group",img);
		}

	}
}
