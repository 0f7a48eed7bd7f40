/*
 * xUnit tests for ObroVan.Common. They cover FormatTag4D and ShortTag on tag strings, the Compress
 * and Decompress pair on both byte arrays and files, and ImageHelper.ResizeImage from a path and
 * from a stream.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ObroVan.Common;
using Xunit;

namespace ObroVan.Tests
{
    public class CommonTests
    {
        [Fact]
        public void FormatTag4D_GroupsPassiveIdsInFoursAndStripsKnownPrefix()
        {
            Assert.Equal("AB12 CD34", Helper.FormatTag4D("AB12CD34"));
            // An odd length leaves a short last group: seven characters give "AB12 CD3".
            Assert.Equal("AB12 CD3", Helper.FormatTag4D("AB12CD3"));
            // The leading zeros are stripped, and the remaining "A012345678" comes back as "A0
            // 1234 5678".
            Assert.Equal("A0 1234 5678", Helper.FormatTag4D("0000000000A012345678"));
            // Spaces in the input do not change the result: the spaced form gives the same output.
            Assert.Equal("A0 1234 5678", Helper.FormatTag4D("0000 0000 00A0 1234 5678"));
        }

        [Fact]
        public void FormatTag4D_LeavesTypesOneAndThreeUnchangedAndEmptyGivesEmpty()
        {
            // Tag types 1 and 3 return the ID untouched, prefix included.
            Assert.Equal("0000000000A012345678", Helper.FormatTag4D("0000000000A012345678", 1));
            Assert.Equal("0000000000A012345678", Helper.FormatTag4D("0000000000A012345678", 3));
            // An empty ID gives an empty string rather than null.
            Assert.Equal("", Helper.FormatTag4D(""));
        }

        [Fact]
        public void ShortTag_StripsKnownPrefixAndLeavesOtherIds()
        {
            Assert.Equal("A0 1234 5678", Helper.ShortTag("0000 0000 00A0 1234 5678"));
            // An ID without the prefix comes back as given, spaces kept.
            Assert.Equal("AB12 CD34", Helper.ShortTag("AB12 CD34"));
        }

        [Fact]
        public async Task CompressAndDecompress_RoundTripBytesAndFiles()
        {
            byte[] raw = Encoding.UTF8.GetBytes(new string('x', 1000) + "tail");
            byte[] packed = await Helper.Compress(raw);
            // A thousand repeated characters must compress to fewer bytes than the 1004 raw ones.
            Assert.True(packed.Length < raw.Length);
            Assert.Equal(raw, await Helper.Decompress(packed));

            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, raw);
                // The path overload of Compress reads the file's bytes, so decompressing its
                // output gives the raw bytes back.
                Assert.Equal(raw, await Helper.Decompress(await Helper.Compress(file)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ResizeImage_WritesJpeg512WideKeepingAspectRatio()
        {
            string source = Path.GetTempFileName();
            string fromPath = Path.GetTempFileName();
            string fromStream = Path.GetTempFileName();
            try
            {
                // The source is a 1024 by 768 PNG; scaling it to 512 wide halves both sides, so
                // the height must be 384.
                using (Bitmap bitmap = new Bitmap(1024, 768))
                    bitmap.Save(source, ImageFormat.Png);
                ImageHelper.ResizeImage(source, fromPath);
                using (FileStream stream = File.OpenRead(source))
                    ImageHelper.ResizeImage(stream, fromStream);

                foreach (string output in new[] { fromPath, fromStream })
                {
                    using (Image image = Image.FromFile(output))
                    {
                        // The output must be JPEG even though the source is PNG.
                        Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                        Assert.Equal(512, image.Width);
                        Assert.Equal(384, image.Height);
                    }
                }
            }
            finally
            {
                File.Delete(source);
                File.Delete(fromPath);
                File.Delete(fromStream);
            }
        }
    }
}
