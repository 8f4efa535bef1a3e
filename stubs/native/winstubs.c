/*
 * STAND-IN for the Windows entry points that a run of the sample reaches and Mono lacks
 * (dwmapi.dll and uxtheme.dll are not on a machine that is not Windows). It answers as
 * Windows 8 and later do. Built by Common's project file and mapped by
 * Draterio.Windows.Forms.v1.Common.dll.config beside that assembly.
 */

/* Desktop composition is always on from Windows 8, so the form's frame is left to the system.
   Declared with PreserveSig = false and a bool result: Mono calls it with no arguments and
   takes this result as the bool. */
int DwmIsCompositionEnabled(void)
{
    return 1;
}

/* No visual styles to switch on or off here: report success (S_OK). */
int SetWindowTheme(void *hwnd, const void *subAppName, const void *subIdList)
{
    return 0;
}
