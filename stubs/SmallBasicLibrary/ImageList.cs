// Stand-in for the Small Basic library.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;

namespace Microsoft.SmallBasic.Library;

public static class ImageList
{
	private static readonly Dictionary<string, Image> images = new();

	public static Primitive LoadImage(Primitive fileNameOrUrl)
	{
		string name = "ImageList" + images.Count;
		images[name] = Load(fileNameOrUrl);
		return name;
	}

	public static Primitive GetWidthOfImage(Primitive imageName) => Get(imageName)?.Width ?? 0;

	public static Primitive GetHeightOfImage(Primitive imageName) => Get(imageName)?.Height ?? 0;

	// The picture kept under that name, if any.
	internal static Image Get(Primitive imageName) => images.TryGetValue(imageName.ToString(), out Image image) ? image : null;

	private static Image Load(Primitive fileNameOrUrl) => Image.FromStream(new MemoryStream(new WebClient().DownloadData(fileNameOrUrl.ToString())));
}
