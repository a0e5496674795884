/*
 * Stand-in for winspool.drv, the Windows print spooler, built as libwinspool.drv.so beside the
 * assemblies so that Mono finds it for PrintServerLib.Printing.PrintDirect.
 *
 * The spool folder ($PRINTSPOOL, else "spool" in the working directory) is the machine's printers:
 * each subfolder is a printer and the file "default" names the default printer. An empty printer
 * name (what Mono's PrinterSettings gives without CUPS) means the default printer. Each job becomes
 * <printer>/<n>.prn holding the bytes that WritePrinter is given, in the system code page.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct {
    char path[4096];
    FILE *job;
} printer_t;

static const char *spool_folder(void)
{
    const char *s = getenv("PRINTSPOOL");
    return (s && *s) ? s : "spool";
}

/* UTF-16 (what Mono passes for CharSet.Unicode) to UTF-8, for file names. */
static void utf16_to_utf8(const uint16_t *w, char *out, size_t n)
{
    size_t o = 0;
    for (; w && *w && o + 4 < n; w++) {
        uint32_t c = *w;
        if (c < 0x80) {
            out[o++] = (char)c;
        } else if (c < 0x800) {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
}

int OpenPrinterW(const uint16_t *pPrinterName, printer_t **phPrinter, int pDefault)
{
    char name[1024] = "";
    struct stat st;
    printer_t *p;

    (void)pDefault;
    *phPrinter = NULL;
    utf16_to_utf8(pPrinterName, name, sizeof name);
    if (!*name) {
        char def[4096];
        FILE *f;
        snprintf(def, sizeof def, "%s/default", spool_folder());
        f = fopen(def, "r");
        if (!f)
            return 0;
        if (!fgets(name, sizeof name, f))
            name[0] = 0;
        fclose(f);
        name[strcspn(name, "\r\n")] = 0;
    }
    p = calloc(1, sizeof *p);
    snprintf(p->path, sizeof p->path, "%s/%s", spool_folder(), name);
    if (!*name || stat(p->path, &st) != 0 || !S_ISDIR(st.st_mode)) {
        free(p);
        return 0;
    }
    *phPrinter = p;
    return 1;
}

int StartDocPrinterW(printer_t *hPrinter, int Level, void *pDocInfo)
{
    char file[4200];
    struct stat st;
    int n = 1;

    (void)Level;
    (void)pDocInfo;
    if (!hPrinter)
        return 0;
    do
        snprintf(file, sizeof file, "%s/%d.prn", hPrinter->path, n++);
    while (stat(file, &st) == 0);
    hPrinter->job = fopen(file, "wb");
    return hPrinter->job != NULL;
}

int StartPagePrinter(printer_t *hPrinter)
{
    return hPrinter && hPrinter->job;
}

int WritePrinter(printer_t *hPrinter, const unsigned char *data, int buf, int *pcWritten)
{
    *pcWritten = 0;
    if (!hPrinter || !hPrinter->job)
        return 0;
    *pcWritten = (int)fwrite(data, 1, (size_t)buf, hPrinter->job);
    return *pcWritten == buf;
}

int EndPagePrinter(printer_t *hPrinter)
{
    return hPrinter && hPrinter->job;
}

int EndDocPrinter(printer_t *hPrinter)
{
    if (!hPrinter || !hPrinter->job)
        return 0;
    fclose(hPrinter->job);
    hPrinter->job = NULL;
    return 1;
}

int ClosePrinter(printer_t *hPrinter)
{
    if (!hPrinter)
        return 0;
    if (hPrinter->job)
        fclose(hPrinter->job);
    free(hPrinter);
    return 1;
}
