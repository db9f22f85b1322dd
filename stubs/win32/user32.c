/*
 * Stand-in for user32.dll under Mono on Linux (the Mono WinForms windows are not Win32 windows).
 * Entry points used by Norlanex.Win.Controls:
 *   HideCaret, ShowCaret (Bases/NorlanexBaseTextBox.cs, Bases/NorlanexBaseMaskedTextBox.cs),
 *   GetKeyState (NorlanexFunctionKeys.cs),
 *   SendMessage (Bases/NorlanexBaseTextBox.cs EM_LINEFROMCHAR/EM_GETLINECOUNT,
 *                NorlanexProgressBar.cs PBM_SETSTATE).
 * Answers as a desktop where no key is held down; caret calls succeed and change nothing;
 * messages are not delivered and return 0.
 */

/* BOOL HideCaret(HWND) */
int HideCaret(void *hwnd)
{
	return 1;
}

/* BOOL ShowCaret(HWND) */
int ShowCaret(void *hwnd)
{
	return 1;
}

/* SHORT GetKeyState(int): high bit set = key down, low bit = toggled; here never either. */
short GetKeyState(int virt_key)
{
	return 0;
}

/* LRESULT SendMessage(HWND, UINT, WPARAM, LPARAM) */
long SendMessage(void *hwnd, unsigned int msg, unsigned long wparam, long lparam)
{
	return 0;
}
