/* Stand-in for the vendor's LC_PCI_Dask driver and its PCI_IO16/PCI_IO32 digital I/O card, which these machines
   lack: a few cards in memory, each with port 0, whose inputs read its outputs as through a loopback cable. */
#include <stdint.h>

#define CARDS 4
static int lines[CARDS];
static uint32_t out[CARDS];

static int bad(uint16_t c, uint16_t p) { return c >= CARDS || !lines[c] || p != 0; }

int16_t LC_Register_Card(uint16_t type, uint16_t c)
{
    if (type != 6 && type != 16) return -1;
    if (c >= CARDS || lines[c]) return -2;
    lines[c] = type == 6 ? 16 : 32;
    out[c] = 0;
    return c;
}

int16_t LC_Release_Card(uint16_t c)
{
    if (bad(c, 0)) return -3;
    lines[c] = 0;
    return 0;
}

int16_t LC_Get_FwAndDllVer(uint16_t c, int32_t *fw, int32_t *dll)
{
    if (bad(c, 0)) return -3;
    *fw = *dll = 0x100;
    return 0;
}

int16_t LC_DO_WritePort(uint16_t c, uint16_t p, uint32_t v)
{
    if (bad(c, p)) return -3;
    out[c] = lines[c] == 32 ? v : v & 0xFFFF;
    return 0;
}

int16_t LC_DO_ReadPort(uint16_t c, uint16_t p, uint32_t *v)
{
    if (bad(c, p)) return -3;
    *v = out[c];
    return 0;
}

int16_t LC_DO_WriteLine(uint16_t c, uint16_t p, uint16_t l, uint16_t v)
{
    if (bad(c, p) || l >= lines[c]) return -3;
    out[c] = v ? out[c] | 1u << l : out[c] & ~(1u << l);
    return 0;
}

int16_t LC_DO_ReadLine(uint16_t c, uint16_t p, uint16_t l, uint16_t *v)
{
    if (bad(c, p) || l >= lines[c]) return -3;
    *v = out[c] >> l & 1;
    return 0;
}

int16_t LC_DI_ReadPort(uint16_t c, uint16_t p, uint32_t *v) { return LC_DO_ReadPort(c, p, v); }

int16_t LC_DI_ReadLine(uint16_t c, uint16_t p, uint16_t l, uint16_t *v) { return LC_DO_ReadLine(c, p, l, v); }
