/*
 * STAND-IN for avifil32.dll, Video for Windows' AVI file library: part of Windows and not of
 * Mono. Built as libavifil32.so beside the program (and the tests), where Mono finds it for
 * "avifil32.dll". It exports only the functions that the AVI classes of Vok reach
 * (cAvi, cAviManager, cAviStreamVideo), with the signatures that cAvi declares, and writes a
 * plain RIFF AVI: hdrl (avih, one strl with strh, strf and strn for each stream), movi with the
 * chunks in the order they are written (00db frames, 01wb sound), and idx1. Chunks go to the
 * file as they come; only the index stays in memory. There is no codec here, so
 * AVIMakeCompressedStream refuses, and frames are written uncompressed.
 * Build: gcc -shared -fPIC -O2 -o libavifil32.so avifil32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define OF_CREATE 0x1000
#define AVIIF_KEYFRAME 0x10
#define AVIF_HASINDEX 0x10
#define AVIERR_UNSUPPORTED ((int32_t)0x80044065)
#define AVIERR_BADSIZE ((int32_t)0x8004406B)
#define AVIERR_BADHANDLE ((int32_t)0x8004406C)
#define AVIERR_FILEWRITE ((int32_t)0x8004406E)
#define AVIERR_FILEOPEN ((int32_t)0x8004406F)
#define AVIERR_NOCOMPRESSOR ((int32_t)0x80044071)
#define AVIERR_MEMORY ((int32_t)0x80044067)

/* Bytes kept free at the start of the file for the headers, which are written at the end. */
#define HEADER_SPACE 4096
#define MOVI_TAG (HEADER_SPACE + 8)
#define MAX_STREAMS 10

#pragma pack(push, 1)
typedef struct {
    uint32_t fccType, fccHandler, dwFlags, dwCaps;
    uint16_t wPriority, wLanguage;
    uint32_t dwScale, dwRate, dwStart, dwLength, dwInitialFrames, dwSuggestedBufferSize;
    uint32_t dwQuality, dwSampleSize;
    int32_t left, top, right, bottom;
    uint32_t dwEditCount, dwFormatChangeCount;
    char szName[64];
} AVISTREAMINFO;
#pragma pack(pop)

typedef struct AviFile AviFile;

typedef struct {
    AviFile *file;
    int index;
    AVISTREAMINFO info;
    unsigned char *format;
    uint32_t cbFormat, maxChunk;
    uint64_t bytes;
} AviStream;

typedef struct { uint32_t ckid, flags, offset, size; } IndexEntry;

struct AviFile {
    FILE *fp;
    uint64_t end;
    int nStreams;
    AviStream *streams[MAX_STREAMS];
    IndexEntry *index;
    size_t nIndex, maxIndex;
};

static unsigned char *put32(unsigned char *p, uint32_t v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
    return p + 4;
}

static unsigned char *put16(unsigned char *p, uint16_t v)
{
    p[0] = v; p[1] = v >> 8;
    return p + 2;
}

static unsigned char *putTag(unsigned char *p, const char *tag, uint32_t size)
{
    memcpy(p, tag, 4);
    return put32(p + 4, size);
}

static uint32_t even(uint32_t n) { return n + (n & 1); }

static uint32_t nameSize(const AviStream *s) { return (uint32_t)strnlen(s->info.szName, 63) + 1; }

/* The size field of a stream's strl list: its type, strh, strf and strn. */
static uint32_t strlSize(const AviStream *s)
{
    return 4 + 8 + 56 + 8 + even(s->cbFormat) + 8 + even(nameSize(s));
}

/* Bytes of RIFF header and hdrl, which must fit before the movi list. */
static uint32_t headerSize(const AviFile *f)
{
    uint32_t n = 12 + 12 + 8 + 56;
    for (int i = 0; i < f->nStreams; i++)
        n += 8 + strlSize(f->streams[i]);
    return n;
}

void AVIFileInit(void) { }

void AVIFileExit(void) { }

int32_t AVIFileOpen(AviFile **ppfile, const char *szFile, int32_t uMode, void *pclsidHandler)
{
    *ppfile = NULL;
    /* Only new files are written: no caller opens an existing one. */
    if (!(uMode & OF_CREATE))
        return AVIERR_UNSUPPORTED;
    AviFile *f = calloc(1, sizeof(AviFile));
    if (f == NULL)
        return AVIERR_MEMORY;
    f->fp = fopen(szFile, "wb");
    if (f->fp == NULL || fseeko(f->fp, MOVI_TAG + 4, SEEK_SET) != 0) {
        if (f->fp != NULL)
            fclose(f->fp);
        free(f);
        return AVIERR_FILEOPEN;
    }
    f->end = MOVI_TAG + 4;
    *ppfile = f;
    return 0;
}

