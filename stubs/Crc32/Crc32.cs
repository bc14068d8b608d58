// Stand-in for the Crc32 class that 003 uses, unqualified, to make image ids: the CRC-32 of a
// stream, computed by the Crc32.NET package. The caller turns the four bytes into an id with
// Base64; they come most significant byte first, as the CRC-32 value is written (the check value
// of "123456789", 0xCBF43926, gives CB F4 39 26).
using System.IO;
using Force.Crc32;

public class Crc32
{
    public byte[] ComputeHash(Stream stream)
    {
        using (var crc = new Crc32Algorithm(true))
            return crc.ComputeHash(stream);
    }
}
