// Stand-in for the obfuscator's string decoder, whose class is in no file.
// The strings it hides stay hidden: it decodes nothing and returns no plain text, only the string's number as text
// (so that a hidden file name is still a usable name).
namespace SG9KiyIbtdgGDf12qr
{
    internal static class z2jc63fLkugS1X8Q9N
    {
        internal static string tE1kD1vbB(int id) => id.ToString();
    }
}
