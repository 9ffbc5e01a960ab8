// Stand-in for ThoughtWorks.QRCode.Codec.QRCodeEncoder (not served here): only the members BillView
// calls; the symbol is made by QRCoder (version 0 = the smallest that fits, scale = pixels per module).
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { BYTE }
        public enum ERROR_CORRECTION { M }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        public int QRCodeScale { get; set; } = 4;
        public int QRCodeVersion { get; set; }

        /// <summary>Encodes the text (UTF-8 bytes) and draws it, black on white, without a quiet zone.</summary>
        public Bitmap Encode(string content)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M, true, false,
                QRCodeGenerator.EciMode.Default, QRCodeVersion == 0 ? -1 : QRCodeVersion))
            using (var code = new QRCoder.QRCode(data))
                return code.GetGraphic(QRCodeScale, Color.Black, Color.White, false);
        }
    }
}
