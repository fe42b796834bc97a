namespace DalteRia
{
    // The framework's BackupRestoreMode enum.
    public enum BackupRestoreMode
    {
        ChangeToImportMode = 0,
        ChangeToExportMode = 1
    }
}
