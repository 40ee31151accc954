/*
 * Stand-in for SerialNumber.dll, the licence library that SerialNo calls (CreateUID, CreateUSN,
 * Check). Built into libSerialNumber.so beside DataFlowAnalyse.exe, where Mono's DllImport
 * finds it. It makes no key: CreateUID and CreateUSN leave their argument as it is, and Check
 * always answers "not valid" (0).
 */

void CreateUID(char **res)
{
    (void)res;
}

void CreateUSN(const char *uid, char **usn)
{
    (void)uid;
    (void)usn;
}

int Check(const char *uid, const char *usn)
{
    (void)uid;
    (void)usn;
    return 0;
}
