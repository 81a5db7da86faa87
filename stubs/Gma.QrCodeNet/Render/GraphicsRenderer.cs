// Stand-in for QrCode.Net (Gma.QrCodeNet, not served here): draws a module matrix with System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZoneModules)
        {
            ModuleSize = moduleSize;
            QuietZoneModules = quietZoneModules;
        }

        public int ModuleSize { get; private set; }

        public QuietZoneModules QuietZoneModules { get; private set; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize _moduleSize;
        private readonly Brush _darkBrush;
        private readonly Brush _lightBrush;

        public GraphicsRenderer(FixedModuleSize moduleSize, Brush darkBrush, Brush lightBrush)
        {
            _moduleSize = moduleSize;
            _darkBrush = darkBrush;
            _lightBrush = lightBrush;
        }

        public void WriteToStream(BitMatrix matrix, ImageFormat imageFormat, Stream stream)
        {
            var module = _moduleSize.ModuleSize;
            var quietZone = (int)_moduleSize.QuietZoneModules;
            using (var bitmap = new Bitmap((matrix.Width + 2 * quietZone) * module, (matrix.Height + 2 * quietZone) * module))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.FillRectangle(_lightBrush, 0, 0, bitmap.Width, bitmap.Height);
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        for (int y = 0; y < matrix.Height; y++)
                        {
                            if (matrix[x, y])
                            {
                                graphics.FillRectangle(_darkBrush, (x + quietZone) * module, (y + quietZone) * module, module, module);
                            }
                        }
                    }
                }
                bitmap.Save(stream, imageFormat);
            }
        }
    }
}
