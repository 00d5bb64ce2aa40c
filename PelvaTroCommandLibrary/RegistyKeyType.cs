namespace PelvaTro.CommandLibrary
{
    /// <summary>
    /// Registry key types
    /// </summary>
    public enum RegistyKeyType
    {
        /// <summary>
        /// Key for accessing HKEY_LOCAL_MACHINE
        /// </summary>
        HKEY_LOCAL_MACHINE,
        /// <summary>
        /// Key for accessing HKEY_CURRENT_USER
        /// </summary>
        HKEY_CURRENT_USER,
        /// <summary>
        /// Key for accessing HKEY_CLASSES_ROOT
        /// </summary>
        HKEY_CLASSES_ROOT,
        /// <summary>
        /// Key for accessing HKEY_USERS
        /// </summary>
        HKEY_USERS,
        /// <summary>
        /// Key for accessing HKEY_CURRENT_CONFIG
        /// </summary>
        HKEY_CURRENT_CONFIG,
        /// <summary>
        /// Key for accessing HKEY_DYN_DATA
        /// </summary>
        HKEY_DYN_DATA,
        /// <summary>
        /// Key for accessing HKEY_PERFORMANCE_DATA
        /// </summary>
        HKEY_PERFORMANCE_DATA
    }
}
