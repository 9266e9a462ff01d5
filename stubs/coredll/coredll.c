/* Stand-in for the handheld's coredll.dll (Windows CE): the desktop has no soft input panel,
   so showing or hiding it does nothing and reports success. */
int SipShowIM(int flags)
{
    (void)flags;
    return 1;
}
