// Stand-in for QrCode.Net (Gma.QrCodeNet, not served here): the encoder the callers use, with the module matrix made by QRCoder.
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    public class BitMatrix
    {
        private readonly bool[,] _modules;

        public BitMatrix(bool[,] modules)
        {
            _modules = modules;
        }

        public int Width
        {
            get { return _modules.GetLength(0); }
        }

        public int Height
        {
            get { return _modules.GetLength(1); }
        }

        public bool this[int i, int j]
        {
            get { return _modules[i, j]; }
        }
    }

    public class QrCode
    {
        public QrCode()
        {
        }

        public QrCode(BitMatrix matrix)
        {
            Matrix = matrix;
        }

        public BitMatrix Matrix { get; private set; }
    }

    public class QrEncoder
    {
        private const int QRCoderQuietZone = 4;

        public QrEncoder(ErrorCorrectionLevel errorCorrectionLevel)
        {
            ErrorCorrectionLevel = errorCorrectionLevel;
        }

        public ErrorCorrectionLevel ErrorCorrectionLevel { get; private set; }

        public bool TryEncode(string content, out QrCode qrCode)
        {
            qrCode = new QrCode();
            if (content == null)
            {
                return false;
            }
            QRCodeData data;
            try
            {
                using (var generator = new QRCodeGenerator())
                {
                    data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)(int)ErrorCorrectionLevel);
                }
            }
            catch (QRCoder.Exceptions.DataTooLongException)
            {
                return false;
            }
            var size = data.ModuleMatrix.Count - 2 * QRCoderQuietZone;
            var modules = new bool[size, size];
            for (int x = 0; x < size; x++)
            {
                for (int y = 0; y < size; y++)
                {
                    modules[x, y] = data.ModuleMatrix[y + QRCoderQuietZone][x + QRCoderQuietZone];
                }
            }
            qrCode = new QrCode(new BitMatrix(modules));
            return true;
        }
    }
}
