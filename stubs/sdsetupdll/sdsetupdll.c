/*
 * Stand-in for sdsetupdll.dll, the native registration-key library of the setup (not in the
 * repository). It keeps the key check in force by refusing every key: SetupSetKeyF answers
 * "invalid key" (2) and SetupGetKeyF "no key registered" (1). No key ever passes.
 * Built with gcc by 006_setup/setup.csproj; setup.exe.config maps the DLL and its decorated
 * entry points (SetupSetKeyF@4, SetupGetKeyF@20) onto this library under Mono.
 */
int SetupSetKeyF(const char *pszKey)
{
	return 2;
}

int SetupGetKeyF(char *pData, int *piBufSize, short *pnClientId, short *pnDaysCount, int *piSupportedVersion)
{
	*piBufSize = 0;
	*pnClientId = 0;
	*pnDaysCount = 0;
	*piSupportedVersion = 0;
	return 1;
}
