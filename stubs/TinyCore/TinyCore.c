/* Stand-in for TinyCore.dll (native Windows library, not in the tree): only SetExceptionFilter,
   which TSHost.exe calls at start. Mono finds it as libTinyCore.so beside TSHost.exe.
   It installs no crash filter and returns 0. */
int SetExceptionFilter(void) { return 0; }
