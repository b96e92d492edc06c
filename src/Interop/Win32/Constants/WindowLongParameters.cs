namespace Telbetra.Framework.Interop.Win32.Constants
{
    /// <summary>
    /// The nIndex values of SetWindowLong.
    /// </summary>
    internal static class WindowLongParameters
    {
        public const int GWL_HWNDPARENT = -8;
    }
}
