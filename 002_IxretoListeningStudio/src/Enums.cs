namespace Ixreto.ListeningStudio
{
    internal enum PlayMode
    {
        PlayOneVideo,
        Normal,
        FillBlack,
        All,
        enum_play_all = Normal,
        enum_play_fb = FillBlack,
        enum_play_lt = All,
    }

    internal enum VideoSizeAndPos
    {
        enum_videosp_windowsize,
        enum_videosp_originalsize,
        enum_videosp_originalratio,
    }

    internal enum MEDIA_APP_STATE
    {
        MAS_NONE,
        MAS_STOPPED,
        MAS_PLAYING,
        MAS_PAUSED,
        MEDIASTATE_INITIALIZES,
        MEDIASTATE_PAUSED = MAS_PAUSED,
    }

    /// <summary>
    /// Where EnsureVisibleItem leaves the item; plain EnsureVisible stops at the nearer edge,
    /// which is what Bottom asks.
    /// </summary>
    internal enum EnsureVisiblePosition
    {
        Top,
        Middle,
        Bottom = Middle,
    }
}
