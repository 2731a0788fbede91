/* Stand-in for the TSMgrSvc Windows service (not in the tree): a process named TSMgrSvc that
   starts TSHost.exe beside it and stays alive until it is killed; TSHost then stops the server.
   Native, because Mono names another process after its executable (/proc/<pid>/exe): a
   mono-run exe is "mono-sgen" to the others. For the same reason TSHost.exe is run by the Mono
   runtime linked as "TSHost" beside it (made by the TSHost build), so ServerCtrl finds TSHost. */
#include <libgen.h>
#include <limits.h>
#include <signal.h>
#include <stdio.h>
#include <unistd.h>

int main(void)
{
    char self[PATH_MAX], runtime[PATH_MAX], host[PATH_MAX];
    ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
    if (n < 0)
        return 1;
    self[n] = 0;
    char *dir = dirname(self);
    snprintf(runtime, sizeof runtime, "%s/TSHost", dir);
    snprintf(host, sizeof host, "%s/TSHost.exe", dir);

    signal(SIGCHLD, SIG_IGN);
    if (fork() == 0)
    {
        execl(runtime, "TSHost", host, (char *)NULL);
        perror(runtime);
        _exit(127);
    }
    for (;;)
        pause();
}
