using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace ObroVan.Common
{
/// <summary>
/// Tag id formatting and Compress\Decompress helpers.
/// </summary>
public static class Helper
{

	
    /// <summary>
    /// Types 1 and 3 return the id unchanged; any other value groups the id into blocks of four and
    /// strips a known prefix.
    /// </summary>
    public static string FormatTag4D(string _tagid, int tagType = 2)
    {
        if (tagType == 1)
        {
            return _tagid;
        }
        else if(tagType == 3)
        {
            return _tagid;
        }
        else
        {
            string newTagid = _tagid;

	
            // Any exception, including a null id, is swallowed. The result is then whatever
            // newTagid held at that point: the original value, or an empty or partly built string.
            try
            {
                int n = 0;

                newTagid = "";

                // Spaces are removed first, so input that is already grouped is regrouped the same
                // way.
                string tagid = _tagid.Replace(" ", "");

                foreach (var c in tagid)
                {
                    newTagid += c;
                    n++;

                    // Every fourth character is followed by a space, e.g. "AB12CD34" becomes "AB12
                    // CD34 ".
                    if (n >= 4)
                    {
                        newTagid += " ";
                        n = 0;
                    }
                }

                // Drops the trailing separator, which is there only when the length is a multiple
                // of four.
                if (newTagid.EndsWith(" "))
                    newTagid = newTagid.Remove(newTagid.Length - 1, 1);
                // Remove counts the group spaces, so 13 drops three groups and their spaces, 12
                // drops "0000 0000 00" and leaves the last group's final two characters, and 8
                // drops two groups. Only the first matching prefix is removed.
                if (newTagid.StartsWith("ACED"))
                    newTagid = newTagid.Remove(0, 13);
                else if(newTagid.StartsWith("0000 0000 000E"))
                    newTagid = newTagid.Remove(0, 13);
				else if (newTagid.StartsWith("0000 0002 0262"))
					newTagid = newTagid.Remove(0, 8);
				else if (newTagid.StartsWith("2026 0200"))
					newTagid = newTagid.Remove(0, 12);
                else if (newTagid.StartsWith("0000 0000 00A0"))
                    newTagid = newTagid.Remove(0, 12);
				else if (newTagid.StartsWith("0000 0000 00B0"))
					newTagid = newTagid.Remove(0, 12);
				else if (newTagid.StartsWith("0000 0000 00C0"))
					newTagid = newTagid.Remove(0, 12);
				else if (newTagid.StartsWith("0000 0000 00D0"))
					newTagid = newTagid.Remove(0, 12);
				else if (newTagid.StartsWith("0000 0000 00E0"))
					newTagid = newTagid.Remove(0, 12);
				else if (newTagid.StartsWith("0000 0000 00F0"))
					newTagid = newTagid.Remove(0, 12);

			}
            catch
            {
            }

            return newTagid;
        }

    }
    /// <summary>
    /// Expects an id already grouped in blocks of four, and strips the same prefixes as
    /// FormatTag4D. Exceptions are swallowed and the input is returned unchanged.
    /// </summary>
    public static string ShortTag(string newTagid)
    {
        try
        {
            if (newTagid.StartsWith("ACED"))
                newTagid = newTagid.Remove(0, 13);
            else if(newTagid.StartsWith("0000 0000 000E"))
                newTagid = newTagid.Remove(0, 13);
			else if (newTagid.StartsWith("0000 0002 0262"))
				newTagid = newTagid.Remove(0, 8);
				else if (newTagid.StartsWith("2026 0200"))
				newTagid = newTagid.Remove(0, 12);
                else if (newTagid.StartsWith("0000 0000 00A0"))
                newTagid = newTagid.Remove(0, 12);
			else if (newTagid.StartsWith("0000 0000 00B0"))
				newTagid = newTagid.Remove(0, 12);
			else if (newTagid.StartsWith("0000 0000 00C0"))
				newTagid = newTagid.Remove(0, 12);
			else if (newTagid.StartsWith("0000 0000 00D0"))
				newTagid = newTagid.Remove(0, 12);
			else if (newTagid.StartsWith("0000 0000 00E0"))
				newTagid = newTagid.Remove(0, 12);
			else if (newTagid.StartsWith("0000 0000 00F0"))
				newTagid = newTagid.Remove(0, 12);
        }
        catch
        {
        }

        return newTagid;
    }


    /// <summary>
    /// Gets byte array of deflate compressed data.
    /// byte array can be written to filestream for use as a file
    /// </summary>
    /// <param name="raw">Byte array to be compressed</param>
    /// <returns>Byte Array for Deflate Compressed Data</returns>
    public static async Task<byte[]> Compress(byte[] raw)
    {
        // The stream is not wrapped in using, because the compressed bytes are read from it after
        // the DeflateStream is disposed.
        MemoryStream output = new MemoryStream();
        // Disposing the DeflateStream flushes the final block, so ToArray must come after this
        // using. ToArray still works on a closed MemoryStream.
        using (DeflateStream dstream = new DeflateStream(output, CompressionLevel.Optimal))
        {
            await dstream.WriteAsync(raw, 0, raw.Length);
        }
        return output.ToArray();
    }

    /// <summary>
    /// Gets byte array of deflate compressed data using a file path string as the source
    /// </summary>
    /// <param name="fileName">Combined filename and path of file to be compressed</param>
    /// <returns>Byte Array for Deflate Compressed Data</returns>
    public static async Task<byte[]> Compress(String fileName)
    {
        MemoryStream output = new MemoryStream();
        // The whole file is read synchronously into memory before compression starts.
        byte[] raw = File.ReadAllBytes(fileName); 
        using (DeflateStream decompressionStream = new DeflateStream(output, CompressionLevel.Optimal))
        {
            await decompressionStream.WriteAsync(raw, 0, raw.Length);
        }
        return output.ToArray();
    }

    /// <summary>
    /// Gets byte array of bytes decompressed from deflate compressed data.
    /// byte array can be written to filestream for use as a file
    /// </summary>
    /// <param name="gzip">Byte array of deflate data to be decompressed</param>
    /// <returns>Byte Array of Uncompressed Data</returns>
    public static async Task<byte[]> Decompress(byte[] gzip)
    {
        // stream to read the compressed data
        using (MemoryStream input = new MemoryStream(gzip))
        {
            // stream to write the uncompressed data
            using (MemoryStream output = new MemoryStream())
            {
                // stream that the data gets piped through
                using (DeflateStream dstream = new DeflateStream(input, CompressionMode.Decompress))
                {
                    // Copies all data from uncompress stream to output stream
                    await dstream.CopyToAsync(output);
                }
                // returns uncompressed bytes
                return output.ToArray();
            }
        }
    }
}
}
