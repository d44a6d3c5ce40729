/*
 * Stand-in for Windows' user32 under Mono on Linux, built into libuser32.so beside
 * AccountSys.exe (see AccountSys.csproj). It holds only the two calls the forms make to take
 * "Close" off their system menu; there is no system menu here, so they do nothing and return
 * what Windows returns on success.
 */

/* Windows returns a handle to the window's menu (never 0 on success). */
int GetSystemMenu(int hWnd, int bRevert)
{
    return 1;
}

/* Windows returns nonzero on success. */
int RemoveMenu(int hMenu, int uPosition, int uFlags)
{
    return 1;
}
