/// <summary>
/// Checks on the running channel.
/// </summary>
public static class CSVUtility
{
    public static bool IsKakao()
    {
        return Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_Kakao_GooglePlay;
    }
}
