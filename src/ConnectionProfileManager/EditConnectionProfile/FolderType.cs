namespace ConnectionProfileManager.EditConnectionProfile
{
    /// <summary>
    /// The kind of folder one side of a profile uses.
    /// </summary>
    public enum FolderType
    {
        ProfileTransferLocalFolder,
        ProfileTransferFtp
    }
}