int32_t AVIFileCreateStream(AviFile *pfile, AviStream **ppavi, const AVISTREAMINFO *psi)
{
    *ppavi = NULL;
    if (pfile == NULL)
        return AVIERR_BADHANDLE;
    if (pfile->nStreams == MAX_STREAMS)
        return AVIERR_UNSUPPORTED;
    AviStream *s = calloc(1, sizeof(AviStream));
    if (s == NULL)
        return AVIERR_MEMORY;
    s->file = pfile;
    s->index = pfile->nStreams;
    s->info = *psi;
    s->info.dwLength = 0;
    pfile->streams[pfile->nStreams++] = s;
    if (headerSize(pfile) > HEADER_SPACE - 8) {
        pfile->nStreams--;
        free(s);
        return AVIERR_BADSIZE;
    }
    *ppavi = s;
    return 0;
}

int32_t AVIStreamSetFormat(AviStream *pavi, int32_t lPos, const void *lpFormat, int32_t cbFormat)
{
    if (pavi == NULL)
        return AVIERR_BADHANDLE;
    unsigned char *format = malloc(cbFormat > 0 ? cbFormat : 1);
    if (format == NULL)
        return AVIERR_MEMORY;
    memcpy(format, lpFormat, cbFormat);
    unsigned char *old = pavi->format;
    uint32_t cbOld = pavi->cbFormat;
    pavi->format = format;
    pavi->cbFormat = cbFormat;
    if (headerSize(pavi->file) > HEADER_SPACE - 8) {
        pavi->format = old;
        pavi->cbFormat = cbOld;
        free(format);
        return AVIERR_BADSIZE;
    }
    free(old);
    return 0;
}

int32_t AVIStreamWrite(AviStream *pavi, int32_t lStart, int32_t lSamples, const void *lpBuffer,
                       int32_t cbBuffer, int32_t dwFlags, int32_t *plSampWritten, int32_t *plBytesWritten)
{
    if (pavi == NULL || pavi->file->fp == NULL)
        return AVIERR_BADHANDLE;
    AviFile *f = pavi->file;
    if (f->end + 8 + even(cbBuffer) + 16 * (f->nIndex + 1) + 8 > 0xFFFFFFFFu)
        return AVIERR_FILEWRITE;
    if (f->nIndex == f->maxIndex) {
        size_t n = f->maxIndex ? 2 * f->maxIndex : 256;
        IndexEntry *index = realloc(f->index, n * sizeof(IndexEntry));
        if (index == NULL)
            return AVIERR_MEMORY;
        f->index = index;
        f->maxIndex = n;
    }
    /* Sound chunks are "wb", frames "db" (uncompressed DIB), after the stream's number. */
    char ckid[4] = { '0' + pavi->index / 10, '0' + pavi->index % 10, 'd', 'b' };
    if (pavi->info.fccType == 0x73647561u) /* 'auds' */
        memcpy(ckid + 2, "wb", 2);
    unsigned char head[8];
    putTag(head, ckid, cbBuffer);
    static const unsigned char pad = 0;
    if (fwrite(head, 8, 1, f->fp) != 1 || fwrite(lpBuffer, 1, cbBuffer, f->fp) != (size_t)cbBuffer
        || ((cbBuffer & 1) && fwrite(&pad, 1, 1, f->fp) != 1) || fflush(f->fp) != 0)
        return AVIERR_FILEWRITE;

    IndexEntry *e = &f->index[f->nIndex++];
    memcpy(&e->ckid, ckid, 4);
    /* Every sample of a stream of fixed sample size, such as PCM sound, can be started from. */
    e->flags = (dwFlags & AVIIF_KEYFRAME) || pavi->info.dwSampleSize ? AVIIF_KEYFRAME : 0;
    e->offset = (uint32_t)(f->end - MOVI_TAG);
    e->size = cbBuffer;
    f->end += 8 + even(cbBuffer);

    uint32_t end = lStart + lSamples - pavi->info.dwStart;
    if (end > pavi->info.dwLength)
        pavi->info.dwLength = end;
    if ((uint32_t)cbBuffer > pavi->maxChunk)
        pavi->maxChunk = cbBuffer;
    pavi->bytes += cbBuffer;
    if (plSampWritten != NULL)
        *plSampWritten = lSamples;
    if (plBytesWritten != NULL)
        *plBytesWritten = cbBuffer;
    return 0;
}

/* A stream stays with its file, which writes its header when it is released. */
int32_t AVIStreamRelease(AviStream *pavi) { return 0; }

