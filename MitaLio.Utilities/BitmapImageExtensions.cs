using System.Drawing;
using System.Windows.Media.Imaging;

namespace MitaLio.Utilities;

public static class BitmapImageExtensions
{
    /// <summary>
    /// A 16×16 icon of the image, for code outside WPF that needs a System.Drawing.Icon.
    /// </summary>
    public static Icon ToIcon16(this BitmapImage image)
    {
        PngBitmapEncoder encoder = new PngBitmapEncoder();
        encoder.Frames.Add(BitmapFrame.Create(image));
        using MemoryStream stream = new MemoryStream();
        encoder.Save(stream);
        using Bitmap source = new Bitmap(stream);
        using Bitmap bitmap = new Bitmap(source, new Size(16, 16));
        return Icon.FromHandle(bitmap.GetHicon());
    }
}
