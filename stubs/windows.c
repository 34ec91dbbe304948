/*
 * Stand-in for the Windows functions that Module1 calls and Linux lacks: KERNEL32's EncodePointer
 * and DecodePointer, the C++ runtime's operator new and delete, memcpy_s and _cexit, and OLE
 * Automation's VariantInit, VariantClear, VariantCopy and SysFreeString. src/Module1.csproj builds
 * it into libModule1Stubs.so beside Module1.dll, and Module1.dll.config sends __Internal and
 * KERNEL32.dll there; libc, a needed library, serves the C functions Module1 declares.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/random.h>

static uintptr_t secret;

__attribute__((constructor)) static void choose_secret(void)
{
    if (getrandom(&secret, sizeof secret, 0) != sizeof secret)
        secret = (uintptr_t)&secret ^ (uintptr_t)rand();
}

void *EncodePointer(void *p) { return (void *)((uintptr_t)p ^ secret); }
void *DecodePointer(void *p) { return (void *)((uintptr_t)p ^ secret); }

void *new(size_t size) { return malloc(size ? size : 1); }
void delete(void *p) { free(p); }

int memcpy_s(void *dest, size_t destSize, const void *src, size_t count)
{
    if (count > destSize)
        return ERANGE;
    memcpy(dest, src, count);
    return 0;
}

void _cexit(void) { fflush(NULL); }

/* A VARIANT on 64 bits: the type, three reserved words, then 16 bytes of value. A BSTR points
 * past a 4-byte length in bytes, as Marshal.StringToBSTR lays it out with malloc. */
typedef struct { uint16_t vt, reserved[3]; union { uint16_t *bstrVal; uint8_t bytes[16]; }; } VARIANT;
enum { VT_EMPTY = 0, VT_DATE = 7, VT_BSTR = 8, VT_ERROR = 10, VT_BOOL = 11, VT_I1 = 16, VT_UINT = 23 };
#define DISP_E_BADVARTYPE ((int)0x80020008)

void SysFreeString(uint16_t *b)
{
    if (b)
        free((char *)b - 4);
}

void VariantInit(VARIANT *v) { v->vt = VT_EMPTY; }

int VariantClear(VARIANT *v)
{
    if (v->vt == VT_BSTR)
        SysFreeString(v->bstrVal);
    v->vt = VT_EMPTY;
    return 0;
}

int VariantCopy(VARIANT *dest, VARIANT *src)
{
    VariantClear(dest);
    uint16_t vt = src->vt;
    if (vt == VT_BSTR) {
        *dest = *src;
        if (src->bstrVal) {
            uint32_t len = ((uint32_t *)src->bstrVal)[-1];
            char *block = malloc(4 + len + 2);
            memcpy(block, (char *)src->bstrVal - 4, 4 + len);
            memset(block + 4 + len, 0, 2);
            dest->bstrVal = (uint16_t *)(block + 4);
        }
        return 0;
    }
    if (vt <= VT_DATE || vt == VT_ERROR || vt == VT_BOOL || (vt >= VT_I1 && vt <= VT_UINT)) {
        *dest = *src;
        return 0;
    }
    return DISP_E_BADVARTYPE;
}
