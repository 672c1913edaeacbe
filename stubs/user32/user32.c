/*
 * Stand-in for user32.dll's hotkey registration, which Mono on Linux does not have.
 * Built into libuser32.so and found through LD_LIBRARY_PATH. It accepts every registration
 * and never delivers a key press.
 */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}
