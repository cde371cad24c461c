using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Velsalor.Serialize {
  using Convert = System.Convert;

  // A serialized structure (with its content) is string so we need
  // a way to hide it as Base64 string, because Unicode has problems
  // with our string as long we don't want serialize anything from
  // Unicode. 

  public class Base64 {

    /// <summary>
    /// UTF-16 little-endian uses two bytes per character. For example, "A" becomes bytes 41 00 and
    /// then "QQA=". On failure, out_base64String is left unchanged.
    /// </summary>
    public static bool FromStringUnicode(string @in, ref string out_base64String) {
      bool result = true;
      if (@in != null) {
        try {
          byte[] buffer = Encoding.Unicode.GetBytes(@in);
          
          out_base64String = Convert.ToBase64String(buffer);
        }
        catch (ArgumentNullException) { // bytes == null
           result = false;
        }
        catch (EncoderFallbackException) {  // No Unicode Encoding
           result = false;
        }
      } else {
        result = false;
      }

      return result;
    }
  
    /// <summary>
    /// The input must come from FromStringUnicode. Base64 of another encoding decodes here into the
    /// wrong characters. The output is left unchanged on failure.
    /// </summary>
    public static bool ToStringUnicode(string in_base64String, ref string @out) {
      bool result = true;

      if (in_base64String != null) {
        try {
          byte[] result_str = Convert.FromBase64String(in_base64String); // in_base64String cannot be null

          // Odd byte counts end with a replacement character instead of throwing.
          @out = Encoding.Unicode.GetString(result_str);
        }
        catch (ArgumentException) {
          result = false;

        }
        catch (FormatException) {
          result = false;
        }
      } else {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Stores the bitmap as PNG and returns its Base64 text in out_base64String; false, with the
    /// output unchanged, for a null bitmap or one that cannot be encoded.
    /// </summary>
    public static bool FromBitmap(Bitmap bitmap, ref string out_base64String) {
      bool result = false;
      if (bitmap != null) {
        try {
          using (MemoryStream stream = new MemoryStream()) {
            bitmap.Save(stream, ImageFormat.Png);
            out_base64String = Convert.ToBase64String(stream.ToArray());
            result = true;
          }
        }
        catch (ExternalException) {
        }
        catch (ArgumentException) {
        }
      }
      return result;
    }

    /// <summary>
    /// Decodes Base64 text written by FromBitmap into a new bitmap; false, with the output
    /// unchanged, for null text, text that is not Base64 or data that is not an image.
    /// </summary>
    public static bool ToBitmap(string in_base64String, ref Bitmap @out) {
      bool result = false;
      if (in_base64String != null) {
        try {
          using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(in_base64String))) {
            using (Bitmap decoded = new Bitmap(stream)) {
              // The copy no longer needs the stream, which a Bitmap made from a stream keeps.
              @out = new Bitmap(decoded);
              result = true;
            }
          }
        }
        catch (FormatException) {
        }
        catch (ArgumentException) {
        }
      }
      return result;
    }

  }

}
