/*
 * Stand-in for Microsoft.VisualStudio.Setup.Configuration.Native.dll under Mono: its
 * GetSetupConfiguration hands out the managed Setup Configuration of the Visual Studio stand-in
 * (VisualStudio.exe, beside this library), which lists the instances kept under
 * %ProgramData%\Microsoft\VisualStudio\Packages\_Instances.
 * Built with gcc by 006_setup/setup.csproj; setup.exe.config maps the DLL onto this library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/object.h>

#define REGDB_E_CLASSNOTREG ((int)0x80040154)
#define E_FAIL ((int)0x80004005)

int GetSetupConfiguration(void **ppConfiguration, void *pReserved)
{
	Dl_info info;
	char szPath[4096];
	MonoAssembly *pAssembly;
	MonoClass *pClass;
	MonoMethod *pMethod;
	MonoObject *pResult, *pException = NULL;

	*ppConfiguration = NULL;
	if (!dladdr((void *)GetSetupConfiguration, &info) || strlen(info.dli_fname) + 32 > sizeof(szPath))
		return E_FAIL;
	strcpy(szPath, info.dli_fname);
	strcpy(strrchr(szPath, '/') + 1, "VisualStudio.exe");
	pAssembly = mono_domain_assembly_open(mono_domain_get(), szPath);
	if (pAssembly == NULL)
		return REGDB_E_CLASSNOTREG;
	pClass = mono_class_from_name(mono_assembly_get_image(pAssembly), "VisualStudio", "SetupConfiguration");
	pMethod = pClass == NULL ? NULL : mono_class_get_method_from_name(pClass, "GetSetupConfiguration", 0);
	if (pMethod == NULL)
		return REGDB_E_CLASSNOTREG;
	pResult = mono_runtime_invoke(pMethod, NULL, NULL, &pException);
	if (pException != NULL)
		return E_FAIL;
	*ppConfiguration = *(void **)mono_object_unbox(pResult);
	return 0;
}
