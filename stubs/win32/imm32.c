/*
 * Stand-in for imm32.dll / Imm32.dll (Input Method Manager) under Mono on Linux.
 * Entry points used by Norlanex.Win.Controls (NorlanexTextBox.cs, NorlanexFunctionKeys.cs):
 *   ImmGetContext, ImmReleaseContext, ImmGetOpenStatus,
 *   ImmGetCompositionString (default CharSet.Ansi -> ImmGetCompositionStringA), ImmGetVirtualKey.
 * Answers as a window with no input context: no IME open, no composition string.
 */

/* HIMC ImmGetContext(HWND): NULL = the window has no input context. */
void *ImmGetContext(void *hwnd)
{
	return 0;
}

/* BOOL ImmReleaseContext(HWND, HIMC) */
int ImmReleaseContext(void *hwnd, void *himc)
{
	return 1;
}

/* BOOL ImmGetOpenStatus(HIMC): 0 = IME closed. */
int ImmGetOpenStatus(void *himc)
{
	return 0;
}

/* LONG ImmGetCompositionStringA(HIMC, DWORD, LPVOID, DWORD): bytes of the string; none here. */
int ImmGetCompositionStringA(void *himc, unsigned int index, void *buf, unsigned int buf_len)
{
	return 0;
}

/* UINT ImmGetVirtualKey(HWND): VK_PROCESSKEY when no key was processed by an IME. */
unsigned int ImmGetVirtualKey(void *hwnd)
{
	return 0xE5;
}
