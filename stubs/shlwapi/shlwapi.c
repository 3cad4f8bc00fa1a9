/* Stand-in for the Windows DLL shlwapi.dll: only ColorHLSToRGB, which DDGraphForm calls.
 * Built by prirofen.csproj into libshlwapi.so beside prirofen.exe, where Mono finds it for
 * DllImport("shlwapi.dll"). H, L and S run from 0 to 240; the result is a COLORREF (0x00BBGGRR). */

#define HLSMAX 240
#define RGBMAX 255

static int hue_to_rgb(int m1, int m2, int hue)
{
    if (hue < 0) hue += HLSMAX;
    if (hue > HLSMAX) hue -= HLSMAX;
    if (hue < HLSMAX / 6) return m1 + ((m2 - m1) * hue + HLSMAX / 12) / (HLSMAX / 6);
    if (hue < HLSMAX / 2) return m2;
    if (hue < HLSMAX * 2 / 3) return m1 + ((m2 - m1) * (HLSMAX * 2 / 3 - hue) + HLSMAX / 12) / (HLSMAX / 6);
    return m1;
}

static int to_byte(int value)
{
    int b = (value * RGBMAX + HLSMAX / 2) / HLSMAX;
    return b < 0 ? 0 : (b > RGBMAX ? RGBMAX : b);
}

int ColorHLSToRGB(int h, int l, int s)
{
    int r, g, b, m1, m2;
    if (s == 0) {
        r = g = b = to_byte(l);
    } else {
        m2 = l <= HLSMAX / 2 ? (l * (HLSMAX + s) + HLSMAX / 2) / HLSMAX : l + s - (l * s + HLSMAX / 2) / HLSMAX;
        m1 = 2 * l - m2;
        r = to_byte(hue_to_rgb(m1, m2, h + HLSMAX / 3));
        g = to_byte(hue_to_rgb(m1, m2, h));
        b = to_byte(hue_to_rgb(m1, m2, h - HLSMAX / 3));
    }
    return r | (g << 8) | (b << 16);
}
