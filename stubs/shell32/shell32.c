/*
 * Stand-in for the Windows shell library (shell32.dll) under Mono: the one call the program makes,
 * ShellExecute, mapped here through Shohi31.exe.config's dllmap. It starts the named program when the
 * file exists (a .exe through mono) and answers as the Windows call does: a value above 32 when
 * started, 2 (file not found) otherwise.
 */
#include <spawn.h>
#include <stdint.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

extern char **environ;

intptr_t ShellExecute(void *hwnd, const char *verb, const char *file, const char *parameters, const char *directory, int show)
{
    pid_t pid;
    size_t length;
    char *argv[4] = { 0 };

    (void)hwnd; (void)verb; (void)directory; (void)show;
    if (file == NULL || access(file, F_OK) != 0)
        return 2;
    length = strlen(file);
    if (length > 4 && strcasecmp(file + length - 4, ".exe") == 0) {
        argv[0] = "mono";
        argv[1] = (char *)file;
        argv[2] = (char *)parameters;
    } else {
        argv[0] = (char *)file;
        argv[1] = (char *)parameters;
    }
    if (posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ) != 0)
        return 2;
    return 42;
}
