/* Stand-in for Windows' COM runtime (ole32.dll), which this machine lacks: CoCreateInstance hands
   each creation to the callback that a server registered with RegisterServer. */
typedef struct _GUID GUID;
typedef int (*create_callback)(const GUID *clsid, void **unknown);

static create_callback server;

void RegisterServer(create_callback create)
{
	server = create;
}

int CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **unknown)
{
	return server ? server(clsid, unknown) : (int)0x80040154; /* REGDB_E_CLASSNOTREG */
}
