/* Stand-in for winmm.dll's MCI string interface (mciSendStringA, mciGetErrorString), mapped to
 * winmm.dll by AlphaDSPSpeech.exe.config's dllmap. A "new" waveaudio device records silence: save
 * writes a PCM WAV file of the set format, as long as the time spent recording. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define MCIERR_UNRECOGNIZED_KEYWORD   259
#define MCIERR_UNRECOGNIZED_COMMAND   261
#define MCIERR_INVALID_DEVICE_NAME    263
#define MCIERR_MISSING_COMMAND_STRING 267
#define MCIERR_BAD_INTEGER            270
#define MCIERR_MISSING_PARAMETER      273
#define MCIERR_FILE_NOT_SAVED         286
#define MCIERR_DUPLICATE_ALIAS        289
#define MCIERR_BAD_CONSTANT           290
#define MCIERR_NO_CLOSING_QUOTE       294
#define MCIERR_NEW_REQUIRES_ALIAS     299
#define MCIERR_FILENAME_REQUIRED      304

#define MAX_DEVICES 8
#define MAX_TOKENS  32

typedef struct {
    char alias[64];
    int used;
    long bits, channels, alignment, rate, bytespersec;
    int recording;
    double start, seconds;
} device;

static device devices[MAX_DEVICES];

static const struct { int code; const char *text; } errors[] = {
    { MCIERR_UNRECOGNIZED_KEYWORD, "The driver cannot recognize the specified command parameter." },
    { MCIERR_UNRECOGNIZED_COMMAND, "The driver cannot recognize the specified command." },
    { MCIERR_INVALID_DEVICE_NAME, "The specified device is not open or is not recognized by MCI." },
    { MCIERR_MISSING_COMMAND_STRING, "No command was specified." },
    { MCIERR_BAD_INTEGER, "The specified integer is invalid for this command." },
    { MCIERR_MISSING_PARAMETER, "The specified command requires a parameter." },
    { MCIERR_FILE_NOT_SAVED, "The file was not saved." },
    { MCIERR_DUPLICATE_ALIAS, "The specified alias is already being used in this application." },
    { MCIERR_BAD_CONSTANT, "The value specified for a parameter is unknown." },
    { MCIERR_NO_CLOSING_QUOTE, "A closing double-quotation mark is missing." },
    { MCIERR_NEW_REQUIRES_ALIAS, "An alias must be used with the \"new\" device name." },
    { MCIERR_FILENAME_REQUIRED, "A valid filename is required." },
};

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* Splits the command into words; a double-quoted word may hold spaces. Returns the count or -1. */
static int split(char *s, char **tok)
{
    int n = 0;
    while (*s) {
        while (*s == ' ' || *s == '\t')
            s++;
        if (!*s)
            break;
        if (n == MAX_TOKENS)
            return n;
        if (*s == '"') {
            tok[n++] = ++s;
            s = strchr(s, '"');
            if (!s)
                return -1;
        } else {
            tok[n++] = s;
            s += strcspn(s, " \t");
        }
        if (*s)
            *s++ = 0;
    }
    return n;
}

static device *find(const char *alias)
{
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && strcasecmp(devices[i].alias, alias) == 0)
            return &devices[i];
    return NULL;
}

static int number(const char *s, long *value)
{
    char *end;
    *value = strtol(s, &end, 10);
    return (*s && !*end && *value > 0) ? 0 : MCIERR_BAD_INTEGER;
}

static int open_device(char **tok, int n)
{
    const char *type = NULL, *alias = NULL;
    device *d = NULL;

    for (int i = 2; i < n; i++) {
        if (strcasecmp(tok[i], "wait") == 0 || strcasecmp(tok[i], "shareable") == 0)
            continue;
        if (i + 1 >= n)
            return MCIERR_MISSING_PARAMETER;
        if (strcasecmp(tok[i], "type") == 0)
            type = tok[++i];
        else if (strcasecmp(tok[i], "alias") == 0)
            alias = tok[++i];
        else
            return MCIERR_UNRECOGNIZED_KEYWORD;
    }
    if (strcasecmp(tok[1], "new") != 0 || !type || strcasecmp(type, "waveaudio") != 0)
        return MCIERR_INVALID_DEVICE_NAME;
    if (!alias)
        return MCIERR_NEW_REQUIRES_ALIAS;
    if (find(alias))
        return MCIERR_DUPLICATE_ALIAS;
    for (int i = 0; i < MAX_DEVICES && !d; i++)
        if (!devices[i].used)
            d = &devices[i];
    if (!d)
        return MCIERR_INVALID_DEVICE_NAME;
    memset(d, 0, sizeof *d);
    snprintf(d->alias, sizeof d->alias, "%s", alias);
    d->used = 1;
    /* The waveaudio device's format until a set changes it. */
    d->bits = 8;
    d->channels = 1;
    d->alignment = 1;
    d->rate = 11025;
    d->bytespersec = 11025;
    return 0;
}

