namespace Belrilor.NetworkAccess.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder
    // generiert. Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    internal partial class Resources
    {
        internal static string Error_DataStreamInvalid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Error_DataStreamInvalid", resourceCulture);
            }
        }
        internal static string Error_DeviceBusy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Error_DeviceBusy", resourceCulture);
            }
        }
        internal static string Error_DownloadAborted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Error_DownloadAborted", resourceCulture);
            }
        }
        internal static string Error_InvalidStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Error_InvalidStatus", resourceCulture);
            }
        }
        internal static string Error_UpdateCommandTimedOut
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Error_UpdateCommandTimedOut", resourceCulture);
            }
        }
        internal static string Message_NodeIDFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Message_NodeIDFormat", resourceCulture);
            }
        }
        internal static string Term_CanOpenDownload
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString("Term_CanOpenDownload", resourceCulture);
            }
        }
    }
}
