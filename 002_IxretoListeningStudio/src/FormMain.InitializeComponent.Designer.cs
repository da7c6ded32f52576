using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;



namespace Ixreto.ListeningStudio
{
    partial class FormMain
    {

        internal void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new ClonableToolStripMenuItem();
            this.newVideoSetToolStripMenuItem = new ClonableToolStripMenuItem();
            this.openToolStripMenuItem = new ClonableToolStripMenuItem();
            this.recentVideoSetToolStripMenuItem = new ClonableToolStripMenuItem();
            this.noRecentFilesToolStripMenuItem = new ClonableToolStripMenuItem();
            this.closeVideoSetToolStripMenuItem = new ClonableToolStripMenuItem();
            this.saveToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewVideoToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openVideoSetFolderToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.videoSetPropertyToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new ClonableToolStripMenuItem();
            this.viewToolStripMenuItem = new ClonableToolStripMenuItem();
            this.viewvideoToolStripMenuItem = new ClonableToolStripMenuItem();
            this.viewplayListToolStripMenuItem = new ClonableToolStripMenuItem();
            this.viewsubtitlesToolStripMenuItem = new ClonableToolStripMenuItem();
            this.viewcaptionToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.statusBarToolStripMenuItem = new ClonableToolStripMenuItem();
            this.videoToolStripMenuItem = new ClonableToolStripMenuItem();
            this.video_vsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.vsplayToolStripMenuItem = new ClonableToolStripMenuItem();
            this.vsplayRepeatToolStripMenuItem = new ClonableToolStripMenuItem();
            this.vsplayRepeatWithMuteToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.vslisteningTestFillBlankNowToolStripMenuItem = new ClonableToolStripMenuItem();
            this.vslisteningTestAllNowToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.vsplaySpecialToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.vsaddToPlaylistToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.vsSelectAllToolStripMenuItem = new ClonableToolStripMenuItem();
            this.vsinvertSelectionToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.vsfindToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.vsGotoURLtoolStripMenuItem = new ClonableToolStripMenuItem();
            this.openFolderToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.vspropertyToolStripMenuItem = new ClonableToolStripMenuItem();
            this.video_playListToolStripMenuItem = new ClonableToolStripMenuItem();
            this.playliststartPlayingToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.playlistselectAllToolStripMenuItem = new ClonableToolStripMenuItem();
            this.playlistInvertSelectionToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.playlistplayPropertyToolStripMenuItem = new ClonableToolStripMenuItem();
            this.video_screenToolStripMenuItem = new ClonableToolStripMenuItem();
            this.playandpauseToolStripMenuItem = new ClonableToolStripMenuItem();
            this.stopToolStripMenuItem = new ClonableToolStripMenuItem();
            this.restartToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.repeatToolStripMenuItem = new ClonableToolStripMenuItem();
            this.repeatMuteToolStripMenuItem = new ClonableToolStripMenuItem();
            this.repeatCountToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC1 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC2 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC3 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC4 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC5 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC6 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC7 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC8 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC9 = new ClonableToolStripMenuItem();
            this.toolStripMenuItemRC10 = new ClonableToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.infiniteToolStripMenuItem = new ClonableToolStripMenuItem();
            this.playbackRateToolStripMenuItem = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem200 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem175 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem150 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem125 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem100 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem95 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem90 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem85 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem80 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem75 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem50 = new ClonableToolStripMenuItem();
            this.playbackRatetoolStripMenuItem25 = new ClonableToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.otherRateToolStripMenuItem = new ClonableToolStripMenuItem();
            this.increaseVolumeToolStripMenuItem = new ClonableToolStripMenuItem();
            this.decreaseVolumeToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.supplyHintToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.windowSizectxtMenuItem = new ClonableToolStripMenuItem();
            this.originalSizectxtMenuItem = new ClonableToolStripMenuItem();
            this.originalRatioctxtMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyImagectxtMenuItem = new ClonableToolStripMenuItem();
            this.video_subtitleToolStripMenuItem = new ClonableToolStripMenuItem();
            this.jumpToPrevLineToolStripMenuItem = new ClonableToolStripMenuItem();
            this.jumpToNextLineToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.syncToCurrentLineToolStripMenuItem = new ClonableToolStripMenuItem();
            this.goToCurrentLineToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.findInSubtitlesToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.saveSubtitlesToolStripMenuItem = new ClonableToolStripMenuItem();
            this.video_captionToolStripMenuItem = new ClonableToolStripMenuItem();
            this.biggerFontToolStripMenuItem = new ClonableToolStripMenuItem();
            this.smallerFontToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.copySelectedTextToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new ClonableToolStripMenuItem();
            this.selectAllToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.externalToolsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.shortcutKeysToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new ClonableToolStripMenuItem();
            this.sameAsOSToolStripMenuItem = new ClonableToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.englishToolStripMenuItem = new ClonableToolStripMenuItem();
            this.japaneseToolStripMenuItem = new ClonableToolStripMenuItem();
            this.windowsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.winVsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.winPlToolStripMenuItem = new ClonableToolStripMenuItem();
            this.winStToolStripMenuItem = new ClonableToolStripMenuItem();
            this.winCpToolStripMenuItem = new ClonableToolStripMenuItem();
            this.helpToolStripMenuItem = new ClonableToolStripMenuItem();
            this.contentsToolStripMenuItem = new ClonableToolStripMenuItem();
            this.aboutToolStripMenuItem = new ClonableToolStripMenuItem();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.statusLabelReady = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelPlaymode = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelRepeat = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDockRoot = new System.Windows.Forms.Panel();
            this.dddToolStripMenuItem = new ClonableToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.videoToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Name = "menuMain";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newVideoSetToolStripMenuItem,
            this.openToolStripMenuItem,
            this.recentVideoSetToolStripMenuItem,
            this.closeVideoSetToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripMenuItem20,
            this.addNewVideoToolStripMenuItem,
            this.toolStripSeparator,
            this.openVideoSetFolderToolStripMenuItem,
            this.toolStripMenuItem17,
            this.videoSetPropertyToolStripMenuItem,
            this.toolStripMenuItem19,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.DropDownClosed += new System.EventHandler(this.fileToolStripMenuItem_DropDownClosed);
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // newVideoSetToolStripMenuItem
            // 
            resources.ApplyResources(this.newVideoSetToolStripMenuItem, "newVideoSetToolStripMenuItem");
            this.newVideoSetToolStripMenuItem.Name = "newVideoSetToolStripMenuItem";
            this.newVideoSetToolStripMenuItem.Click += new System.EventHandler(this.newVideoSetToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // recentVideoSetToolStripMenuItem
            // 
            resources.ApplyResources(this.recentVideoSetToolStripMenuItem, "recentVideoSetToolStripMenuItem");
            this.recentVideoSetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noRecentFilesToolStripMenuItem});
            this.recentVideoSetToolStripMenuItem.Name = "recentVideoSetToolStripMenuItem";
            this.recentVideoSetToolStripMenuItem.DropDownOpened += new System.EventHandler(this.recentVideoSetToolStripMenuItem_DropDownOpened);
            // 
            // noRecentFilesToolStripMenuItem
            // 
            resources.ApplyResources(this.noRecentFilesToolStripMenuItem, "noRecentFilesToolStripMenuItem");
            this.noRecentFilesToolStripMenuItem.Name = "noRecentFilesToolStripMenuItem";
            // 
            // closeVideoSetToolStripMenuItem
            // 
            resources.ApplyResources(this.closeVideoSetToolStripMenuItem, "closeVideoSetToolStripMenuItem");
            this.closeVideoSetToolStripMenuItem.Name = "closeVideoSetToolStripMenuItem";
            this.closeVideoSetToolStripMenuItem.Click += new System.EventHandler(this.closeVideoSetToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem20
            // 
            resources.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            // 
            // addNewVideoToolStripMenuItem
            // 
            resources.ApplyResources(this.addNewVideoToolStripMenuItem, "addNewVideoToolStripMenuItem");
            this.addNewVideoToolStripMenuItem.Name = "addNewVideoToolStripMenuItem";
            this.addNewVideoToolStripMenuItem.Click += new System.EventHandler(this.addNewVideoToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // openVideoSetFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.openVideoSetFolderToolStripMenuItem, "openVideoSetFolderToolStripMenuItem");
            this.openVideoSetFolderToolStripMenuItem.Name = "openVideoSetFolderToolStripMenuItem";
            this.openVideoSetFolderToolStripMenuItem.Click += new System.EventHandler(this.openVideoSetFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem17
            // 
            resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            // 
            // videoSetPropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.videoSetPropertyToolStripMenuItem, "videoSetPropertyToolStripMenuItem");
            this.videoSetPropertyToolStripMenuItem.Name = "videoSetPropertyToolStripMenuItem";
            this.videoSetPropertyToolStripMenuItem.Click += new System.EventHandler(this.videoSetPropertyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem19
            // 
            resources.ApplyResources(this.toolStripMenuItem19, "toolStripMenuItem19");
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewvideoToolStripMenuItem,
            this.viewplayListToolStripMenuItem,
            this.viewsubtitlesToolStripMenuItem,
            this.viewcaptionToolStripMenuItem,
            this.toolStripMenuItem18,
            this.statusBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.DropDownClosed += new System.EventHandler(this.viewToolStripMenuItem_DropDownClosed);
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            // 
            // viewvideoToolStripMenuItem
            // 
            resources.ApplyResources(this.viewvideoToolStripMenuItem, "viewvideoToolStripMenuItem");
            this.viewvideoToolStripMenuItem.Name = "viewvideoToolStripMenuItem";
            this.viewvideoToolStripMenuItem.Click += new System.EventHandler(this.viewvideoToolStripMenuItem_Click);
            // 
            // viewplayListToolStripMenuItem
            // 
            resources.ApplyResources(this.viewplayListToolStripMenuItem, "viewplayListToolStripMenuItem");
            this.viewplayListToolStripMenuItem.Name = "viewplayListToolStripMenuItem";
            this.viewplayListToolStripMenuItem.Click += new System.EventHandler(this.viewplayListToolStripMenuItem_Click);
            // 
            // viewsubtitlesToolStripMenuItem
            // 
            resources.ApplyResources(this.viewsubtitlesToolStripMenuItem, "viewsubtitlesToolStripMenuItem");
            this.viewsubtitlesToolStripMenuItem.Name = "viewsubtitlesToolStripMenuItem";
            this.viewsubtitlesToolStripMenuItem.Click += new System.EventHandler(this.viewsubtitlesToolStripMenuItem_Click);
            // 
            // viewcaptionToolStripMenuItem
            // 
            resources.ApplyResources(this.viewcaptionToolStripMenuItem, "viewcaptionToolStripMenuItem");
            this.viewcaptionToolStripMenuItem.Name = "viewcaptionToolStripMenuItem";
            this.viewcaptionToolStripMenuItem.Click += new System.EventHandler(this.viewcaptionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            // 
            // statusBarToolStripMenuItem
            // 
            resources.ApplyResources(this.statusBarToolStripMenuItem, "statusBarToolStripMenuItem");
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // videoToolStripMenuItem
            // 
            resources.ApplyResources(this.videoToolStripMenuItem, "videoToolStripMenuItem");
            this.videoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.video_vsToolStripMenuItem,
            this.video_playListToolStripMenuItem,
            this.video_screenToolStripMenuItem,
            this.video_subtitleToolStripMenuItem,
            this.video_captionToolStripMenuItem,
            this.toolStripMenuItem10,
            this.copyToolStripMenuItem,
            this.selectAllToolStripMenuItem});
            this.videoToolStripMenuItem.Name = "videoToolStripMenuItem";
            this.videoToolStripMenuItem.DropDownClosed += new System.EventHandler(this.videoToolStripMenuItem_DropDownClosed);
            this.videoToolStripMenuItem.DropDownOpening += new System.EventHandler(this.videoToolStripMenuItem_DropDownOpening);
            // 
            // video_vsToolStripMenuItem
            // 
            resources.ApplyResources(this.video_vsToolStripMenuItem, "video_vsToolStripMenuItem");
            this.video_vsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vsplayToolStripMenuItem,
            this.vsplayRepeatToolStripMenuItem,
            this.vsplayRepeatWithMuteToolStripMenuItem,
            this.toolStripSeparator1,
            this.vslisteningTestFillBlankNowToolStripMenuItem,
            this.vslisteningTestAllNowToolStripMenuItem,
            this.toolStripSeparator2,
            this.vsplaySpecialToolStripMenuItem,
            this.toolStripSeparator6,
            this.vsaddToPlaylistToolStripMenuItem,
            this.toolStripSeparator7,
            this.vsSelectAllToolStripMenuItem,
            this.vsinvertSelectionToolStripMenuItem,
            this.toolStripMenuItem8,
            this.vsfindToolStripMenuItem,
            this.toolStripMenuItem22,
            this.vsGotoURLtoolStripMenuItem,
            this.openFolderToolStripMenuItem,
            this.toolStripMenuItem21,
            this.vspropertyToolStripMenuItem});
            this.video_vsToolStripMenuItem.Name = "video_vsToolStripMenuItem";
            this.video_vsToolStripMenuItem.DropDownClosed += new System.EventHandler(this.video_vsToolStripMenuItem_DropDownClosed);
            this.video_vsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.video_vsToolStripMenuItem_DropDownOpening);
            // 
            // vsplayToolStripMenuItem
            // 
            resources.ApplyResources(this.vsplayToolStripMenuItem, "vsplayToolStripMenuItem");
            this.vsplayToolStripMenuItem.Name = "vsplayToolStripMenuItem";
            this.vsplayToolStripMenuItem.Click += new System.EventHandler(this.vsplayToolStripMenuItem_Click);
            // 
            // vsplayRepeatToolStripMenuItem
            // 
            resources.ApplyResources(this.vsplayRepeatToolStripMenuItem, "vsplayRepeatToolStripMenuItem");
            this.vsplayRepeatToolStripMenuItem.Name = "vsplayRepeatToolStripMenuItem";
            this.vsplayRepeatToolStripMenuItem.Click += new System.EventHandler(this.vsplayRepeatToolStripMenuItem_Click);
            // 
            // vsplayRepeatWithMuteToolStripMenuItem
            // 
            resources.ApplyResources(this.vsplayRepeatWithMuteToolStripMenuItem, "vsplayRepeatWithMuteToolStripMenuItem");
            this.vsplayRepeatWithMuteToolStripMenuItem.Name = "vsplayRepeatWithMuteToolStripMenuItem";
            this.vsplayRepeatWithMuteToolStripMenuItem.Click += new System.EventHandler(this.vsplayRepeatWithMuteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // vslisteningTestFillBlankNowToolStripMenuItem
            // 
            resources.ApplyResources(this.vslisteningTestFillBlankNowToolStripMenuItem, "vslisteningTestFillBlankNowToolStripMenuItem");
            this.vslisteningTestFillBlankNowToolStripMenuItem.Name = "vslisteningTestFillBlankNowToolStripMenuItem";
            this.vslisteningTestFillBlankNowToolStripMenuItem.Click += new System.EventHandler(this.vslisteningTestFillBlankNowToolStripMenuItem_Click);
            // 
            // vslisteningTestAllNowToolStripMenuItem
            // 
            resources.ApplyResources(this.vslisteningTestAllNowToolStripMenuItem, "vslisteningTestAllNowToolStripMenuItem");
            this.vslisteningTestAllNowToolStripMenuItem.Name = "vslisteningTestAllNowToolStripMenuItem";
            this.vslisteningTestAllNowToolStripMenuItem.Click += new System.EventHandler(this.vslisteningTestAllNowToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // vsplaySpecialToolStripMenuItem
            // 
            resources.ApplyResources(this.vsplaySpecialToolStripMenuItem, "vsplaySpecialToolStripMenuItem");
            this.vsplaySpecialToolStripMenuItem.Name = "vsplaySpecialToolStripMenuItem";
            this.vsplaySpecialToolStripMenuItem.Click += new System.EventHandler(this.vsplaySpecialToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // vsaddToPlaylistToolStripMenuItem
            // 
            resources.ApplyResources(this.vsaddToPlaylistToolStripMenuItem, "vsaddToPlaylistToolStripMenuItem");
            this.vsaddToPlaylistToolStripMenuItem.Name = "vsaddToPlaylistToolStripMenuItem";
            this.vsaddToPlaylistToolStripMenuItem.Click += new System.EventHandler(this.vsaddToPlaylistToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // vsSelectAllToolStripMenuItem
            // 
            resources.ApplyResources(this.vsSelectAllToolStripMenuItem, "vsSelectAllToolStripMenuItem");
            this.vsSelectAllToolStripMenuItem.Name = "vsSelectAllToolStripMenuItem";
            this.vsSelectAllToolStripMenuItem.Click += new System.EventHandler(this.vsSelectAllToolStripMenuItem_Click);
            // 
            // vsinvertSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.vsinvertSelectionToolStripMenuItem, "vsinvertSelectionToolStripMenuItem");
            this.vsinvertSelectionToolStripMenuItem.Name = "vsinvertSelectionToolStripMenuItem";
            this.vsinvertSelectionToolStripMenuItem.Click += new System.EventHandler(this.vsinvertSelectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // vsfindToolStripMenuItem
            // 
            resources.ApplyResources(this.vsfindToolStripMenuItem, "vsfindToolStripMenuItem");
            this.vsfindToolStripMenuItem.Name = "vsfindToolStripMenuItem";
            this.vsfindToolStripMenuItem.Click += new System.EventHandler(this.vsfindToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            resources.ApplyResources(this.toolStripMenuItem22, "toolStripMenuItem22");
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            // 
            // vsGotoURLtoolStripMenuItem
            // 
            resources.ApplyResources(this.vsGotoURLtoolStripMenuItem, "vsGotoURLtoolStripMenuItem");
            this.vsGotoURLtoolStripMenuItem.Name = "vsGotoURLtoolStripMenuItem";
            this.vsGotoURLtoolStripMenuItem.Click += new System.EventHandler(this.vsGotoURLtoolStripMenuItem_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.openFolderToolStripMenuItem, "openFolderToolStripMenuItem");
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem21
            // 
            resources.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            // 
            // vspropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.vspropertyToolStripMenuItem, "vspropertyToolStripMenuItem");
            this.vspropertyToolStripMenuItem.Name = "vspropertyToolStripMenuItem";
            this.vspropertyToolStripMenuItem.Click += new System.EventHandler(this.vspropertyToolStripMenuItem_Click);
            // 
            // video_playListToolStripMenuItem
            // 
            resources.ApplyResources(this.video_playListToolStripMenuItem, "video_playListToolStripMenuItem");
            this.video_playListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playliststartPlayingToolStripMenuItem,
            this.toolStripMenuItem15,
            this.playlistselectAllToolStripMenuItem,
            this.playlistInvertSelectionToolStripMenuItem,
            this.toolStripMenuItem16,
            this.playlistplayPropertyToolStripMenuItem});
            this.video_playListToolStripMenuItem.Name = "video_playListToolStripMenuItem";
            this.video_playListToolStripMenuItem.DropDownClosed += new System.EventHandler(this.video_playListToolStripMenuItem_DropDownClosed);
            this.video_playListToolStripMenuItem.DropDownOpening += new System.EventHandler(this.video_playListToolStripMenuItem_DropDownOpening);
            // 
            // playliststartPlayingToolStripMenuItem
            // 
            resources.ApplyResources(this.playliststartPlayingToolStripMenuItem, "playliststartPlayingToolStripMenuItem");
            this.playliststartPlayingToolStripMenuItem.Name = "playliststartPlayingToolStripMenuItem";
            this.playliststartPlayingToolStripMenuItem.Click += new System.EventHandler(this.playliststartPlayingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            // 
            // playlistselectAllToolStripMenuItem
            // 
            resources.ApplyResources(this.playlistselectAllToolStripMenuItem, "playlistselectAllToolStripMenuItem");
            this.playlistselectAllToolStripMenuItem.Name = "playlistselectAllToolStripMenuItem";
            this.playlistselectAllToolStripMenuItem.Click += new System.EventHandler(this.playlistselectAllToolStripMenuItem_Click);
            // 
            // playlistInvertSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.playlistInvertSelectionToolStripMenuItem, "playlistInvertSelectionToolStripMenuItem");
            this.playlistInvertSelectionToolStripMenuItem.Name = "playlistInvertSelectionToolStripMenuItem";
            this.playlistInvertSelectionToolStripMenuItem.Click += new System.EventHandler(this.playlistInvertSelectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            // 
            // playlistplayPropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.playlistplayPropertyToolStripMenuItem, "playlistplayPropertyToolStripMenuItem");
            this.playlistplayPropertyToolStripMenuItem.Name = "playlistplayPropertyToolStripMenuItem";
            this.playlistplayPropertyToolStripMenuItem.Click += new System.EventHandler(this.playlistplayPropertyToolStripMenuItem_Click);
            // 
            // video_screenToolStripMenuItem
            // 
            resources.ApplyResources(this.video_screenToolStripMenuItem, "video_screenToolStripMenuItem");
            this.video_screenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playandpauseToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.toolStripMenuItem2,
            this.repeatToolStripMenuItem,
            this.repeatMuteToolStripMenuItem,
            this.repeatCountToolStripMenuItem,
            this.playbackRateToolStripMenuItem,
            this.increaseVolumeToolStripMenuItem,
            this.decreaseVolumeToolStripMenuItem,
            this.toolStripMenuItem5,
            this.supplyHintToolStripMenuItem,
            this.toolStripMenuItem14,
            this.windowSizectxtMenuItem,
            this.originalSizectxtMenuItem,
            this.originalRatioctxtMenuItem,
            this.toolStripMenuItem3,
            this.copyImagectxtMenuItem});
            this.video_screenToolStripMenuItem.Name = "video_screenToolStripMenuItem";
            this.video_screenToolStripMenuItem.DropDownClosed += new System.EventHandler(this.video_screenToolStripMenuItem_DropDownClosed);
            this.video_screenToolStripMenuItem.DropDownOpening += new System.EventHandler(this.video_screenToolStripMenuItem_DropDownOpening);
            // 
            // playandpauseToolStripMenuItem
            // 
            resources.ApplyResources(this.playandpauseToolStripMenuItem, "playandpauseToolStripMenuItem");
            this.playandpauseToolStripMenuItem.Name = "playandpauseToolStripMenuItem";
            this.playandpauseToolStripMenuItem.Click += new System.EventHandler(this.playandpauseToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // restartToolStripMenuItem
            // 
            resources.ApplyResources(this.restartToolStripMenuItem, "restartToolStripMenuItem");
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // repeatToolStripMenuItem
            // 
            resources.ApplyResources(this.repeatToolStripMenuItem, "repeatToolStripMenuItem");
            this.repeatToolStripMenuItem.Name = "repeatToolStripMenuItem";
            this.repeatToolStripMenuItem.Click += new System.EventHandler(this.repeatToolStripMenuItem_Click);
            // 
            // repeatMuteToolStripMenuItem
            // 
            resources.ApplyResources(this.repeatMuteToolStripMenuItem, "repeatMuteToolStripMenuItem");
            this.repeatMuteToolStripMenuItem.Name = "repeatMuteToolStripMenuItem";
            this.repeatMuteToolStripMenuItem.Click += new System.EventHandler(this.repeatMuteToolStripMenuItem_Click);
            // 
            // repeatCountToolStripMenuItem
            // 
            resources.ApplyResources(this.repeatCountToolStripMenuItem, "repeatCountToolStripMenuItem");
            this.repeatCountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRC1,
            this.toolStripMenuItemRC2,
            this.toolStripMenuItemRC3,
            this.toolStripMenuItemRC4,
            this.toolStripMenuItemRC5,
            this.toolStripMenuItemRC6,
            this.toolStripMenuItemRC7,
            this.toolStripMenuItemRC8,
            this.toolStripMenuItemRC9,
            this.toolStripMenuItemRC10,
            this.toolStripSeparator3,
            this.infiniteToolStripMenuItem});
            this.repeatCountToolStripMenuItem.Name = "repeatCountToolStripMenuItem";
            this.repeatCountToolStripMenuItem.DropDownOpening += new System.EventHandler(this.repeatCountToolStripMenuItem_DropDownOpening);
            // 
            // toolStripMenuItemRC1
            // 
            resources.ApplyResources(this.toolStripMenuItemRC1, "toolStripMenuItemRC1");
            this.toolStripMenuItemRC1.Name = "toolStripMenuItemRC1";
            this.toolStripMenuItemRC1.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC2
            // 
            resources.ApplyResources(this.toolStripMenuItemRC2, "toolStripMenuItemRC2");
            this.toolStripMenuItemRC2.Name = "toolStripMenuItemRC2";
            this.toolStripMenuItemRC2.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC3
            // 
            resources.ApplyResources(this.toolStripMenuItemRC3, "toolStripMenuItemRC3");
            this.toolStripMenuItemRC3.Name = "toolStripMenuItemRC3";
            this.toolStripMenuItemRC3.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC4
            // 
            resources.ApplyResources(this.toolStripMenuItemRC4, "toolStripMenuItemRC4");
            this.toolStripMenuItemRC4.Name = "toolStripMenuItemRC4";
            this.toolStripMenuItemRC4.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC5
            // 
            resources.ApplyResources(this.toolStripMenuItemRC5, "toolStripMenuItemRC5");
            this.toolStripMenuItemRC5.Name = "toolStripMenuItemRC5";
            this.toolStripMenuItemRC5.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC6
            // 
            resources.ApplyResources(this.toolStripMenuItemRC6, "toolStripMenuItemRC6");
            this.toolStripMenuItemRC6.Name = "toolStripMenuItemRC6";
            this.toolStripMenuItemRC6.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC7
            // 
            resources.ApplyResources(this.toolStripMenuItemRC7, "toolStripMenuItemRC7");
            this.toolStripMenuItemRC7.Name = "toolStripMenuItemRC7";
            this.toolStripMenuItemRC7.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC8
            // 
            resources.ApplyResources(this.toolStripMenuItemRC8, "toolStripMenuItemRC8");
            this.toolStripMenuItemRC8.Name = "toolStripMenuItemRC8";
            this.toolStripMenuItemRC8.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC9
            // 
            resources.ApplyResources(this.toolStripMenuItemRC9, "toolStripMenuItemRC9");
            this.toolStripMenuItemRC9.Name = "toolStripMenuItemRC9";
            this.toolStripMenuItemRC9.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripMenuItemRC10
            // 
            resources.ApplyResources(this.toolStripMenuItemRC10, "toolStripMenuItemRC10");
            this.toolStripMenuItemRC10.Name = "toolStripMenuItemRC10";
            this.toolStripMenuItemRC10.Click += new System.EventHandler(this.toolStripMenuItemRepeatCount_ClickCommon);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // infiniteToolStripMenuItem
            // 
            resources.ApplyResources(this.infiniteToolStripMenuItem, "infiniteToolStripMenuItem");
            this.infiniteToolStripMenuItem.Name = "infiniteToolStripMenuItem";
            this.infiniteToolStripMenuItem.Click += new System.EventHandler(this.infiniteToolStripMenuItem_Click);
            // 
            // playbackRateToolStripMenuItem
            // 
            resources.ApplyResources(this.playbackRateToolStripMenuItem, "playbackRateToolStripMenuItem");
            this.playbackRateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playbackRatetoolStripMenuItem200,
            this.playbackRatetoolStripMenuItem175,
            this.playbackRatetoolStripMenuItem150,
            this.playbackRatetoolStripMenuItem125,
            this.playbackRatetoolStripMenuItem100,
            this.playbackRatetoolStripMenuItem95,
            this.playbackRatetoolStripMenuItem90,
            this.playbackRatetoolStripMenuItem85,
            this.playbackRatetoolStripMenuItem80,
            this.playbackRatetoolStripMenuItem75,
            this.playbackRatetoolStripMenuItem50,
            this.playbackRatetoolStripMenuItem25,
            this.toolStripMenuItem23,
            this.otherRateToolStripMenuItem});
            this.playbackRateToolStripMenuItem.Name = "playbackRateToolStripMenuItem";
            this.playbackRateToolStripMenuItem.DropDownOpening += new System.EventHandler(this.playbackRateToolStripMenuItem_DropDownOpening);
            // 
            // playbackRatetoolStripMenuItem200
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem200, "playbackRatetoolStripMenuItem200");
            this.playbackRatetoolStripMenuItem200.Name = "playbackRatetoolStripMenuItem200";
            this.playbackRatetoolStripMenuItem200.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem175
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem175, "playbackRatetoolStripMenuItem175");
            this.playbackRatetoolStripMenuItem175.Name = "playbackRatetoolStripMenuItem175";
            this.playbackRatetoolStripMenuItem175.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem150
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem150, "playbackRatetoolStripMenuItem150");
            this.playbackRatetoolStripMenuItem150.Name = "playbackRatetoolStripMenuItem150";
            this.playbackRatetoolStripMenuItem150.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem125
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem125, "playbackRatetoolStripMenuItem125");
            this.playbackRatetoolStripMenuItem125.Name = "playbackRatetoolStripMenuItem125";
            this.playbackRatetoolStripMenuItem125.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem100
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem100, "playbackRatetoolStripMenuItem100");
            this.playbackRatetoolStripMenuItem100.Name = "playbackRatetoolStripMenuItem100";
            this.playbackRatetoolStripMenuItem100.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem95
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem95, "playbackRatetoolStripMenuItem95");
            this.playbackRatetoolStripMenuItem95.Name = "playbackRatetoolStripMenuItem95";
            this.playbackRatetoolStripMenuItem95.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem90
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem90, "playbackRatetoolStripMenuItem90");
            this.playbackRatetoolStripMenuItem90.Name = "playbackRatetoolStripMenuItem90";
            this.playbackRatetoolStripMenuItem90.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem85
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem85, "playbackRatetoolStripMenuItem85");
            this.playbackRatetoolStripMenuItem85.Name = "playbackRatetoolStripMenuItem85";
            this.playbackRatetoolStripMenuItem85.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem80
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem80, "playbackRatetoolStripMenuItem80");
            this.playbackRatetoolStripMenuItem80.Name = "playbackRatetoolStripMenuItem80";
            this.playbackRatetoolStripMenuItem80.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem75
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem75, "playbackRatetoolStripMenuItem75");
            this.playbackRatetoolStripMenuItem75.Name = "playbackRatetoolStripMenuItem75";
            this.playbackRatetoolStripMenuItem75.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem50
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem50, "playbackRatetoolStripMenuItem50");
            this.playbackRatetoolStripMenuItem50.Name = "playbackRatetoolStripMenuItem50";
            this.playbackRatetoolStripMenuItem50.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // playbackRatetoolStripMenuItem25
            // 
            resources.ApplyResources(this.playbackRatetoolStripMenuItem25, "playbackRatetoolStripMenuItem25");
            this.playbackRatetoolStripMenuItem25.Name = "playbackRatetoolStripMenuItem25";
            this.playbackRatetoolStripMenuItem25.Click += new System.EventHandler(this.playbackRatetoolStripMenuItemCommon_Click);
            // 
            // toolStripMenuItem23
            // 
            resources.ApplyResources(this.toolStripMenuItem23, "toolStripMenuItem23");
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            // 
            // otherRateToolStripMenuItem
            // 
            resources.ApplyResources(this.otherRateToolStripMenuItem, "otherRateToolStripMenuItem");
            this.otherRateToolStripMenuItem.Name = "otherRateToolStripMenuItem";
            this.otherRateToolStripMenuItem.Click += new System.EventHandler(this.otherRateToolStripMenuItem_Click);
            // 
            // increaseVolumeToolStripMenuItem
            // 
            resources.ApplyResources(this.increaseVolumeToolStripMenuItem, "increaseVolumeToolStripMenuItem");
            this.increaseVolumeToolStripMenuItem.Name = "increaseVolumeToolStripMenuItem";
            this.increaseVolumeToolStripMenuItem.Click += new System.EventHandler(this.increaseVolumeToolStripMenuItem_Click);
            // 
            // decreaseVolumeToolStripMenuItem
            // 
            resources.ApplyResources(this.decreaseVolumeToolStripMenuItem, "decreaseVolumeToolStripMenuItem");
            this.decreaseVolumeToolStripMenuItem.Name = "decreaseVolumeToolStripMenuItem";
            this.decreaseVolumeToolStripMenuItem.Click += new System.EventHandler(this.decreaseVolumeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // supplyHintToolStripMenuItem
            // 
            resources.ApplyResources(this.supplyHintToolStripMenuItem, "supplyHintToolStripMenuItem");
            this.supplyHintToolStripMenuItem.Name = "supplyHintToolStripMenuItem";
            this.supplyHintToolStripMenuItem.Click += new System.EventHandler(this.supplyHintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            // 
            // windowSizectxtMenuItem
            // 
            resources.ApplyResources(this.windowSizectxtMenuItem, "windowSizectxtMenuItem");
            this.windowSizectxtMenuItem.Name = "windowSizectxtMenuItem";
            this.windowSizectxtMenuItem.Click += new System.EventHandler(this.windowSizectxtMenuItem_Click);
            // 
            // originalSizectxtMenuItem
            // 
            resources.ApplyResources(this.originalSizectxtMenuItem, "originalSizectxtMenuItem");
            this.originalSizectxtMenuItem.Name = "originalSizectxtMenuItem";
            this.originalSizectxtMenuItem.Click += new System.EventHandler(this.originalSizectxtMenuItem_Click);
            // 
            // originalRatioctxtMenuItem
            // 
            resources.ApplyResources(this.originalRatioctxtMenuItem, "originalRatioctxtMenuItem");
            this.originalRatioctxtMenuItem.Name = "originalRatioctxtMenuItem";
            this.originalRatioctxtMenuItem.Click += new System.EventHandler(this.originalRatioctxtMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // copyImagectxtMenuItem
            // 
            resources.ApplyResources(this.copyImagectxtMenuItem, "copyImagectxtMenuItem");
            this.copyImagectxtMenuItem.Name = "copyImagectxtMenuItem";
            this.copyImagectxtMenuItem.Click += new System.EventHandler(this.copyImagectxtMenuItem_Click);
            // 
            // video_subtitleToolStripMenuItem
            // 
            resources.ApplyResources(this.video_subtitleToolStripMenuItem, "video_subtitleToolStripMenuItem");
            this.video_subtitleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jumpToPrevLineToolStripMenuItem,
            this.jumpToNextLineToolStripMenuItem,
            this.toolStripMenuItem4,
            this.syncToCurrentLineToolStripMenuItem,
            this.goToCurrentLineToolStripMenuItem,
            this.toolStripMenuItem6,
            this.findInSubtitlesToolStripMenuItem,
            this.toolStripMenuItem7,
            this.saveSubtitlesToolStripMenuItem});
            this.video_subtitleToolStripMenuItem.Name = "video_subtitleToolStripMenuItem";
            this.video_subtitleToolStripMenuItem.DropDownClosed += new System.EventHandler(this.video_subtitleToolStripMenuItem_DropDownClosed);
            this.video_subtitleToolStripMenuItem.DropDownOpening += new System.EventHandler(this.video_subtitleToolStripMenuItem_DropDownOpening);
            // 
            // jumpToPrevLineToolStripMenuItem
            // 
            resources.ApplyResources(this.jumpToPrevLineToolStripMenuItem, "jumpToPrevLineToolStripMenuItem");
            this.jumpToPrevLineToolStripMenuItem.Name = "jumpToPrevLineToolStripMenuItem";
            this.jumpToPrevLineToolStripMenuItem.Click += new System.EventHandler(this.jumpToPrevLineToolStripMenuItem_Click);
            // 
            // jumpToNextLineToolStripMenuItem
            // 
            resources.ApplyResources(this.jumpToNextLineToolStripMenuItem, "jumpToNextLineToolStripMenuItem");
            this.jumpToNextLineToolStripMenuItem.Name = "jumpToNextLineToolStripMenuItem";
            this.jumpToNextLineToolStripMenuItem.Click += new System.EventHandler(this.jumpToNextLineToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // syncToCurrentLineToolStripMenuItem
            // 
            resources.ApplyResources(this.syncToCurrentLineToolStripMenuItem, "syncToCurrentLineToolStripMenuItem");
            this.syncToCurrentLineToolStripMenuItem.CheckOnClick = true;
            this.syncToCurrentLineToolStripMenuItem.Name = "syncToCurrentLineToolStripMenuItem";
            this.syncToCurrentLineToolStripMenuItem.CheckedChanged += new System.EventHandler(this.syncToCurrentLineToolStripMenuItem_CheckedChanged);
            // 
            // goToCurrentLineToolStripMenuItem
            // 
            resources.ApplyResources(this.goToCurrentLineToolStripMenuItem, "goToCurrentLineToolStripMenuItem");
            this.goToCurrentLineToolStripMenuItem.Name = "goToCurrentLineToolStripMenuItem";
            this.goToCurrentLineToolStripMenuItem.Click += new System.EventHandler(this.goToCurrentLineToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // findInSubtitlesToolStripMenuItem
            // 
            resources.ApplyResources(this.findInSubtitlesToolStripMenuItem, "findInSubtitlesToolStripMenuItem");
            this.findInSubtitlesToolStripMenuItem.Name = "findInSubtitlesToolStripMenuItem";
            this.findInSubtitlesToolStripMenuItem.Click += new System.EventHandler(this.findInSubtitlesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // saveSubtitlesToolStripMenuItem
            // 
            resources.ApplyResources(this.saveSubtitlesToolStripMenuItem, "saveSubtitlesToolStripMenuItem");
            this.saveSubtitlesToolStripMenuItem.Name = "saveSubtitlesToolStripMenuItem";
            this.saveSubtitlesToolStripMenuItem.Click += new System.EventHandler(this.saveSubtitlesToolStripMenuItem_Click);
            // 
            // video_captionToolStripMenuItem
            // 
            resources.ApplyResources(this.video_captionToolStripMenuItem, "video_captionToolStripMenuItem");
            this.video_captionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.biggerFontToolStripMenuItem,
            this.smallerFontToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copySelectedTextToolStripMenuItem});
            this.video_captionToolStripMenuItem.Name = "video_captionToolStripMenuItem";
            this.video_captionToolStripMenuItem.DropDownClosed += new System.EventHandler(this.video_captionToolStripMenuItem_DropDownClosed);
            this.video_captionToolStripMenuItem.DropDownOpening += new System.EventHandler(this.video_captionToolStripMenuItem_DropDownOpening);
            // 
            // biggerFontToolStripMenuItem
            // 
            resources.ApplyResources(this.biggerFontToolStripMenuItem, "biggerFontToolStripMenuItem");
            this.biggerFontToolStripMenuItem.Name = "biggerFontToolStripMenuItem";
            this.biggerFontToolStripMenuItem.Click += new System.EventHandler(this.biggerFontToolStripMenuItem_Click);
            // 
            // smallerFontToolStripMenuItem
            // 
            resources.ApplyResources(this.smallerFontToolStripMenuItem, "smallerFontToolStripMenuItem");
            this.smallerFontToolStripMenuItem.Name = "smallerFontToolStripMenuItem";
            this.smallerFontToolStripMenuItem.Click += new System.EventHandler(this.smallerFontToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // copySelectedTextToolStripMenuItem
            // 
            resources.ApplyResources(this.copySelectedTextToolStripMenuItem, "copySelectedTextToolStripMenuItem");
            this.copySelectedTextToolStripMenuItem.CheckOnClick = true;
            this.copySelectedTextToolStripMenuItem.Name = "copySelectedTextToolStripMenuItem";
            // 
            // toolStripMenuItem10
            // 
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.externalToolsToolStripMenuItem,
            this.toolStripMenuItem9,
            this.optionsToolStripMenuItem,
            this.shortcutKeysToolStripMenuItem,
            this.toolStripMenuItem11,
            this.languageToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            // 
            // externalToolsToolStripMenuItem
            // 
            resources.ApplyResources(this.externalToolsToolStripMenuItem, "externalToolsToolStripMenuItem");
            this.externalToolsToolStripMenuItem.Name = "externalToolsToolStripMenuItem";
            this.externalToolsToolStripMenuItem.Click += new System.EventHandler(this.externalToolsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // shortcutKeysToolStripMenuItem
            // 
            resources.ApplyResources(this.shortcutKeysToolStripMenuItem, "shortcutKeysToolStripMenuItem");
            this.shortcutKeysToolStripMenuItem.Name = "shortcutKeysToolStripMenuItem";
            this.shortcutKeysToolStripMenuItem.Click += new System.EventHandler(this.shortcutKeysToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            // 
            // languageToolStripMenuItem
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sameAsOSToolStripMenuItem,
            this.toolStripMenuItem12,
            this.englishToolStripMenuItem,
            this.japaneseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.DropDownClosed += new System.EventHandler(this.languageToolStripMenuItem_DropDownClosed);
            this.languageToolStripMenuItem.DropDownOpening += new System.EventHandler(this.languageToolStripMenuItem_DropDownOpening);
            // 
            // sameAsOSToolStripMenuItem
            // 
            resources.ApplyResources(this.sameAsOSToolStripMenuItem, "sameAsOSToolStripMenuItem");
            this.sameAsOSToolStripMenuItem.Name = "sameAsOSToolStripMenuItem";
            this.sameAsOSToolStripMenuItem.Click += new System.EventHandler(this.sameAsOSToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // japaneseToolStripMenuItem
            // 
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
            // 
            // windowsToolStripMenuItem
            // 
            resources.ApplyResources(this.windowsToolStripMenuItem, "windowsToolStripMenuItem");
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.winVsToolStripMenuItem,
            this.winPlToolStripMenuItem,
            this.winStToolStripMenuItem,
            this.winCpToolStripMenuItem});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.DropDownClosed += new System.EventHandler(this.windowsToolStripMenuItem_DropDownClosed);
            this.windowsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.windowsToolStripMenuItem_DropDownOpening);
            // 
            // winVsToolStripMenuItem
            // 
            resources.ApplyResources(this.winVsToolStripMenuItem, "winVsToolStripMenuItem");
            this.winVsToolStripMenuItem.Name = "winVsToolStripMenuItem";
            this.winVsToolStripMenuItem.Click += new System.EventHandler(this.winVsToolStripMenuItem_Click);
            // 
            // winPlToolStripMenuItem
            // 
            resources.ApplyResources(this.winPlToolStripMenuItem, "winPlToolStripMenuItem");
            this.winPlToolStripMenuItem.Name = "winPlToolStripMenuItem";
            this.winPlToolStripMenuItem.Click += new System.EventHandler(this.winPlToolStripMenuItem_Click);
            // 
            // winStToolStripMenuItem
            // 
            resources.ApplyResources(this.winStToolStripMenuItem, "winStToolStripMenuItem");
            this.winStToolStripMenuItem.Name = "winStToolStripMenuItem";
            this.winStToolStripMenuItem.Click += new System.EventHandler(this.winStToolStripMenuItem_Click);
            // 
            // winCpToolStripMenuItem
            // 
            resources.ApplyResources(this.winCpToolStripMenuItem, "winCpToolStripMenuItem");
            this.winCpToolStripMenuItem.Name = "winCpToolStripMenuItem";
            this.winCpToolStripMenuItem.Click += new System.EventHandler(this.winCpToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // contentsToolStripMenuItem
            // 
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusMain
            // 
            resources.ApplyResources(this.statusMain, "statusMain");
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelReady,
            this.statusLabelPlaymode,
            this.statusLabelRepeat,
            this.statusLabelTime});
            this.statusMain.Name = "statusMain";
            // 
            // statusLabelReady
            // 
            resources.ApplyResources(this.statusLabelReady, "statusLabelReady");
            this.statusLabelReady.Name = "statusLabelReady";
            this.statusLabelReady.Spring = true;
            // 
            // statusLabelPlaymode
            // 
            resources.ApplyResources(this.statusLabelPlaymode, "statusLabelPlaymode");
            this.statusLabelPlaymode.Name = "statusLabelPlaymode";
            // 
            // statusLabelRepeat
            // 
            resources.ApplyResources(this.statusLabelRepeat, "statusLabelRepeat");
            this.statusLabelRepeat.Name = "statusLabelRepeat";
            // 
            // statusLabelTime
            // 
            resources.ApplyResources(this.statusLabelTime, "statusLabelTime");
            this.statusLabelTime.Name = "statusLabelTime";
            // 
            // panelDockRoot
            // 
            resources.ApplyResources(this.panelDockRoot, "panelDockRoot");
            this.panelDockRoot.Name = "panelDockRoot";
            // 
            // dddToolStripMenuItem
            // 
            resources.ApplyResources(this.dddToolStripMenuItem, "dddToolStripMenuItem");
            this.dddToolStripMenuItem.Name = "dddToolStripMenuItem";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDockRoot);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.LocationChanged += new System.EventHandler(this.FormMain_LocationChanged);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
