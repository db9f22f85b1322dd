/*
 * Stand-in for wtsapi32.dll (Windows Terminal Services API) under Mono on Linux.
 * Entry points used by Norlanex.Utilities/src/WTS.cs:
 *   WTSQuerySessionInformation (CharSet.Ansi -> WTSQuerySessionInformationA), WTSFreeMemory.
 * Answers as a local console session with no remote client:
 *   string classes (ClientName, UserName, ...) -> "" ; ClientAddress -> AF_UNSPEC, no address;
 *   number classes (SessionId, ConnectState = WTSActive, ClientProtocolType = console, ...) -> 0.
 * The buffer is allocated here and freed by WTSFreeMemory.
 */
#include <stdlib.h>

enum { WTSClientBuildNumber = 9, WTSClientProductId = 12, WTSClientHardwareId = 13,
       WTSClientAddress = 14, WTSClientDisplay = 15, WTSClientProtocolType = 16,
       WTSSessionId = 4, WTSConnectState = 8 };

/* BOOL WTSQuerySessionInformationA(HANDLE, DWORD, WTS_INFO_CLASS, LPSTR *, DWORD *) */
int WTSQuerySessionInformationA(void *server, unsigned int session, int info_class,
                                char **buffer, unsigned int *bytes_returned)
{
	unsigned int size;

	switch (info_class) {
	case WTSClientAddress:      size = 24; break; /* DWORD AddressFamily + BYTE Address[20] */
	case WTSClientDisplay:      size = 12; break; /* 3 DWORDs */
	case WTSSessionId: case WTSConnectState: case WTSClientBuildNumber:
	case WTSClientHardwareId:   size = 4;  break;
	case WTSClientProductId: case WTSClientProtocolType:
	                            size = 2;  break;
	default:                    size = 1;  break; /* empty ANSI string: just the terminator */
	}
	*buffer = calloc(1, 24);
	if (*buffer == NULL) {
		*bytes_returned = 0;
		return 0;
	}
	*bytes_returned = size;
	return 1;
}

/* void WTSFreeMemory(PVOID) */
void WTSFreeMemory(void *memory)
{
	free(memory);
}
