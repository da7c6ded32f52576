namespace Ixreto.ListeningStudio
{
    public partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.MenuStrip menuMain;
        private ClonableToolStripMenuItem videoToolStripMenuItem;
        private ClonableToolStripMenuItem biggerFontToolStripMenuItem;
        private ClonableToolStripMenuItem smallerFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        internal ClonableToolStripMenuItem copySelectedTextToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelTime;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelRepeat;
        private ClonableToolStripMenuItem closeVideoSetToolStripMenuItem;
        private ClonableToolStripMenuItem windowsToolStripMenuItem;
        private ClonableToolStripMenuItem winCpToolStripMenuItem;
        private ClonableToolStripMenuItem winStToolStripMenuItem;
        private ClonableToolStripMenuItem playandpauseToolStripMenuItem;
        private ClonableToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private ClonableToolStripMenuItem originalSizectxtMenuItem;
        private ClonableToolStripMenuItem originalRatioctxtMenuItem;
        private ClonableToolStripMenuItem windowSizectxtMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private ClonableToolStripMenuItem copyImagectxtMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelPlaymode;
        private ClonableToolStripMenuItem syncToCurrentLineToolStripMenuItem;
        private ClonableToolStripMenuItem goToCurrentLineToolStripMenuItem;
        private ClonableToolStripMenuItem saveSubtitlesToolStripMenuItem;
        private ClonableToolStripMenuItem winVsToolStripMenuItem;
        private ClonableToolStripMenuItem winPlToolStripMenuItem;
        private ClonableToolStripMenuItem externalToolsToolStripMenuItem;
        private System.Windows.Forms.Panel panelDockRoot;
        private ClonableToolStripMenuItem jumpToNextLineToolStripMenuItem;
        private ClonableToolStripMenuItem jumpToPrevLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private ClonableToolStripMenuItem video_vsToolStripMenuItem;
        internal ClonableToolStripMenuItem vsplayToolStripMenuItem;
        internal ClonableToolStripMenuItem vsplayRepeatToolStripMenuItem;
        internal ClonableToolStripMenuItem vsplayRepeatWithMuteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal ClonableToolStripMenuItem vslisteningTestFillBlankNowToolStripMenuItem;
        internal ClonableToolStripMenuItem vslisteningTestAllNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal ClonableToolStripMenuItem vsplaySpecialToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal ClonableToolStripMenuItem vsaddToPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal ClonableToolStripMenuItem vspropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private ClonableToolStripMenuItem findInSubtitlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private ClonableToolStripMenuItem video_subtitleToolStripMenuItem;
        private ClonableToolStripMenuItem vsGotoURLtoolStripMenuItem;
        private ClonableToolStripMenuItem vsSelectAllToolStripMenuItem;
        private ClonableToolStripMenuItem vsinvertSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private ClonableToolStripMenuItem video_captionToolStripMenuItem;
        private ClonableToolStripMenuItem restartToolStripMenuItem;
        private ClonableToolStripMenuItem shortcutKeysToolStripMenuItem;
        private ClonableToolStripMenuItem repeatToolStripMenuItem;
        private ClonableToolStripMenuItem repeatMuteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        internal ClonableToolStripMenuItem repeatCountToolStripMenuItem;
        private ClonableToolStripMenuItem toolStripMenuItemRC1;
        private ClonableToolStripMenuItem toolStripMenuItemRC2;
        private ClonableToolStripMenuItem toolStripMenuItemRC3;
        private ClonableToolStripMenuItem toolStripMenuItemRC4;
        private ClonableToolStripMenuItem toolStripMenuItemRC5;
        private ClonableToolStripMenuItem toolStripMenuItemRC6;
        private ClonableToolStripMenuItem toolStripMenuItemRC7;
        private ClonableToolStripMenuItem toolStripMenuItemRC8;
        private ClonableToolStripMenuItem toolStripMenuItemRC9;
        private ClonableToolStripMenuItem toolStripMenuItemRC10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ClonableToolStripMenuItem infiniteToolStripMenuItem;
        private ClonableToolStripMenuItem video_screenToolStripMenuItem;

        #endregion
        private ClonableToolStripMenuItem fileToolStripMenuItem;
        private ClonableToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private ClonableToolStripMenuItem exitToolStripMenuItem;
        private ClonableToolStripMenuItem toolsToolStripMenuItem;
        private ClonableToolStripMenuItem optionsToolStripMenuItem;
        private ClonableToolStripMenuItem helpToolStripMenuItem;
        private ClonableToolStripMenuItem contentsToolStripMenuItem;
        private ClonableToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private ClonableToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private ClonableToolStripMenuItem selectAllToolStripMenuItem;
        private ClonableToolStripMenuItem increaseVolumeToolStripMenuItem;
        private ClonableToolStripMenuItem decreaseVolumeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private ClonableToolStripMenuItem languageToolStripMenuItem;
        private ClonableToolStripMenuItem sameAsOSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private ClonableToolStripMenuItem englishToolStripMenuItem;
        private ClonableToolStripMenuItem japaneseToolStripMenuItem;
        private ClonableToolStripMenuItem toolStripMenuItem13;
        internal ClonableToolStripMenuItem supplyHintToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private ClonableToolStripMenuItem dddToolStripMenuItem;
        private ClonableToolStripMenuItem playbackRateToolStripMenuItem;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem200;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem150;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem100;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem50;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem175;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem125;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem75;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem25;
        private ClonableToolStripMenuItem video_playListToolStripMenuItem;
        private ClonableToolStripMenuItem playliststartPlayingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private ClonableToolStripMenuItem playlistselectAllToolStripMenuItem;
        private ClonableToolStripMenuItem playlistInvertSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private ClonableToolStripMenuItem playlistplayPropertyToolStripMenuItem;
        private ClonableToolStripMenuItem recentVideoSetToolStripMenuItem;
        private ClonableToolStripMenuItem noRecentFilesToolStripMenuItem;
        private ClonableToolStripMenuItem viewToolStripMenuItem;
        private ClonableToolStripMenuItem viewvideoToolStripMenuItem;
        private ClonableToolStripMenuItem viewplayListToolStripMenuItem;
        private ClonableToolStripMenuItem viewsubtitlesToolStripMenuItem;
        private ClonableToolStripMenuItem viewcaptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private ClonableToolStripMenuItem statusBarToolStripMenuItem;
        private ClonableToolStripMenuItem newVideoSetToolStripMenuItem;
        private ClonableToolStripMenuItem videoSetPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private ClonableToolStripMenuItem addNewVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem95;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem90;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem85;
        private ClonableToolStripMenuItem playbackRatetoolStripMenuItem80;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private ClonableToolStripMenuItem otherRateToolStripMenuItem;
        private ClonableToolStripMenuItem openVideoSetFolderToolStripMenuItem;
        private ClonableToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private ClonableToolStripMenuItem openFolderToolStripMenuItem;
        private ClonableToolStripMenuItem vsfindToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelReady;
        private Crom.Controls.Docking.DockContainer dockMain;
        private Crom.Controls.Docking.DockStateSerializer dockSerializer;
    }
}
