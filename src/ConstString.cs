/// <summary>
/// The login screen's texts.
/// </summary>
public static class ConstString
{
    public const string UI_KAKAO_RECOVERY = "Recover your Kakao account?";
    public const string UI_Login_Version = "Version ";
    public const string NetMaintenance = "The server is under maintenance.";
}
