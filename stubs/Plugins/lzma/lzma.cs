// Stand-in for the "lzma" Unity plugin: decompressBuffer, as ResManager calls it, over SharpCompress's LzmaStream.
// A buffer is in the LZMA-alone (.lzma) format: 5 bytes of properties, the unpacked size as an 8-byte little-endian
// integer (-1 when unknown, the stream then ends with its end marker), then the LZMA stream.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

public class lzma
{
    /// <summary>
    /// Unpacks inBuffer into outBuffer. The unpacked size comes from the header when sizeInHeader is set,
    /// else from outLength. Returns 0 on success, else an error code.
    /// </summary>
    public static int decompressBuffer(byte[] inBuffer, ref byte[] outBuffer, bool sizeInHeader, int outLength)
    {
        const int headerSize = 13;
        if (inBuffer == null || inBuffer.Length < headerSize)
            return 1;
        try
        {
            byte[] properties = new byte[5];
            Array.Copy(inBuffer, properties, properties.Length);
            long size = sizeInHeader ? BitConverter.ToInt64(inBuffer, 5) : outLength;
            using (var input = new MemoryStream(inBuffer, headerSize, inBuffer.Length - headerSize))
            using (var stream = new LzmaStream(properties, input, input.Length, size))
            using (var output = new MemoryStream())
            {
                stream.CopyTo(output);
                if (size >= 0 && output.Length != size)
                    return 2;
                outBuffer = output.ToArray();
            }
            return 0;
        }
        catch (Exception)
        {
            return 3;
        }
    }
}