/* The headers go into the space kept at the start, the index after the chunks. */
static int finish(AviFile *f)
{
    unsigned char head[HEADER_SPACE + 12], *p = head;
    uint32_t perFrame = 0, maxBytesPerSec = 0, frames = 0, maxChunk = 0, width = 0, height = 0;
    for (int i = 0; i < f->nStreams; i++) {
        AVISTREAMINFO *si = &f->streams[i]->info;
        if (si->dwSuggestedBufferSize < f->streams[i]->maxChunk)
            si->dwSuggestedBufferSize = f->streams[i]->maxChunk;
        if (si->dwSuggestedBufferSize > maxChunk)
            maxChunk = si->dwSuggestedBufferSize;
        if (si->dwLength > 0 && si->dwScale > 0)
            maxBytesPerSec += (uint32_t)(f->streams[i]->bytes * si->dwRate / ((uint64_t)si->dwScale * si->dwLength));
        if (si->fccType == 0x73646976u && frames == 0) { /* 'vids' */
            frames = si->dwLength;
            width = si->right - si->left;
            height = si->bottom - si->top;
            if (si->dwRate > 0)
                perFrame = (uint32_t)(1000000ull * si->dwScale / si->dwRate);
        }
    }
    uint32_t hdrl = headerSize(f) - 20;
    p = putTag(p, "RIFF", (uint32_t)(f->end + 8 + 16 * f->nIndex - 8));
    memcpy(p, "AVI ", 4); p += 4;
    p = putTag(p, "LIST", hdrl);
    memcpy(p, "hdrl", 4); p += 4;
    p = putTag(p, "avih", 56);
    p = put32(p, perFrame); p = put32(p, maxBytesPerSec); p = put32(p, 0); p = put32(p, AVIF_HASINDEX);
    p = put32(p, frames); p = put32(p, 0); p = put32(p, f->nStreams); p = put32(p, maxChunk);
    p = put32(p, width); p = put32(p, height);
    memset(p, 0, 16); p += 16;
    for (int i = 0; i < f->nStreams; i++) {
        AviStream *s = f->streams[i];
        AVISTREAMINFO *si = &s->info;
        uint32_t cbName = nameSize(s);
        p = putTag(p, "LIST", strlSize(s));
        memcpy(p, "strl", 4); p += 4;
        p = putTag(p, "strh", 56);
        p = put32(p, si->fccType); p = put32(p, si->fccHandler); p = put32(p, si->dwFlags);
        p = put16(p, si->wPriority); p = put16(p, si->wLanguage);
        p = put32(p, si->dwInitialFrames); p = put32(p, si->dwScale); p = put32(p, si->dwRate);
        p = put32(p, si->dwStart); p = put32(p, si->dwLength); p = put32(p, si->dwSuggestedBufferSize);
        p = put32(p, si->dwQuality); p = put32(p, si->dwSampleSize);
        p = put16(p, si->left); p = put16(p, si->top); p = put16(p, si->right); p = put16(p, si->bottom);
        p = putTag(p, "strf", s->cbFormat);
        memcpy(p, s->format, s->cbFormat); p += s->cbFormat;
        if (s->cbFormat & 1) *p++ = 0;
        p = putTag(p, "strn", cbName);
        memcpy(p, si->szName, cbName - 1); p += cbName - 1;
        *p++ = 0;
        if (cbName & 1) *p++ = 0;
    }
    p = putTag(p, "JUNK", (uint32_t)(head + HEADER_SPACE - p - 8));
    memset(p, 0, head + HEADER_SPACE - p);
    p = putTag(head + HEADER_SPACE, "LIST", (uint32_t)(f->end - MOVI_TAG));
    memcpy(p, "movi", 4);

    unsigned char entry[16];
    putTag(entry, "idx1", 16 * f->nIndex);
    int ok = fwrite(entry, 8, 1, f->fp) == 1;
    for (size_t i = 0; i < f->nIndex && ok; i++) {
        IndexEntry *e = &f->index[i];
        memcpy(entry, &e->ckid, 4);
        put32(put32(put32(entry + 4, e->flags), e->offset), e->size);
        ok = ok && fwrite(entry, 16, 1, f->fp) == 1;
    }
    ok = ok && fseeko(f->fp, 0, SEEK_SET) == 0 && fwrite(head, sizeof(head), 1, f->fp) == 1;
    return ok;
}

int32_t AVIFileRelease(AviFile *pfile)
{
    if (pfile == NULL)
        return 0;
    int ok = finish(pfile);
    ok = fclose(pfile->fp) == 0 && ok;
    for (int i = 0; i < pfile->nStreams; i++) {
        free(pfile->streams[i]->format);
        free(pfile->streams[i]);
    }
    free(pfile->index);
    free(pfile);
    return ok ? 0 : AVIERR_FILEWRITE;
}

int32_t AVIMakeCompressedStream(AviStream **ppsCompressed, AviStream *psSource, void *lpOptions, void *pclsidHandler)
{
    *ppsCompressed = NULL;
    return AVIERR_NOCOMPRESSOR;
}
