/*
 * Stand-in for winspool.drv, the Windows print spooler, with only the functions RawPrinterHelper
 * calls (OpenPrinterA, StartDocPrinterA, StartPagePrinter, WritePrinter, EndPagePrinter,
 * EndDocPrinter, ClosePrinter). Mono maps winspool.Drv to this library (Winform.dll.config). Each
 * document sent to a printer is written, as the raw bytes received, to a new spool file
 * <printer>-<document>-<n>.prn in the folder named by BEYAN_SPOOL (default /tmp/beyan-spool).
 * Errors are reported through errno with the Windows codes the callers read.
 */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_PRINTER_NAME 1801

typedef struct {
    char *pDocName;
    char *pOutputFile;
    char *pDataType;
} DOCINFOA;

typedef struct {
    char ad[256];
    FILE *dosya;
    int sayfa;
} YAZICI;

/* Letters, digits, '.', '_' and '-' are kept in file names; anything else becomes '_'. */
static void temizle(char *hedef, const char *kaynak, size_t boy)
{
    size_t i = 0;
    for (; kaynak && kaynak[i] && i < boy - 1; i++) {
        char c = kaynak[i];
        int iyi = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') ||
                  c == '.' || c == '_' || c == '-';
        hedef[i] = iyi ? c : '_';
    }
    hedef[i] = 0;
}

static const char *klasor(void)
{
    const char *k = getenv("BEYAN_SPOOL");
    return (k && *k) ? k : "/tmp/beyan-spool";
}

int OpenPrinterA(const char *ad, void **h, void *pd)
{
    (void)pd;
    if (h == NULL) { errno = ERROR_INVALID_PARAMETER; return 0; }
    *h = NULL;
    if (ad == NULL || *ad == 0 || strlen(ad) >= 256) { errno = ERROR_INVALID_PRINTER_NAME; return 0; }
    YAZICI *y = calloc(1, sizeof(YAZICI));
    strcpy(y->ad, ad);
    *h = y;
    return 1;
}

int ClosePrinter(void *h)
{
    YAZICI *y = h;
    if (y == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (y->dosya) fclose(y->dosya);
    free(y);
    return 1;
}

int StartDocPrinterA(void *h, int level, DOCINFOA *di)
{
    YAZICI *y = h;
    if (y == NULL || y->dosya) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (level != 1 || di == NULL) { errno = ERROR_INVALID_PARAMETER; return 0; }
    mkdir(klasor(), 0777);
    char yazici[256], belge[128], yol[1024];
    temizle(yazici, y->ad, sizeof yazici);
    temizle(belge, di->pDocName ? di->pDocName : "", sizeof belge);
    for (int n = 1; n < 100000; n++) {
        snprintf(yol, sizeof yol, "%s/%s-%s-%d.prn", klasor(), yazici, belge, n);
        int fd = open(yol, O_WRONLY | O_CREAT | O_EXCL, 0666);
        if (fd >= 0) {
            y->dosya = fdopen(fd, "wb");
            y->sayfa = 0;
            return 1;
        }
        if (errno != EEXIST) return 0;
    }
    return 0;
}

int StartPagePrinter(void *h)
{
    YAZICI *y = h;
    if (y == NULL || y->dosya == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    y->sayfa++;
    return 1;
}

int WritePrinter(void *h, const void *veri, int adet, int *yazilan)
{
    YAZICI *y = h;
    *yazilan = 0;
    if (y == NULL || y->dosya == NULL || y->sayfa == 0) { errno = ERROR_INVALID_HANDLE; return 0; }
    *yazilan = (int)fwrite(veri, 1, (size_t)adet, y->dosya);
    return *yazilan == adet;
}

int EndPagePrinter(void *h)
{
    YAZICI *y = h;
    if (y == NULL || y->dosya == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    fflush(y->dosya);
    return 1;
}

int EndDocPrinter(void *h)
{
    YAZICI *y = h;
    if (y == NULL || y->dosya == NULL) { errno = ERROR_INVALID_HANDLE; return 0; }
    int ok = fclose(y->dosya) == 0;
    y->dosya = NULL;
    return ok;
}
