/* A stand-in for Windows' d3d11.dll and d3dcompiler_47.dll, built off Windows so that CheckEnv's
   checks run: no renderer and no compiler. Its device and immediate context only count their
   references; its compiler hands back the source text itself as the compiled blob. */
#include <stdlib.h>
#include <string.h>

typedef struct Object { void **vtable; long references; size_t size; char data[]; } Object;

static long AddRef(Object *self) { return ++self->references; }

static long Release(Object *self)
{
    long references = --self->references;
    if (references == 0)
        free(self);
    return references;
}

static void Nothing(Object *self) { }
static void *GetBufferPointer(Object *self) { return self->data; }
static size_t GetBufferSize(Object *self) { return self->size; }

/* One table serves the device, the immediate context and the blob: slots 3 and 4 are the blob's
   GetBufferPointer and GetBufferSize, 110 and 111 the context's ClearState and Flush. */
static void *table[112] = { [1] = AddRef, [2] = Release, [3] = GetBufferPointer,
    [4] = GetBufferSize, [110] = Nothing, [111] = Nothing };

static Object *New(const void *data, size_t size)
{
    Object *object = malloc(sizeof(Object) + size);
    object->vtable = table;
    object->references = 1;
    object->size = size;
    memcpy(object->data, data, size);
    return object;
}

int D3D11CreateDevice(void *adapter, int driverType, void *software, unsigned flags,
    const int *featureLevels, unsigned featureLevelCount, unsigned sdkVersion,
    Object **device, int *featureLevel, Object **immediateContext)
{
    *device = New("", 0);
    *featureLevel = featureLevels[0];
    *immediateContext = New("", 0);
    return 0;
}

int D3DCompile2(const void *source, size_t sourceSize, const char *sourceName, const void *defines,
    void *include, const char *entryPoint, const char *target, unsigned flags1, unsigned flags2,
    unsigned secondaryDataFlags, const void *secondaryData, size_t secondaryDataSize,
    Object **code, Object **errors)
{
    *code = New(source, sourceSize);
    *errors = NULL;
    return 0;
}
