/* Stand-in for the company's native picture decrypter libztofile_64.dll, of which the scan client's
   ZTImgEncHelper calls only DecDrarelorFile (PictureUploadProvider, for each .jpg/.jpeg/.png before it is
   compressed and uploaded), written from that call. The company's encryption is not known, so nothing is
   decrypted: a source that already is a plain picture (JPEG, PNG, GIF, BMP or TIFF, by its first bytes) is
   copied to the destination and 0 returned; any other file is refused (1).
   The two paths come as the UTF-8 bytes of managed byte arrays, without a terminator: their length is the
   array's, which the 64-bit runtime keeps in the 8 bytes before the elements it hands over. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *path_of(const unsigned char *bytes)
{
    size_t n = (size_t)((const uint64_t *)bytes)[-1];
    char *path = malloc(n + 1);
    if (path != NULL)
    {
        memcpy(path, bytes, n);
        path[n] = '\0';
    }
    return path;
}

static int is_plain_picture(const unsigned char *head, size_t n)
{
    return (n >= 3 && memcmp(head, "\xFF\xD8\xFF", 3) == 0)
        || (n >= 8 && memcmp(head, "\x89PNG\r\n\x1A\n", 8) == 0)
        || (n >= 6 && (memcmp(head, "GIF87a", 6) == 0 || memcmp(head, "GIF89a", 6) == 0))
        || (n >= 2 && memcmp(head, "BM", 2) == 0)
        || (n >= 4 && (memcmp(head, "II*\0", 4) == 0 || memcmp(head, "MM\0*", 4) == 0));
}

static int copy_picture(const char *src, const char *dest)
{
    unsigned char buffer[65536];
    FILE *in = fopen(src, "rb");
    FILE *out;
    size_t n;
    int result = 1;
    if (in == NULL)
        return 1;
    n = fread(buffer, 1, sizeof buffer, in);
    if (is_plain_picture(buffer, n) && (out = fopen(dest, "wb")) != NULL)
    {
        result = 0;
        do
        {
            if (fwrite(buffer, 1, n, out) != n)
                result = 1;
        } while ((n = fread(buffer, 1, sizeof buffer, in)) > 0);
        if (fclose(out) != 0)
            result = 1;
    }
    fclose(in);
    return result;
}

int DecDrarelorFile(const unsigned char *srcfile, const unsigned char *destfile)
{
    char *src = path_of(srcfile);
    char *dest = path_of(destfile);
    int result = (src != NULL && dest != NULL) ? copy_picture(src, dest) : 1;
    free(src);
    free(dest);
    return result;
}
