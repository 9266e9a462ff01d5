/// <summary>
/// Shared constants: integer codes for notification kinds, login methods, process actions and
/// settings pages, and string markers matched against item types and database flags. Views send the
/// ACTION_ codes to the presenter and compare flags such as LovEnabled with DB_TRUE.
/// </summary>
public static class Const
{
    // notification
    public const int NOTIFY_ERROR   = 0;
    public const int NOTIFY_INFO    = 1;
    public const int NOTIFY_SUCCESS = 2;

    // login
    public const int LOGIN_WEB   = 0;
    public const int LOGIN_CLOUD = 1;

    public const int ACTION_SAVE  = 0;
    public const int ACTION_UNDO  = 1;
    public const int ACTION_EXIT_LOOP  = 2;
    public const int ACTION_LOV   = 3;
    public const int ACTION_MENU  = 4;

    public const int SETTINGS_SHORTCUTS = 1;
    public const int SETTINGS_CREDENTIALS = 2;
    public const int SETTINGS_FQSERVER = 3;
    public const int SETTINGS_SERVER = 4;

    /// <summary>
    /// Windows key-down and key-up message ids, plus the system variants that Windows sends while
    /// Alt is held.
    /// </summary>
    public const int WM_KEYDOWN = 0x0100;
    public const int WM_KEYUP = 0x0101;
    public const int WM_SYSKEYDOWN = 0x0104;
    public const int WM_SYSKEYUP = 0x0105;

    public const string SIGNATURE = "SIGNATURE";
    public const string BLOB_IMAGE = "BLOB_IMAGE";
    public const string DB_TRUE = "TRUE";
    public const string DB_FALSE = "FALSE";
    public const string DALDANIA_HANDLER = "/int/soapgateway?handler=DataCaptureManagement";
    public const string IFS_DATEFORMAT = "yyyy-MM-dd-HH.mm.ss";

}

namespace ControlLibrary
{
    public delegate void CFDateTimeValueChangedEvent(object sender, System.DateTime NewValue);
}
