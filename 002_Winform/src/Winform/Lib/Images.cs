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
				if (_imageList.Images.Count==0)
				{
					initImageList();
				}
				return _imageList;
			}
		}

		private static void initImageList()
		{
			string odaPath = AppSettings.OdaPath+@"\images";
			Image img = Image.FromFile(odaPath+"\\blank.ico");
			_imageList.Images.Add("blank",img);

			img = Image.FromFile(odaPath+"\\granted.ico");
			_imageList.Images.Add("granted",img);

			img = Image.FromFile(odaPath+"\\denied.ico");
			_imageList.Images.Add("denied",img);

			img = Image.FromFile(odaPath+"\\undefined.ico");
			_imageList.Images.Add("undefined",img);
			
			img = Image.FromFile(odaPath+"\\groupgranted.ico");
			_imageList.Images.Add("groupgranted",img);

			img = Image.FromFile(odaPath+"\\groupdenied.ico");
			_imageList.Images.Add("groupdenied",img);

			img = Image.FromFile(odaPath+"\\person.ico");
			_imageList.Images.Add("person",img);

			img = Image.FromFile(odaPath+"\\group.ico");
			_imageList.Images.Add("group",img);
		}

	}
}
