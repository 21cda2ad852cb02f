/*
 * Helpers for saving JPEG files. One finds the installed encoder whose MIME type is image/jpeg,
 * leaving null if there is none, and also returns the Quality encoder. The other wraps a quality
 * value into a one-entry EncoderParameters for Image.Save.
 */
using System.Drawing.Imaging;

namespace IxroLin
{
    public static class JPEGCompress
    {
        //Codec image/jpeg et encodeur de qualité
        public static void GetCodecInfos(out ImageCodecInfo codecInfo, out Encoder encoder)
        {
            codecInfo = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.MimeType == "image/jpeg")
                    codecInfo = codec;
            }
            encoder = Encoder.Quality;
        }

        //Paramètres d'encodage pour une qualité de 0 à 100
        public static EncoderParameters GetCodecInfosAndParameters(int quality, Encoder encoder)
        {
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(encoder, quality);
            return parameters;
        }
    }
}
