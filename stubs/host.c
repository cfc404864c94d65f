/* Stand-in for the Windows host: KERNEL32's pointer encoding and the C runtime's _encoded_null
   and _cexit, as src/Module1.cs calls them. */
#include <stdint.h>
#include <stdio.h>
#include <sys/random.h>

static uintptr_t cookie;

/* The per-process cookie that encoded pointers are xored with. */
__attribute__((constructor)) static void make_cookie(void)
{
    getrandom(&cookie, sizeof cookie, 0);
}

void *EncodePointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ cookie);
}

void *DecodePointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ cookie);
}

/* The encoded form of null, which marks an empty slot. */
void *_encoded_null(void)
{
    return EncodePointer(NULL);
}

/* The C runtime's exit-time cleanup that does not end the process: flushes stdio. */
void _cexit(void)
{
    fflush(NULL);
}
