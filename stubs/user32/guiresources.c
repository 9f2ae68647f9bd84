/* Stand-in for user32's GetGuiResources, which Mono on Linux lacks. The program's App.config maps
   that one entry here (Mono dllmap); src/GARVOVAN.csproj builds it with gcc beside the program.
   Under Mono on X11 the process holds no Windows USER or GDI objects and has no quota of them,
   so the count asked for is 0. */
int GetGuiResources(void *process, int flags)
{
    (void)process;
    (void)flags;
    return 0;
}
