/* Stand-in for the vendor's native firmware parser ("Lib\Common", mapped to libCommon.so by the
 * dllmap in DataLink.exe.config) and for msvcr100's _controlfp. It unpacks a firmware container of
 * our own format into link.bin and app.bin in the current folder. */
#include <stdint.h>
#include <stdio.h>

static uint32_t le32(const unsigned char *p)
{
    return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24;
}

static int write_file(const char *name, const unsigned char *data, uint32_t len)
{
    FILE *f = fopen(name, "wb");
    if (!f)
        return 0;
    size_t n = fwrite(data, 1, len, f);
    return fclose(f) == 0 && n == len;
}

/* The container: a 4-byte little-endian length L of link.bin, L bytes of link.bin, app.bin, and a
 * 4-byte little-endian sum of all the bytes before it. Returns 1 for a bad length, 2 for a bad sum,
 * 3 when a file cannot be written, 6 after writing link.bin and app.bin. */
int GetFirmwares(const char *path, int boot, int size, unsigned char *length, const unsigned char *information)
{
    if (size < 8 || le32(information) > (uint32_t)size - 8)
        return 1;
    uint32_t link = le32(information), sum = 0;
    for (int i = 0; i < size - 4; i++)
        sum += information[i];
    if (sum != le32(information + size - 4))
        return 2;
    if (!write_file("link.bin", information + 4, link) || !write_file("app.bin", information + 4 + link, size - 8 - link))
        return 3;
    return 6;
}

int _controlfp(int n, int mask)
{
    return 0;
}