static int set_format(device *d, char **tok, int n)
{
    for (int i = 2; i < n; i++) {
        long *field = NULL;
        if (strcasecmp(tok[i], "wait") == 0)
            continue;
        if (i + 1 >= n)
            return MCIERR_MISSING_PARAMETER;
        if (strcasecmp(tok[i], "format") == 0 && strcasecmp(tok[i + 1], "tag") == 0) {
            if (i + 2 >= n)
                return MCIERR_MISSING_PARAMETER;
            if (strcasecmp(tok[i + 2], "pcm") != 0 && strcmp(tok[i + 2], "1") != 0)
                return MCIERR_BAD_CONSTANT;
            i += 2;
            continue;
        }
        if (strcasecmp(tok[i], "bitspersample") == 0)
            field = &d->bits;
        else if (strcasecmp(tok[i], "channels") == 0)
            field = &d->channels;
        else if (strcasecmp(tok[i], "alignment") == 0)
            field = &d->alignment;
        else if (strcasecmp(tok[i], "samplespersec") == 0)
            field = &d->rate;
        else if (strcasecmp(tok[i], "bytespersec") == 0)
            field = &d->bytespersec;
        else
            return MCIERR_UNRECOGNIZED_KEYWORD;
        if (number(tok[++i], field) != 0)
            return MCIERR_BAD_INTEGER;
    }
    return 0;
}

static void put32(unsigned char *p, unsigned long v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

static int save(device *d, char *path)
{
    unsigned char header[44], silence[4096];
    unsigned long frames, size;
    double seconds = d->seconds + (d->recording ? now() - d->start : 0);
    FILE *f;

    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    frames = (unsigned long)(seconds * d->rate);
    size = frames * d->alignment;

    memcpy(header, "RIFF", 4);
    put32(header + 4, 36 + size);
    memcpy(header + 8, "WAVEfmt ", 8);
    put32(header + 16, 16);
    header[20] = 1; header[21] = 0;
    header[22] = d->channels; header[23] = d->channels >> 8;
    put32(header + 24, d->rate);
    put32(header + 28, d->bytespersec);
    header[32] = d->alignment; header[33] = d->alignment >> 8;
    header[34] = d->bits; header[35] = d->bits >> 8;
    memcpy(header + 36, "data", 4);
    put32(header + 40, size);
    /* Unsigned 8-bit samples are silent at their middle value, signed wider ones at zero. */
    memset(silence, d->bits == 8 ? 0x80 : 0, sizeof silence);

    f = fopen(path, "wb");
    if (!f)
        return MCIERR_FILE_NOT_SAVED;
    int ok = fwrite(header, 1, sizeof header, f) == sizeof header;
    for (unsigned long left = size; ok && left > 0; ) {
        unsigned long chunk = left < sizeof silence ? left : sizeof silence;
        ok = fwrite(silence, 1, chunk, f) == chunk;
        left -= chunk;
    }
    if (fclose(f) != 0 || !ok)
        return MCIERR_FILE_NOT_SAVED;
    return 0;
}

int mciSendStringA(const char *command, char *ret, unsigned int retlen, void *callback)
{
    char buffer[1024], *tok[MAX_TOKENS];
    device *d;
    int n;

    (void)callback;
    if (ret && retlen > 0)
        ret[0] = 0;
    if (!command)
        return MCIERR_MISSING_COMMAND_STRING;
    snprintf(buffer, sizeof buffer, "%s", command);
    n = split(buffer, tok);
    if (n < 0)
        return MCIERR_NO_CLOSING_QUOTE;
    if (n == 0)
        return MCIERR_MISSING_COMMAND_STRING;
    if (n < 2)
        return MCIERR_INVALID_DEVICE_NAME;

    if (strcasecmp(tok[0], "open") == 0)
        return open_device(tok, n);

    d = find(tok[1]);
    if (!d)
        return MCIERR_INVALID_DEVICE_NAME;
    if (strcasecmp(tok[0], "set") == 0)
        return set_format(d, tok, n);
    if (strcasecmp(tok[0], "record") == 0) {
        if (!d->recording) {
            d->recording = 1;
            d->start = now();
        }
        return 0;
    }
    if (strcasecmp(tok[0], "stop") == 0) {
        if (d->recording) {
            d->seconds += now() - d->start;
            d->recording = 0;
        }
        return 0;
    }
    if (strcasecmp(tok[0], "save") == 0)
        return n > 2 ? save(d, tok[2]) : MCIERR_FILENAME_REQUIRED;
    if (strcasecmp(tok[0], "close") == 0) {
        d->used = 0;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}

int mciGetErrorString(unsigned int error, char *buffer, unsigned int length)
{
    if (!buffer || length == 0)
        return 0;
    for (size_t i = 0; i < sizeof errors / sizeof errors[0]; i++) {
        if (errors[i].code == (int)error) {
            snprintf(buffer, length, "%s", errors[i].text);
            return 1;
        }
    }
    buffer[0] = 0;
    return 0;
}
