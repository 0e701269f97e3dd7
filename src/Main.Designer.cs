namespace SView5
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;

    public partial class Main : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diaShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rAWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dCRAWextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alphaChannelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageAsAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alphaOfImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metaDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rAWMetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rAWMetaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.eXIFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iPTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iCCPCMSDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exifToolextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.alphaChannelToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.metaDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iFFMETAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rawMetaToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.iCCPCMSDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exifToolextToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageAcquisitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.markToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legacynoAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asPNGinclAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keepAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blendAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cropToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cutAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asImageGray8BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asAlphaPNG32BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asAlphaPNGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asImageGray8BitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fromAlphaPNG32BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.degToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.degToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.degToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateFreelyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipXLeftToRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipYTopToBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mirrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mirrorCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vertUpperCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vertLowerCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizLeftCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizRightCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fixOrientationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.halfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doubleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resizeFreelyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shapingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoBorderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addBorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddBorder8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddBorder16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.cropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cutInverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDepthConversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTo1BitbwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundBlackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWhiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTo8BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestPenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.floydSteinbergToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.bitToolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.referenceImagePaletteDitherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTo24BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTo48BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertTo48BitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorPaletteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.increasePaletteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optimizePaletteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertPaletteOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightnessContrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gammaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorimetryGammaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorManipulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToGreyscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayTabletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToAntiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redEyeFixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.negativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.complementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.negateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xOrColors8Bit2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractRedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.extractGreenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.extractBlueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorCycleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gBRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bRGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bGRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gRBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rBGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alphaChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alphaBlendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractAlphaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.invertAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optimizeAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blurToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.convolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convolve3x3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convolve3x3FloatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convolve5x5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convolve7x7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convolve9x9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sharpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medianToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.upperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edgeDetectInverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.embossLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plewittToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vertToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sobelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorFullListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFigureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.watermarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mosaicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMosaic2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMosaic4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMosaic8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMosaic16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMosaic32 = new System.Windows.Forms.ToolStripMenuItem();
            this.tilingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oilPaintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digiPaintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waxPaintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waterPaintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ghostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scatterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xAxisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.slicingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorFullListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hDRToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hDRTabletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipNibblesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minusLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minusHighToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftHighToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doubleLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doubleHighToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endianSwapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rGBBGRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gfxBufferInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorSpaceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.histogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightnessToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripHAMEHBInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metaInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEXIFIPTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripMetaInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripICCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripApplyICCCMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sVOperatorDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sVObjectDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.featuresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForAddOnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitAuthorWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.programInstanceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripFromClip = new System.Windows.Forms.ToolStripButton();
            this.toolStripSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripToClip = new System.Windows.Forms.ToolStripButton();
            this.toolStripView = new System.Windows.Forms.ToolStripButton();
            this.toolStripDiaShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonScreenshot = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLanguage = new System.Windows.Forms.ToolStripButton();
            this.openFileLoad = new System.Windows.Forms.OpenFileDialog();
            this.labelFileName = new System.Windows.Forms.Label();
            this.saveFileSave = new System.Windows.Forms.SaveFileDialog();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelFileInfo = new System.Windows.Forms.Label();
            this.labelSaveFormat = new System.Windows.Forms.Label();
            this.comboBoxViewMode = new System.Windows.Forms.ComboBox();
            this.numericFixWidth = new System.Windows.Forms.NumericUpDown();
            this.numericFixHeight = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFixedSize = new System.Windows.Forms.CheckBox();
            this.printDialogSetup = new System.Windows.Forms.PrintDialog();
            this.printDocumentFile = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialogFile = new System.Windows.Forms.PrintPreviewDialog();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.folderBrowserDia = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxDiaTimer = new System.Windows.Forms.CheckBox();
            this.numericDiaTimer = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLoop = new System.Windows.Forms.CheckBox();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.checkBoxBorderLess = new System.Windows.Forms.CheckBox();
            this.groupBoxViewDia = new System.Windows.Forms.GroupBox();
            this.checkBoxRotate = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoView = new System.Windows.Forms.CheckBox();
            this.labelOR = new System.Windows.Forms.Label();
            this.checkBoxAlpha = new System.Windows.Forms.CheckBox();
            this.labelViewMode = new System.Windows.Forms.Label();
            this.groupBoxProcessing = new System.Windows.Forms.GroupBox();
            this.labelArea = new System.Windows.Forms.Label();
            this.checkBoxAutoConv8 = new System.Windows.Forms.CheckBox();
            this.checkBoxUndo = new System.Windows.Forms.CheckBox();
            this.checkBoxArea = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoConv = new System.Windows.Forms.CheckBox();
            this.buttonCrop = new System.Windows.Forms.Button();
            this.buttonTransform = new System.Windows.Forms.Button();
            this.checkBoxBackFwd = new System.Windows.Forms.CheckBox();
            this.buttonCM = new System.Windows.Forms.Button();
            this.checkBoxAutoCM = new System.Windows.Forms.CheckBox();
            this.comboBoxSubFormat = new System.Windows.Forms.ComboBox();
            this.checkBoxMetaLoad = new System.Windows.Forms.CheckBox();
            this.groupBoxLoadSave = new System.Windows.Forms.GroupBox();
            this.labelFileFormat = new System.Windows.Forms.Label();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.labelMetaData = new System.Windows.Forms.Label();
            this.checkBoxMetaSave = new System.Windows.Forms.CheckBox();
            this.labelFileFlags = new System.Windows.Forms.Label();
            this.labelSubType = new System.Windows.Forms.Label();
            this.buttonArea = new System.Windows.Forms.Button();
            this.buttonToggle = new System.Windows.Forms.Button();
            this.buttonMeta = new System.Windows.Forms.Button();
            this.buttonStatus = new System.Windows.Forms.Button();
            this.buttonUnReg = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCMStrip = new System.Windows.Forms.Button();
            this.buttonCMApply = new System.Windows.Forms.Button();
            this.buttonBackward = new System.Windows.Forms.Button();
            this.buttonForward = new System.Windows.Forms.Button();
            this.buttonView = new System.Windows.Forms.Button();
            this.buttonGfxInfo = new System.Windows.Forms.Button();
            this.buttonICCInfo = new System.Windows.Forms.Button();
            this.buttonFullBackward = new System.Windows.Forms.Button();
            this.buttonFullForward = new System.Windows.Forms.Button();
            this.Layer0 = new System.Windows.Forms.Button();
            this.Layer1 = new System.Windows.Forms.Button();
            this.Layer2 = new System.Windows.Forms.Button();
            this.Layer4 = new System.Windows.Forms.Button();
            this.Layer3 = new System.Windows.Forms.Button();
            this.Layer7 = new System.Windows.Forms.Button();
            this.Layer6 = new System.Windows.Forms.Button();
            this.Layer5 = new System.Windows.Forms.Button();
            this.LayerEdit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LayerX = new System.Windows.Forms.Button();
            this.groupBoxLossless = new System.Windows.Forms.GroupBox();
            this.labelBackFwd = new System.Windows.Forms.Label();
            this.labelAreaPos = new System.Windows.Forms.Label();
            this.buttonPayPal = new System.Windows.Forms.Button();
            this.menuStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFixWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFixHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDiaTimer)).BeginInit();
            this.groupBoxViewDia.SuspendLayout();
            this.groupBoxProcessing.SuspendLayout();
            this.groupBoxLoadSave.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxLossless.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(37, 506);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(701, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(2, 530);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(36, 13);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Fertig.";
            this.labelStatus.TextChanged += new System.EventHandler(this.labelStatus_TextChanged);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.imageToolStripMenuItem,
            this.scriptingToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(743, 24);
            this.menuStripMain.TabIndex = 2;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diaShowToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openFromClipboardToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.printSetupToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.imageAcquisitionToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "F&ile";
            // 
            // diaShowToolStripMenuItem
            // 
            this.diaShowToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.diaShowToolStripMenuItem.Name = "diaShowToolStripMenuItem";
            this.diaShowToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.diaShowToolStripMenuItem.Text = "DiaShow...";
            this.diaShowToolStripMenuItem.Click += new System.EventHandler(this.toolStripDiaShow_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.toolStripLoad_Click);
            // 
            // openFromClipboardToolStripMenuItem
            // 
            this.openFromClipboardToolStripMenuItem.Name = "openFromClipboardToolStripMenuItem";
            this.openFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.openFromClipboardToolStripMenuItem.Text = "Open from Clipboard";
            this.openFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.openFromClipboardToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.toolStripSave_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Save to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageDataToolStripMenuItem,
            this.alphaChannelToolStripMenuItem1,
            this.metaDataToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.importToolStripMenuItem.Text = "Import...";
            // 
            // imageDataToolStripMenuItem
            // 
            this.imageDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rAWToolStripMenuItem,
            this.dCRAWextToolStripMenuItem});
            this.imageDataToolStripMenuItem.Name = "imageDataToolStripMenuItem";
            this.imageDataToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.imageDataToolStripMenuItem.Text = "Image Data...";
            // 
            // rAWToolStripMenuItem
            // 
            this.rAWToolStripMenuItem.Name = "rAWToolStripMenuItem";
            this.rAWToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.rAWToolStripMenuItem.Text = "RAW...";
            this.rAWToolStripMenuItem.Click += new System.EventHandler(this.rAWToolStripMenuItem_Click);
            // 
            // dCRAWextToolStripMenuItem
            // 
            this.dCRAWextToolStripMenuItem.Name = "dCRAWextToolStripMenuItem";
            this.dCRAWextToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.dCRAWextToolStripMenuItem.Text = "DCRAW (ext) ...";
            this.dCRAWextToolStripMenuItem.Click += new System.EventHandler(this.dCRAWextToolStripMenuItem_Click);
            // 
            // alphaChannelToolStripMenuItem1
            // 
            this.alphaChannelToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageAsAlphaToolStripMenuItem,
            this.alphaOfImageToolStripMenuItem});
            this.alphaChannelToolStripMenuItem1.Name = "alphaChannelToolStripMenuItem1";
            this.alphaChannelToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.alphaChannelToolStripMenuItem1.Text = "Alpha Channel...";
            // 
            // imageAsAlphaToolStripMenuItem
            // 
            this.imageAsAlphaToolStripMenuItem.Name = "imageAsAlphaToolStripMenuItem";
            this.imageAsAlphaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.imageAsAlphaToolStripMenuItem.Text = "...Use Image as Alpha";
            this.imageAsAlphaToolStripMenuItem.Click += new System.EventHandler(this.alphaChannelToolStripMenuItem1_Click);
            // 
            // alphaOfImageToolStripMenuItem
            // 
            this.alphaOfImageToolStripMenuItem.Name = "alphaOfImageToolStripMenuItem";
            this.alphaOfImageToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.alphaOfImageToolStripMenuItem.Text = "...Take Alpha of Image";
            this.alphaOfImageToolStripMenuItem.Click += new System.EventHandler(this.alphaChannelToolStripMenuItem1B_Click);
            // 
            // metaDataToolStripMenuItem
            // 
            this.metaDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rAWMetaToolStripMenuItem,
            this.rAWMetaToolStripMenuItem1,
            this.iCCPCMSDataToolStripMenuItem,
            this.exifToolextToolStripMenuItem});
            this.metaDataToolStripMenuItem.Name = "metaDataToolStripMenuItem";
            this.metaDataToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.metaDataToolStripMenuItem.Text = "Meta Data...";
            // 
            // rAWMetaToolStripMenuItem
            // 
            this.rAWMetaToolStripMenuItem.Enabled = false;
            this.rAWMetaToolStripMenuItem.Name = "rAWMetaToolStripMenuItem";
            this.rAWMetaToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.rAWMetaToolStripMenuItem.Text = "IFF-META";
            // 
            // rAWMetaToolStripMenuItem1
            // 
            this.rAWMetaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eXIFToolStripMenuItem,
            this.iPTCToolStripMenuItem,
            this.xMPToolStripMenuItem});
            this.rAWMetaToolStripMenuItem1.Name = "rAWMetaToolStripMenuItem1";
            this.rAWMetaToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.rAWMetaToolStripMenuItem1.Text = "RAWMeta...";
            // 
            // eXIFToolStripMenuItem
            // 
            this.eXIFToolStripMenuItem.Enabled = false;
            this.eXIFToolStripMenuItem.Name = "eXIFToolStripMenuItem";
            this.eXIFToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.eXIFToolStripMenuItem.Text = "EXIF";
            // 
            // iPTCToolStripMenuItem
            // 
            this.iPTCToolStripMenuItem.Enabled = false;
            this.iPTCToolStripMenuItem.Name = "iPTCToolStripMenuItem";
            this.iPTCToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.iPTCToolStripMenuItem.Text = "IPTC";
            // 
            // xMPToolStripMenuItem
            // 
            this.xMPToolStripMenuItem.Name = "xMPToolStripMenuItem";
            this.xMPToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.xMPToolStripMenuItem.Text = "XMP";
            this.xMPToolStripMenuItem.Click += new System.EventHandler(this.xMPToolStripMenuItem_Click);
            // 
            // iCCPCMSDataToolStripMenuItem
            // 
            this.iCCPCMSDataToolStripMenuItem.Name = "iCCPCMSDataToolStripMenuItem";
            this.iCCPCMSDataToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.iCCPCMSDataToolStripMenuItem.Text = "ICCP CMS Data";
            this.iCCPCMSDataToolStripMenuItem.Click += new System.EventHandler(this.iCCPCMSDataToolStripMenuItem_Click);
            // 
            // exifToolextToolStripMenuItem
            // 
            this.exifToolextToolStripMenuItem.Enabled = false;
            this.exifToolextToolStripMenuItem.Name = "exifToolextToolStripMenuItem";
            this.exifToolextToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exifToolextToolStripMenuItem.Text = "ExifTool (ext)...";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageDataToolStripMenuItem1,
            this.alphaChannelToolStripMenuItem2,
            this.metaDataToolStripMenuItem1});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.exportToolStripMenuItem.Text = "Export...";
            // 
            // imageDataToolStripMenuItem1
            // 
            this.imageDataToolStripMenuItem1.Name = "imageDataToolStripMenuItem1";
            this.imageDataToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.imageDataToolStripMenuItem1.Text = "Image Data...";
            this.imageDataToolStripMenuItem1.Click += new System.EventHandler(this.imageDataToolStripMenuItem1_Click);
            // 
            // alphaChannelToolStripMenuItem2
            // 
            this.alphaChannelToolStripMenuItem2.Name = "alphaChannelToolStripMenuItem2";
            this.alphaChannelToolStripMenuItem2.Size = new System.Drawing.Size(161, 22);
            this.alphaChannelToolStripMenuItem2.Text = "Alpha Channel...";
            this.alphaChannelToolStripMenuItem2.Click += new System.EventHandler(this.alphaChannelToolStripMenuItem2_Click);
            // 
            // metaDataToolStripMenuItem1
            // 
            this.metaDataToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iFFMETAToolStripMenuItem,
            this.rawMetaToolStripMenuItem2,
            this.iCCPCMSDataToolStripMenuItem1,
            this.exifToolextToolStripMenuItem1});
            this.metaDataToolStripMenuItem1.Name = "metaDataToolStripMenuItem1";
            this.metaDataToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.metaDataToolStripMenuItem1.Text = "Meta Data...";
            // 
            // iFFMETAToolStripMenuItem
            // 
            this.iFFMETAToolStripMenuItem.Enabled = false;
            this.iFFMETAToolStripMenuItem.Name = "iFFMETAToolStripMenuItem";
            this.iFFMETAToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.iFFMETAToolStripMenuItem.Text = "IFF-META";
            // 
            // rawMetaToolStripMenuItem2
            // 
            this.rawMetaToolStripMenuItem2.Name = "rawMetaToolStripMenuItem2";
            this.rawMetaToolStripMenuItem2.Size = new System.Drawing.Size(164, 22);
            this.rawMetaToolStripMenuItem2.Text = "RAWMeta";
            this.rawMetaToolStripMenuItem2.Click += new System.EventHandler(this.metaDataToolStripMenuItem1_Click);
            // 
            // iCCPCMSDataToolStripMenuItem1
            // 
            this.iCCPCMSDataToolStripMenuItem1.Name = "iCCPCMSDataToolStripMenuItem1";
            this.iCCPCMSDataToolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.iCCPCMSDataToolStripMenuItem1.Text = "ICCP CMS Data...";
            this.iCCPCMSDataToolStripMenuItem1.Click += new System.EventHandler(this.iCCPCMSDataToolStripMenuItem1_Click);
            // 
            // exifToolextToolStripMenuItem1
            // 
            this.exifToolextToolStripMenuItem1.Enabled = false;
            this.exifToolextToolStripMenuItem1.Name = "exifToolextToolStripMenuItem1";
            this.exifToolextToolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.exifToolextToolStripMenuItem1.Text = "ExifTool (ext)";
            // 
            // printSetupToolStripMenuItem
            // 
            this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
            this.printSetupToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.printSetupToolStripMenuItem.Text = "Printer Setup...";
            this.printSetupToolStripMenuItem.Click += new System.EventHandler(this.printSetupToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Preview";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // imageAcquisitionToolStripMenuItem
            // 
            this.imageAcquisitionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scannerToolStripMenuItem,
            this.cameraToolStripMenuItem});
            this.imageAcquisitionToolStripMenuItem.Name = "imageAcquisitionToolStripMenuItem";
            this.imageAcquisitionToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.imageAcquisitionToolStripMenuItem.Text = "Image Acquisition";
            // 
            // scannerToolStripMenuItem
            // 
            this.scannerToolStripMenuItem.Name = "scannerToolStripMenuItem";
            this.scannerToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.scannerToolStripMenuItem.Text = "Scanner";
            this.scannerToolStripMenuItem.Click += new System.EventHandler(this.scannerToolStripMenuItem_Click);
            // 
            // cameraToolStripMenuItem
            // 
            this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
            this.cameraToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.cameraToolStripMenuItem.Text = "Camera";
            this.cameraToolStripMenuItem.Click += new System.EventHandler(this.cameraToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator3,
            this.markToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator2,
            this.cropToolStripMenuItem1,
            this.toolStripSeparator4,
            this.cutAlphaToolStripMenuItem,
            this.copyAlphaToolStripMenuItem,
            this.pasteAlphaToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // markToolStripMenuItem
            // 
            this.markToolStripMenuItem.Name = "markToolStripMenuItem";
            this.markToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.markToolStripMenuItem.Text = "Mark";
            this.markToolStripMenuItem.Click += new System.EventHandler(this.markToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legacynoAlphaToolStripMenuItem,
            this.asPNGinclAlphaToolStripMenuItem});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.copyToolStripMenuItem.Text = "Copy...";
            // 
            // legacynoAlphaToolStripMenuItem
            // 
            this.legacynoAlphaToolStripMenuItem.Name = "legacynoAlphaToolStripMenuItem";
            this.legacynoAlphaToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.legacynoAlphaToolStripMenuItem.Text = "...legacy 24 Bit (no Alpha)";
            this.legacynoAlphaToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // asPNGinclAlphaToolStripMenuItem
            // 
            this.asPNGinclAlphaToolStripMenuItem.Name = "asPNGinclAlphaToolStripMenuItem";
            this.asPNGinclAlphaToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.asPNGinclAlphaToolStripMenuItem.Text = "...PNG 32 Bit (Alpha)";
            this.asPNGinclAlphaToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardAlphaToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ignoreAlphaToolStripMenuItem,
            this.keepAlphaToolStripMenuItem,
            this.blendAlphaToolStripMenuItem});
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // ignoreAlphaToolStripMenuItem
            // 
            this.ignoreAlphaToolStripMenuItem.Name = "ignoreAlphaToolStripMenuItem";
            this.ignoreAlphaToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.ignoreAlphaToolStripMenuItem.Text = "...ignore Alpha";
            this.ignoreAlphaToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // keepAlphaToolStripMenuItem
            // 
            this.keepAlphaToolStripMenuItem.Name = "keepAlphaToolStripMenuItem";
            this.keepAlphaToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.keepAlphaToolStripMenuItem.Text = "...keep Alpha";
            this.keepAlphaToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripAlphaMenuItem_Click);
            // 
            // blendAlphaToolStripMenuItem
            // 
            this.blendAlphaToolStripMenuItem.Name = "blendAlphaToolStripMenuItem";
            this.blendAlphaToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.blendAlphaToolStripMenuItem.Text = "...blend Alpha";
            this.blendAlphaToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripAlphaBlendMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // cropToolStripMenuItem1
            // 
            this.cropToolStripMenuItem1.Name = "cropToolStripMenuItem1";
            this.cropToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.cropToolStripMenuItem1.Text = "Crop";
            this.cropToolStripMenuItem1.Click += new System.EventHandler(this.cropToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // cutAlphaToolStripMenuItem
            // 
            this.cutAlphaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asImageGray8BitToolStripMenuItem,
            this.asAlphaPNG32BitToolStripMenuItem});
            this.cutAlphaToolStripMenuItem.Name = "cutAlphaToolStripMenuItem";
            this.cutAlphaToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.cutAlphaToolStripMenuItem.Text = "Cut Alpha";
            // 
            // asImageGray8BitToolStripMenuItem
            // 
            this.asImageGray8BitToolStripMenuItem.Name = "asImageGray8BitToolStripMenuItem";
            this.asImageGray8BitToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.asImageGray8BitToolStripMenuItem.Text = "...as Image (Gray 8 Bit)";
            this.asImageGray8BitToolStripMenuItem.Click += new System.EventHandler(this.cutAlphaImageToolStripMenuItem_Click);
            // 
            // asAlphaPNG32BitToolStripMenuItem
            // 
            this.asAlphaPNG32BitToolStripMenuItem.Name = "asAlphaPNG32BitToolStripMenuItem";
            this.asAlphaPNG32BitToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.asAlphaPNG32BitToolStripMenuItem.Text = "...as Alpha (PNG 32 Bit)";
            this.asAlphaPNG32BitToolStripMenuItem.Click += new System.EventHandler(this.cutAlphaToolStripMenuItem_Click);
            // 
            // copyAlphaToolStripMenuItem
            // 
            this.copyAlphaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asImageToolStripMenuItem,
            this.asAlphaPNGToolStripMenuItem});
            this.copyAlphaToolStripMenuItem.Name = "copyAlphaToolStripMenuItem";
            this.copyAlphaToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.copyAlphaToolStripMenuItem.Text = "Copy Alpha";
            // 
            // asImageToolStripMenuItem
            // 
            this.asImageToolStripMenuItem.Name = "asImageToolStripMenuItem";
            this.asImageToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.asImageToolStripMenuItem.Text = "...as Image (Gray 8 Bit)";
            this.asImageToolStripMenuItem.Click += new System.EventHandler(this.copyAlphaImageToolStripMenuItem_Click);
            // 
            // asAlphaPNGToolStripMenuItem
            // 
            this.asAlphaPNGToolStripMenuItem.Name = "asAlphaPNGToolStripMenuItem";
            this.asAlphaPNGToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.asAlphaPNGToolStripMenuItem.Text = "...as Alpha (PNG 32 Bit)";
            this.asAlphaPNGToolStripMenuItem.Click += new System.EventHandler(this.copyAlphaToolStripMenuItem_Click);
            // 
            // pasteAlphaToolStripMenuItem
            // 
            this.pasteAlphaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asImageGray8BitToolStripMenuItem1,
            this.fromAlphaPNG32BitToolStripMenuItem});
            this.pasteAlphaToolStripMenuItem.Name = "pasteAlphaToolStripMenuItem";
            this.pasteAlphaToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.pasteAlphaToolStripMenuItem.Text = "Paste Alpha";
            // 
            // asImageGray8BitToolStripMenuItem1
            // 
            this.asImageGray8BitToolStripMenuItem1.Name = "asImageGray8BitToolStripMenuItem1";
            this.asImageGray8BitToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.asImageGray8BitToolStripMenuItem1.Text = "...from Image (Gray 8 Bit)";
            this.asImageGray8BitToolStripMenuItem1.Click += new System.EventHandler(this.pasteAlphaImageToolStripMenuItem_Click);
            // 
            // fromAlphaPNG32BitToolStripMenuItem
            // 
            this.fromAlphaPNG32BitToolStripMenuItem.Name = "fromAlphaPNG32BitToolStripMenuItem";
            this.fromAlphaPNG32BitToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.fromAlphaPNG32BitToolStripMenuItem.Text = "...from Alpha (PNG 32 Bit)";
            this.fromAlphaPNG32BitToolStripMenuItem.Click += new System.EventHandler(this.pasteAlphaToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.rotateToolStripMenuItem,
            this.changeSizeToolStripMenuItem,
            this.shapingToolStripMenuItem,
            this.colorDepthConversionToolStripMenuItem,
            this.colorPaletteToolStripMenuItem,
            this.brightnessContrastToolStripMenuItem,
            this.colorManipulationToolStripMenuItem,
            this.colorComponentsToolStripMenuItem,
            this.alphaChannelToolStripMenuItem,
            this.processingToolStripMenuItem,
            this.imageEffectsToolStripMenuItem,
            this.hDRToolsToolStripMenuItem,
            this.repairToolStripMenuItem,
            this.imageInformationToolStripMenuItem,
            this.metaInformationToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.imageToolStripMenuItem.Text = "Image";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.toolStripView_Click);
            // 
            // rotateToolStripMenuItem
            // 
            this.rotateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.degToolStripMenuItem,
            this.degToolStripMenuItem1,
            this.degToolStripMenuItem2,
            this.rotateFreelyToolStripMenuItem,
            this.flipXLeftToRightToolStripMenuItem,
            this.flipYTopToBottomToolStripMenuItem,
            this.mirrorToolStripMenuItem,
            this.mirrorCopyToolStripMenuItem,
            this.fixOrientationToolStripMenuItem});
            this.rotateToolStripMenuItem.Name = "rotateToolStripMenuItem";
            this.rotateToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.rotateToolStripMenuItem.Text = "Rotate/Flip/Mirror";
            // 
            // degToolStripMenuItem
            // 
            this.degToolStripMenuItem.Name = "degToolStripMenuItem";
            this.degToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.degToolStripMenuItem.Text = "Rotate 90 deg";
            this.degToolStripMenuItem.Click += new System.EventHandler(this.rotDeg90ToolStripMenuItem_Click);
            // 
            // degToolStripMenuItem1
            // 
            this.degToolStripMenuItem1.Name = "degToolStripMenuItem1";
            this.degToolStripMenuItem1.Size = new System.Drawing.Size(229, 22);
            this.degToolStripMenuItem1.Text = "Rotate 180 deg";
            this.degToolStripMenuItem1.Click += new System.EventHandler(this.rotDeg180ToolStripMenuItem_Click);
            // 
            // degToolStripMenuItem2
            // 
            this.degToolStripMenuItem2.Name = "degToolStripMenuItem2";
            this.degToolStripMenuItem2.Size = new System.Drawing.Size(229, 22);
            this.degToolStripMenuItem2.Text = "Rotate 270 deg";
            this.degToolStripMenuItem2.Click += new System.EventHandler(this.rotDeg270ToolStripMenuItem_Click);
            // 
            // rotateFreelyToolStripMenuItem
            // 
            this.rotateFreelyToolStripMenuItem.Name = "rotateFreelyToolStripMenuItem";
            this.rotateFreelyToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.rotateFreelyToolStripMenuItem.Text = "Rotate freely";
            this.rotateFreelyToolStripMenuItem.Click += new System.EventHandler(this.rotateFreelyToolStripMenuItem_Click);
            // 
            // flipXLeftToRightToolStripMenuItem
            // 
            this.flipXLeftToRightToolStripMenuItem.Name = "flipXLeftToRightToolStripMenuItem";
            this.flipXLeftToRightToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.flipXLeftToRightToolStripMenuItem.Text = "Flip X (LeftToRight)";
            this.flipXLeftToRightToolStripMenuItem.Click += new System.EventHandler(this.flipXLeftToRightToolStripMenuItem_Click);
            // 
            // flipYTopToBottomToolStripMenuItem
            // 
            this.flipYTopToBottomToolStripMenuItem.Name = "flipYTopToBottomToolStripMenuItem";
            this.flipYTopToBottomToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.flipYTopToBottomToolStripMenuItem.Text = "FlipY (TopToBottom)";
            this.flipYTopToBottomToolStripMenuItem.Click += new System.EventHandler(this.flipYTopToBottomToolStripMenuItem_Click);
            // 
            // mirrorToolStripMenuItem
            // 
            this.mirrorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pointToolStripMenuItem,
            this.xAxisToolStripMenuItem,
            this.yAxisToolStripMenuItem});
            this.mirrorToolStripMenuItem.Name = "mirrorToolStripMenuItem";
            this.mirrorToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.mirrorToolStripMenuItem.Text = "Mirror";
            // 
            // pointToolStripMenuItem
            // 
            this.pointToolStripMenuItem.Name = "pointToolStripMenuItem";
            this.pointToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.pointToolStripMenuItem.Text = "Point";
            this.pointToolStripMenuItem.Click += new System.EventHandler(this.pointToolStripMenuItem_Click);
            // 
            // xAxisToolStripMenuItem
            // 
            this.xAxisToolStripMenuItem.Name = "xAxisToolStripMenuItem";
            this.xAxisToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.xAxisToolStripMenuItem.Text = "X-Axis";
            this.xAxisToolStripMenuItem.Click += new System.EventHandler(this.xAxisToolStripMenuItem_Click);
            // 
            // yAxisToolStripMenuItem
            // 
            this.yAxisToolStripMenuItem.Name = "yAxisToolStripMenuItem";
            this.yAxisToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.yAxisToolStripMenuItem.Text = "Y-Axis";
            this.yAxisToolStripMenuItem.Click += new System.EventHandler(this.yAxisToolStripMenuItem_Click);
            // 
            // mirrorCopyToolStripMenuItem
            // 
            this.mirrorCopyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vertUpperCopyToolStripMenuItem,
            this.vertLowerCopyToolStripMenuItem,
            this.horizLeftCopyToolStripMenuItem,
            this.horizRightCopyToolStripMenuItem});
            this.mirrorCopyToolStripMenuItem.Name = "mirrorCopyToolStripMenuItem";
            this.mirrorCopyToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.mirrorCopyToolStripMenuItem.Text = "Mirror Copy";
            // 
            // vertUpperCopyToolStripMenuItem
            // 
            this.vertUpperCopyToolStripMenuItem.Name = "vertUpperCopyToolStripMenuItem";
            this.vertUpperCopyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.vertUpperCopyToolStripMenuItem.Text = "Vert Upper Copy";
            this.vertUpperCopyToolStripMenuItem.Click += new System.EventHandler(this.vertUpperCopyToolStripMenuItem_Click);
            // 
            // vertLowerCopyToolStripMenuItem
            // 
            this.vertLowerCopyToolStripMenuItem.Name = "vertLowerCopyToolStripMenuItem";
            this.vertLowerCopyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.vertLowerCopyToolStripMenuItem.Text = "Vert Lower Copy";
            this.vertLowerCopyToolStripMenuItem.Click += new System.EventHandler(this.vertLowerCopyToolStripMenuItem_Click);
            // 
            // horizLeftCopyToolStripMenuItem
            // 
            this.horizLeftCopyToolStripMenuItem.Name = "horizLeftCopyToolStripMenuItem";
            this.horizLeftCopyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.horizLeftCopyToolStripMenuItem.Text = "Horiz Left Copy";
            this.horizLeftCopyToolStripMenuItem.Click += new System.EventHandler(this.horizLeftCopyToolStripMenuItem_Click);
            // 
            // horizRightCopyToolStripMenuItem
            // 
            this.horizRightCopyToolStripMenuItem.Name = "horizRightCopyToolStripMenuItem";
            this.horizRightCopyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.horizRightCopyToolStripMenuItem.Text = "Horiz Right Copy";
            this.horizRightCopyToolStripMenuItem.Click += new System.EventHandler(this.horizRightCopyToolStripMenuItem_Click);
            // 
            // fixOrientationToolStripMenuItem
            // 
            this.fixOrientationToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.fixOrientationToolStripMenuItem.Name = "fixOrientationToolStripMenuItem";
            this.fixOrientationToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.fixOrientationToolStripMenuItem.Text = "Fix Orientation (using Meta)";
            this.fixOrientationToolStripMenuItem.Click += new System.EventHandler(this.fixOrientationToolStripMenuItem_Click);
            // 
            // changeSizeToolStripMenuItem
            // 
            this.changeSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.halfToolStripMenuItem,
            this.doubleToolStripMenuItem,
            this.resizeFreelyToolStripMenuItem});
            this.changeSizeToolStripMenuItem.Name = "changeSizeToolStripMenuItem";
            this.changeSizeToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.changeSizeToolStripMenuItem.Text = "Size Changing";
            // 
            // halfToolStripMenuItem
            // 
            this.halfToolStripMenuItem.Name = "halfToolStripMenuItem";
            this.halfToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.halfToolStripMenuItem.Text = "Halve Size";
            this.halfToolStripMenuItem.Click += new System.EventHandler(this.halfSizeToolStripMenuItem_Click);
            // 
            // doubleToolStripMenuItem
            // 
            this.doubleToolStripMenuItem.Name = "doubleToolStripMenuItem";
            this.doubleToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.doubleToolStripMenuItem.Text = "Double Size";
            this.doubleToolStripMenuItem.Click += new System.EventHandler(this.doubleSizeToolStripMenuItem_Click);
            // 
            // resizeFreelyToolStripMenuItem
            // 
            this.resizeFreelyToolStripMenuItem.Name = "resizeFreelyToolStripMenuItem";
            this.resizeFreelyToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.resizeFreelyToolStripMenuItem.Text = "Free Scaling";
            this.resizeFreelyToolStripMenuItem.Click += new System.EventHandler(this.resizeFreelyToolStripMenuItem_Click);
            // 
            // shapingToolStripMenuItem
            // 
            this.shapingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoBorderToolStripMenuItem1,
            this.addBorderToolStripMenuItem,
            this.cropToolStripMenuItem,
            this.cutToolStripMenuItem1,
            this.cutInverseToolStripMenuItem});
            this.shapingToolStripMenuItem.Name = "shapingToolStripMenuItem";
            this.shapingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.shapingToolStripMenuItem.Text = "Shaping";
            // 
            // autoBorderToolStripMenuItem1
            // 
            this.autoBorderToolStripMenuItem1.Name = "autoBorderToolStripMenuItem1";
            this.autoBorderToolStripMenuItem1.Size = new System.Drawing.Size(175, 22);
            this.autoBorderToolStripMenuItem1.Text = "AutoBorder (Strip)";
            this.autoBorderToolStripMenuItem1.Click += new System.EventHandler(this.autoBorderToolStripMenuItem_Click);
            // 
            // addBorderToolStripMenuItem
            // 
            this.addBorderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAddBorder8,
            this.toolStripMenuItemAddBorder16,
            this.toolStripMenuItem6});
            this.addBorderToolStripMenuItem.Name = "addBorderToolStripMenuItem";
            this.addBorderToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.addBorderToolStripMenuItem.Text = "AddBorder (Frame)";
            // 
            // toolStripMenuItemAddBorder8
            // 
            this.toolStripMenuItemAddBorder8.Name = "toolStripMenuItemAddBorder8";
            this.toolStripMenuItemAddBorder8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemAddBorder8.Text = "8";
            this.toolStripMenuItemAddBorder8.Click += new System.EventHandler(this.toolStripMenuItemAddBorder8_Click);
            // 
            // toolStripMenuItemAddBorder16
            // 
            this.toolStripMenuItemAddBorder16.Name = "toolStripMenuItemAddBorder16";
            this.toolStripMenuItemAddBorder16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemAddBorder16.Text = "32";
            this.toolStripMenuItemAddBorder16.Click += new System.EventHandler(this.toolStripMenuItemAddBorder32_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem6.Text = "64";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItemAddBorder64_Click);
            // 
            // cropToolStripMenuItem
            // 
            this.cropToolStripMenuItem.Name = "cropToolStripMenuItem";
            this.cropToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.cropToolStripMenuItem.Text = "Crop (Select)";
            this.cropToolStripMenuItem.Click += new System.EventHandler(this.cropToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            this.cutToolStripMenuItem1.Size = new System.Drawing.Size(175, 22);
            this.cutToolStripMenuItem1.Text = "Cut (Erase)";
            this.cutToolStripMenuItem1.Click += new System.EventHandler(this.cutToolStripMenuItem1_Click);
            // 
            // cutInverseToolStripMenuItem
            // 
            this.cutInverseToolStripMenuItem.Name = "cutInverseToolStripMenuItem";
            this.cutInverseToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.cutInverseToolStripMenuItem.Text = "Cut Inverse (Erase)";
            this.cutInverseToolStripMenuItem.Click += new System.EventHandler(this.cutInverseToolStripMenuItem_Click);
            // 
            // colorDepthConversionToolStripMenuItem
            // 
            this.colorDepthConversionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertTo1BitbwToolStripMenuItem,
            this.convertTo8BitToolStripMenuItem,
            this.convertTo24BitToolStripMenuItem,
            this.convertTo48BitToolStripMenuItem,
            this.convertTo48BitToolStripMenuItem1});
            this.colorDepthConversionToolStripMenuItem.Name = "colorDepthConversionToolStripMenuItem";
            this.colorDepthConversionToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.colorDepthConversionToolStripMenuItem.Text = "Color Depth";
            // 
            // convertTo1BitbwToolStripMenuItem
            // 
            this.convertTo1BitbwToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backgroundBlackToolStripMenuItem,
            this.backgroundWhiteToolStripMenuItem});
            this.convertTo1BitbwToolStripMenuItem.Name = "convertTo1BitbwToolStripMenuItem";
            this.convertTo1BitbwToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.convertTo1BitbwToolStripMenuItem.Text = "Convert to 1 Bit (b+w)";
            // 
            // backgroundBlackToolStripMenuItem
            // 
            this.backgroundBlackToolStripMenuItem.Name = "backgroundBlackToolStripMenuItem";
            this.backgroundBlackToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.backgroundBlackToolStripMenuItem.Text = "Background: black";
            this.backgroundBlackToolStripMenuItem.Click += new System.EventHandler(this.backgroundBlackToolStripMenuItem_Click);
            // 
            // backgroundWhiteToolStripMenuItem
            // 
            this.backgroundWhiteToolStripMenuItem.Name = "backgroundWhiteToolStripMenuItem";
            this.backgroundWhiteToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.backgroundWhiteToolStripMenuItem.Text = "Background: white";
            this.backgroundWhiteToolStripMenuItem.Click += new System.EventHandler(this.backgroundWhiteToolStripMenuItem_Click);
            // 
            // convertTo8BitToolStripMenuItem
            // 
            this.convertTo8BitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bestPenToolStripMenuItem,
            this.floydSteinbergToolStripMenuItem,
            this.referenceImagePaletteDitherToolStripMenuItem,
            this.allOptionsToolStripMenuItem});
            this.convertTo8BitToolStripMenuItem.Name = "convertTo8BitToolStripMenuItem";
            this.convertTo8BitToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.convertTo8BitToolStripMenuItem.Text = "Convert to 8 Bit";
            // 
            // bestPenToolStripMenuItem
            // 
            this.bestPenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bitToolStripMenuItem,
            this.bitToolStripMenuItem1,
            this.bitToolStripMenuItem2,
            this.bitToolStripMenuItem3,
            this.bitToolStripMenuItem4,
            this.bitToolStripMenuItem5,
            this.bitToolStripMenuItem6,
            this.bitToolStripMenuItem15});
            this.bestPenToolStripMenuItem.Name = "bestPenToolStripMenuItem";
            this.bestPenToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.bestPenToolStripMenuItem.Text = "Best Pen";
            // 
            // bitToolStripMenuItem
            // 
            this.bitToolStripMenuItem.Name = "bitToolStripMenuItem";
            this.bitToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem.Text = "1 bit";
            this.bitToolStripMenuItem.Click += new System.EventHandler(this.bitToolStripMenuItem_Click);
            // 
            // bitToolStripMenuItem1
            // 
            this.bitToolStripMenuItem1.Name = "bitToolStripMenuItem1";
            this.bitToolStripMenuItem1.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem1.Text = "2 bit";
            this.bitToolStripMenuItem1.Click += new System.EventHandler(this.bitToolStripMenuItem1_Click);
            // 
            // bitToolStripMenuItem2
            // 
            this.bitToolStripMenuItem2.Name = "bitToolStripMenuItem2";
            this.bitToolStripMenuItem2.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem2.Text = "3 bit";
            this.bitToolStripMenuItem2.Click += new System.EventHandler(this.bitToolStripMenuItem2_Click);
            // 
            // bitToolStripMenuItem3
            // 
            this.bitToolStripMenuItem3.Name = "bitToolStripMenuItem3";
            this.bitToolStripMenuItem3.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem3.Text = "4 bit";
            this.bitToolStripMenuItem3.Click += new System.EventHandler(this.bitToolStripMenuItem3_Click);
            // 
            // bitToolStripMenuItem4
            // 
            this.bitToolStripMenuItem4.Name = "bitToolStripMenuItem4";
            this.bitToolStripMenuItem4.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem4.Text = "5 bit";
            this.bitToolStripMenuItem4.Click += new System.EventHandler(this.bitToolStripMenuItem4_Click);
            // 
            // bitToolStripMenuItem5
            // 
            this.bitToolStripMenuItem5.Name = "bitToolStripMenuItem5";
            this.bitToolStripMenuItem5.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem5.Text = "6 bit";
            this.bitToolStripMenuItem5.Click += new System.EventHandler(this.bitToolStripMenuItem5_Click);
            // 
            // bitToolStripMenuItem6
            // 
            this.bitToolStripMenuItem6.Name = "bitToolStripMenuItem6";
            this.bitToolStripMenuItem6.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem6.Text = "7 bit";
            this.bitToolStripMenuItem6.Click += new System.EventHandler(this.bitToolStripMenuItem6_Click);
            // 
            // bitToolStripMenuItem15
            // 
            this.bitToolStripMenuItem15.Name = "bitToolStripMenuItem15";
            this.bitToolStripMenuItem15.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem15.Text = "8 bit";
            this.bitToolStripMenuItem15.Click += new System.EventHandler(this.bitToolStripMenuItem15_Click);
            // 
            // floydSteinbergToolStripMenuItem
            // 
            this.floydSteinbergToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bitToolStripMenuItem7,
            this.bitToolStripMenuItem8,
            this.bitToolStripMenuItem9,
            this.bitToolStripMenuItem10,
            this.bitToolStripMenuItem11,
            this.bitToolStripMenuItem12,
            this.bitToolStripMenuItem13,
            this.bitToolStripMenuItem14});
            this.floydSteinbergToolStripMenuItem.Name = "floydSteinbergToolStripMenuItem";
            this.floydSteinbergToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.floydSteinbergToolStripMenuItem.Text = "Floyd-Steinberg";
            // 
            // bitToolStripMenuItem7
            // 
            this.bitToolStripMenuItem7.Name = "bitToolStripMenuItem7";
            this.bitToolStripMenuItem7.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem7.Text = "1 bit";
            this.bitToolStripMenuItem7.Click += new System.EventHandler(this.bitToolStripMenuItem7_Click);
            // 
            // bitToolStripMenuItem8
            // 
            this.bitToolStripMenuItem8.Name = "bitToolStripMenuItem8";
            this.bitToolStripMenuItem8.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem8.Text = "2 bit";
            this.bitToolStripMenuItem8.Click += new System.EventHandler(this.bitToolStripMenuItem8_Click);
            // 
            // bitToolStripMenuItem9
            // 
            this.bitToolStripMenuItem9.Name = "bitToolStripMenuItem9";
            this.bitToolStripMenuItem9.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem9.Text = "3 bit";
            this.bitToolStripMenuItem9.Click += new System.EventHandler(this.bitToolStripMenuItem9_Click);
            // 
            // bitToolStripMenuItem10
            // 
            this.bitToolStripMenuItem10.Name = "bitToolStripMenuItem10";
            this.bitToolStripMenuItem10.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem10.Text = "4 bit";
            this.bitToolStripMenuItem10.Click += new System.EventHandler(this.bitToolStripMenuItem10_Click);
            // 
            // bitToolStripMenuItem11
            // 
            this.bitToolStripMenuItem11.Name = "bitToolStripMenuItem11";
            this.bitToolStripMenuItem11.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem11.Text = "5 bit";
            this.bitToolStripMenuItem11.Click += new System.EventHandler(this.bitToolStripMenuItem11_Click);
            // 
            // bitToolStripMenuItem12
            // 
            this.bitToolStripMenuItem12.Name = "bitToolStripMenuItem12";
            this.bitToolStripMenuItem12.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem12.Text = "6 bit";
            this.bitToolStripMenuItem12.Click += new System.EventHandler(this.bitToolStripMenuItem12_Click);
            // 
            // bitToolStripMenuItem13
            // 
            this.bitToolStripMenuItem13.Name = "bitToolStripMenuItem13";
            this.bitToolStripMenuItem13.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem13.Text = "7 bit";
            this.bitToolStripMenuItem13.Click += new System.EventHandler(this.bitToolStripMenuItem13_Click);
            // 
            // bitToolStripMenuItem14
            // 
            this.bitToolStripMenuItem14.Name = "bitToolStripMenuItem14";
            this.bitToolStripMenuItem14.Size = new System.Drawing.Size(97, 22);
            this.bitToolStripMenuItem14.Text = "8 bit";
            this.bitToolStripMenuItem14.Click += new System.EventHandler(this.bitToolStripMenuItem14_Click);
            // 
            // referenceImagePaletteDitherToolStripMenuItem
            // 
            this.referenceImagePaletteDitherToolStripMenuItem.Name = "referenceImagePaletteDitherToolStripMenuItem";
            this.referenceImagePaletteDitherToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.referenceImagePaletteDitherToolStripMenuItem.Text = "Reference Image (Palette) ...";
            this.referenceImagePaletteDitherToolStripMenuItem.Click += new System.EventHandler(this.referenceImagePaletteDitherToolStripMenuItem_Click);
            // 
            // allOptionsToolStripMenuItem
            // 
            this.allOptionsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.allOptionsToolStripMenuItem.Name = "allOptionsToolStripMenuItem";
            this.allOptionsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.allOptionsToolStripMenuItem.Text = "All Options...";
            this.allOptionsToolStripMenuItem.Click += new System.EventHandler(this.allOptionsToolStripMenuItem_Click);
            // 
            // convertTo24BitToolStripMenuItem
            // 
            this.convertTo24BitToolStripMenuItem.Name = "convertTo24BitToolStripMenuItem";
            this.convertTo24BitToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.convertTo24BitToolStripMenuItem.Text = "Convert to 24 Bit";
            this.convertTo24BitToolStripMenuItem.Click += new System.EventHandler(this.convertTo24BitToolStripMenuItem_Click2);
            // 
            // convertTo48BitToolStripMenuItem
            // 
            this.convertTo48BitToolStripMenuItem.Name = "convertTo48BitToolStripMenuItem";
            this.convertTo48BitToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.convertTo48BitToolStripMenuItem.Text = "Convert to 48 Bit";
            this.convertTo48BitToolStripMenuItem.Click += new System.EventHandler(this.convertTo48BitToolStripMenuItem_Click2);
            // 
            // convertTo48BitToolStripMenuItem1
            // 
            this.convertTo48BitToolStripMenuItem1.Name = "convertTo48BitToolStripMenuItem1";
            this.convertTo48BitToolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.convertTo48BitToolStripMenuItem1.Text = "Convert to 96 Bit (HDR)";
            this.convertTo48BitToolStripMenuItem1.Click += new System.EventHandler(this.convertTo96BitToolStripMenuItem_Click2);
            // 
            // colorPaletteToolStripMenuItem
            // 
            this.colorPaletteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editPalToolStripMenuItem,
            this.colorBrowserToolStripMenuItem,
            this.increasePaletteToolStripMenuItem,
            this.optimizePaletteToolStripMenuItem,
            this.invertPaletteOrderToolStripMenuItem});
            this.colorPaletteToolStripMenuItem.Name = "colorPaletteToolStripMenuItem";
            this.colorPaletteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.colorPaletteToolStripMenuItem.Text = "Color Palette";
            // 
            // editPalToolStripMenuItem
            // 
            this.editPalToolStripMenuItem.Name = "editPalToolStripMenuItem";
            this.editPalToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.editPalToolStripMenuItem.Text = "Palette Editor...";
            this.editPalToolStripMenuItem.Click += new System.EventHandler(this.editPalToolStripMenuItem_Click);
            // 
            // colorBrowserToolStripMenuItem
            // 
            this.colorBrowserToolStripMenuItem.Name = "colorBrowserToolStripMenuItem";
            this.colorBrowserToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.colorBrowserToolStripMenuItem.Text = "Palette Browser...";
            this.colorBrowserToolStripMenuItem.Click += new System.EventHandler(this.colorAnalyzerToolStripMenuItem_Click);
            // 
            // increasePaletteToolStripMenuItem
            // 
            this.increasePaletteToolStripMenuItem.Name = "increasePaletteToolStripMenuItem";
            this.increasePaletteToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.increasePaletteToolStripMenuItem.Text = "Increase Palette Depth";
            this.increasePaletteToolStripMenuItem.Click += new System.EventHandler(this.increasePaletteToolStripMenuItem_Click);
            // 
            // optimizePaletteToolStripMenuItem
            // 
            this.optimizePaletteToolStripMenuItem.Name = "optimizePaletteToolStripMenuItem";
            this.optimizePaletteToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.optimizePaletteToolStripMenuItem.Text = "Optimize Palette";
            this.optimizePaletteToolStripMenuItem.Click += new System.EventHandler(this.optimizePalette8BitToolStripMenuItem_Click);
            // 
            // invertPaletteOrderToolStripMenuItem
            // 
            this.invertPaletteOrderToolStripMenuItem.Name = "invertPaletteOrderToolStripMenuItem";
            this.invertPaletteOrderToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.invertPaletteOrderToolStripMenuItem.Text = "Invert Palette Order";
            this.invertPaletteOrderToolStripMenuItem.Click += new System.EventHandler(this.invertColors8BitToolStripMenuItem_Click);
            // 
            // brightnessContrastToolStripMenuItem
            // 
            this.brightnessContrastToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brightnessToolStripMenuItem,
            this.contrastToolStripMenuItem,
            this.gammaToolStripMenuItem,
            this.colorimetryGammaToolStripMenuItem});
            this.brightnessContrastToolStripMenuItem.Name = "brightnessContrastToolStripMenuItem";
            this.brightnessContrastToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.brightnessContrastToolStripMenuItem.Text = "Color Adjustment";
            // 
            // brightnessToolStripMenuItem
            // 
            this.brightnessToolStripMenuItem.Name = "brightnessToolStripMenuItem";
            this.brightnessToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.brightnessToolStripMenuItem.Text = "Brightness";
            this.brightnessToolStripMenuItem.Click += new System.EventHandler(this.brightnessToolStripMenuItem_Click);
            // 
            // contrastToolStripMenuItem
            // 
            this.contrastToolStripMenuItem.Name = "contrastToolStripMenuItem";
            this.contrastToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.contrastToolStripMenuItem.Text = "Contrast";
            this.contrastToolStripMenuItem.Click += new System.EventHandler(this.contrastToolStripMenuItem_Click);
            // 
            // gammaToolStripMenuItem
            // 
            this.gammaToolStripMenuItem.Name = "gammaToolStripMenuItem";
            this.gammaToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.gammaToolStripMenuItem.Text = "Gamma (simple)";
            this.gammaToolStripMenuItem.Click += new System.EventHandler(this.gammaToolStripMenuItem_Click);
            // 
            // colorimetryGammaToolStripMenuItem
            // 
            this.colorimetryGammaToolStripMenuItem.Name = "colorimetryGammaToolStripMenuItem";
            this.colorimetryGammaToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.colorimetryGammaToolStripMenuItem.Text = "Colorimetry / Gamma";
            this.colorimetryGammaToolStripMenuItem.Click += new System.EventHandler(this.colorimetryGammaToolStripMenuItem_Click);
            // 
            // colorManipulationToolStripMenuItem
            // 
            this.colorManipulationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertToGreyscaleToolStripMenuItem,
            this.grayTabletToolStripMenuItem,
            this.convertToAntiqueToolStripMenuItem,
            this.redEyeFixToolStripMenuItem,
            this.negativeToolStripMenuItem,
            this.xOrColors8Bit2ToolStripMenuItem});
            this.colorManipulationToolStripMenuItem.Name = "colorManipulationToolStripMenuItem";
            this.colorManipulationToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.colorManipulationToolStripMenuItem.Text = "Color Manipulation";
            // 
            // convertToGreyscaleToolStripMenuItem
            // 
            this.convertToGreyscaleToolStripMenuItem.Name = "convertToGreyscaleToolStripMenuItem";
            this.convertToGreyscaleToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.convertToGreyscaleToolStripMenuItem.Text = "Convert to Greyscale...";
            this.convertToGreyscaleToolStripMenuItem.Click += new System.EventHandler(this.convertToGreyscaleToolStripMenuItem_Click);
            // 
            // grayTabletToolStripMenuItem
            // 
            this.grayTabletToolStripMenuItem.Name = "grayTabletToolStripMenuItem";
            this.grayTabletToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.grayTabletToolStripMenuItem.Text = "Gray Tablet...";
            this.grayTabletToolStripMenuItem.Click += new System.EventHandler(this.selectGrayScalesToolStripMenuItem_Click);
            // 
            // convertToAntiqueToolStripMenuItem
            // 
            this.convertToAntiqueToolStripMenuItem.Name = "convertToAntiqueToolStripMenuItem";
            this.convertToAntiqueToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.convertToAntiqueToolStripMenuItem.Text = "Convert to Antique";
            this.convertToAntiqueToolStripMenuItem.Click += new System.EventHandler(this.convertToAntiqueToolStripMenuItem_Click);
            // 
            // redEyeFixToolStripMenuItem
            // 
            this.redEyeFixToolStripMenuItem.Name = "redEyeFixToolStripMenuItem";
            this.redEyeFixToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.redEyeFixToolStripMenuItem.Text = "Red Eye Fix";
            this.redEyeFixToolStripMenuItem.Click += new System.EventHandler(this.redEyeFixToolStripMenuItem_Click);
            // 
            // negativeToolStripMenuItem
            // 
            this.negativeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.complementToolStripMenuItem,
            this.negateToolStripMenuItem});
            this.negativeToolStripMenuItem.Name = "negativeToolStripMenuItem";
            this.negativeToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.negativeToolStripMenuItem.Text = "Negative";
            // 
            // complementToolStripMenuItem
            // 
            this.complementToolStripMenuItem.Name = "complementToolStripMenuItem";
            this.complementToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.complementToolStripMenuItem.Text = "Complement";
            this.complementToolStripMenuItem.Click += new System.EventHandler(this.complementToolStripMenuItem_Click);
            // 
            // negateToolStripMenuItem
            // 
            this.negateToolStripMenuItem.Name = "negateToolStripMenuItem";
            this.negateToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.negateToolStripMenuItem.Text = "Negate";
            this.negateToolStripMenuItem.Click += new System.EventHandler(this.negateToolStripMenuItem_Click);
            // 
            // xOrColors8Bit2ToolStripMenuItem
            // 
            this.xOrColors8Bit2ToolStripMenuItem.Name = "xOrColors8Bit2ToolStripMenuItem";
            this.xOrColors8Bit2ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.xOrColors8Bit2ToolStripMenuItem.Text = "XOr Transformation...";
            this.xOrColors8Bit2ToolStripMenuItem.Click += new System.EventHandler(this.xOrColors8Bit2ToolStripMenuItem_Click);
            // 
            // colorComponentsToolStripMenuItem
            // 
            this.colorComponentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extractChannelToolStripMenuItem,
            this.colorCycleToolStripMenuItem,
            this.resetChannelToolStripMenuItem});
            this.colorComponentsToolStripMenuItem.Name = "colorComponentsToolStripMenuItem";
            this.colorComponentsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.colorComponentsToolStripMenuItem.Text = "Color Components";
            // 
            // extractChannelToolStripMenuItem
            // 
            this.extractChannelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extractRedToolStripMenuItem1,
            this.extractGreenToolStripMenuItem1,
            this.extractBlueToolStripMenuItem1});
            this.extractChannelToolStripMenuItem.Name = "extractChannelToolStripMenuItem";
            this.extractChannelToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.extractChannelToolStripMenuItem.Text = "ExtractChannel...";
            // 
            // extractRedToolStripMenuItem1
            // 
            this.extractRedToolStripMenuItem1.Name = "extractRedToolStripMenuItem1";
            this.extractRedToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.extractRedToolStripMenuItem1.Text = "ExtractRed";
            this.extractRedToolStripMenuItem1.Click += new System.EventHandler(this.extractRedToolStripMenuItem_Click);
            // 
            // extractGreenToolStripMenuItem1
            // 
            this.extractGreenToolStripMenuItem1.Name = "extractGreenToolStripMenuItem1";
            this.extractGreenToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.extractGreenToolStripMenuItem1.Text = "ExtractGreen";
            this.extractGreenToolStripMenuItem1.Click += new System.EventHandler(this.extractGreenToolStripMenuItem_Click);
            // 
            // extractBlueToolStripMenuItem1
            // 
            this.extractBlueToolStripMenuItem1.Name = "extractBlueToolStripMenuItem1";
            this.extractBlueToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.extractBlueToolStripMenuItem1.Text = "ExtractBlue";
            this.extractBlueToolStripMenuItem1.Click += new System.EventHandler(this.extractBlueToolStripMenuItem_Click);
            // 
            // colorCycleToolStripMenuItem
            // 
            this.colorCycleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gBRToolStripMenuItem,
            this.bRGToolStripMenuItem,
            this.bGRToolStripMenuItem,
            this.gRBToolStripMenuItem,
            this.rBGToolStripMenuItem});
            this.colorCycleToolStripMenuItem.Name = "colorCycleToolStripMenuItem";
            this.colorCycleToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.colorCycleToolStripMenuItem.Text = "Color Cycle";
            // 
            // gBRToolStripMenuItem
            // 
            this.gBRToolStripMenuItem.Name = "gBRToolStripMenuItem";
            this.gBRToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.gBRToolStripMenuItem.Text = "GBR";
            this.gBRToolStripMenuItem.Click += new System.EventHandler(this.gBRToolStripMenuItem_Click);
            // 
            // bRGToolStripMenuItem
            // 
            this.bRGToolStripMenuItem.Name = "bRGToolStripMenuItem";
            this.bRGToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.bRGToolStripMenuItem.Text = "BRG";
            this.bRGToolStripMenuItem.Click += new System.EventHandler(this.bRGToolStripMenuItem_Click);
            // 
            // bGRToolStripMenuItem
            // 
            this.bGRToolStripMenuItem.Name = "bGRToolStripMenuItem";
            this.bGRToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.bGRToolStripMenuItem.Text = "BGR";
            this.bGRToolStripMenuItem.Click += new System.EventHandler(this.bGRToolStripMenuItem_Click);
            // 
            // gRBToolStripMenuItem
            // 
            this.gRBToolStripMenuItem.Name = "gRBToolStripMenuItem";
            this.gRBToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.gRBToolStripMenuItem.Text = "GRB";
            this.gRBToolStripMenuItem.Click += new System.EventHandler(this.gRBToolStripMenuItem_Click);
            // 
            // rBGToolStripMenuItem
            // 
            this.rBGToolStripMenuItem.Name = "rBGToolStripMenuItem";
            this.rBGToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.rBGToolStripMenuItem.Text = "RBG";
            this.rBGToolStripMenuItem.Click += new System.EventHandler(this.rBGToolStripMenuItem_Click);
            // 
            // resetChannelToolStripMenuItem
            // 
            this.resetChannelToolStripMenuItem.Name = "resetChannelToolStripMenuItem";
            this.resetChannelToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.resetChannelToolStripMenuItem.Text = "Set/ResetChannel...";
            this.resetChannelToolStripMenuItem.Click += new System.EventHandler(this.resetChannelToolStripMenuItem_Click);
            // 
            // alphaChannelToolStripMenuItem
            // 
            this.alphaChannelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alphaBlendToolStripMenuItem,
            this.addAlphaToolStripMenuItem,
            this.extractAlphaToolStripMenuItem1,
            this.invertAlphaToolStripMenuItem,
            this.stripAlphaToolStripMenuItem,
            this.optimizeAlphaToolStripMenuItem});
            this.alphaChannelToolStripMenuItem.Name = "alphaChannelToolStripMenuItem";
            this.alphaChannelToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.alphaChannelToolStripMenuItem.Text = "Alpha Channel";
            // 
            // alphaBlendToolStripMenuItem
            // 
            this.alphaBlendToolStripMenuItem.Name = "alphaBlendToolStripMenuItem";
            this.alphaBlendToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.alphaBlendToolStripMenuItem.Text = "Alpha Tablet...";
            this.alphaBlendToolStripMenuItem.Click += new System.EventHandler(this.alphaBlendToolStripMenuItem_Click);
            // 
            // addAlphaToolStripMenuItem
            // 
            this.addAlphaToolStripMenuItem.Name = "addAlphaToolStripMenuItem";
            this.addAlphaToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.addAlphaToolStripMenuItem.Text = "Add Alpha...";
            this.addAlphaToolStripMenuItem.Click += new System.EventHandler(this.addAlphaToolStripMenuItem_Click);
            // 
            // extractAlphaToolStripMenuItem1
            // 
            this.extractAlphaToolStripMenuItem1.Name = "extractAlphaToolStripMenuItem1";
            this.extractAlphaToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.extractAlphaToolStripMenuItem1.Text = "Extract Alpha";
            this.extractAlphaToolStripMenuItem1.Click += new System.EventHandler(this.extractAlphaToolStripMenuItem_Click);
            // 
            // invertAlphaToolStripMenuItem
            // 
            this.invertAlphaToolStripMenuItem.Name = "invertAlphaToolStripMenuItem";
            this.invertAlphaToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.invertAlphaToolStripMenuItem.Text = "Invert Alpha";
            this.invertAlphaToolStripMenuItem.Click += new System.EventHandler(this.invertAlphaToolStripMenuItem_Click);
            // 
            // stripAlphaToolStripMenuItem
            // 
            this.stripAlphaToolStripMenuItem.Name = "stripAlphaToolStripMenuItem";
            this.stripAlphaToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.stripAlphaToolStripMenuItem.Text = "Strip Alpha";
            this.stripAlphaToolStripMenuItem.Click += new System.EventHandler(this.stripAlphaToolStripMenuItem_Click);
            // 
            // optimizeAlphaToolStripMenuItem
            // 
            this.optimizeAlphaToolStripMenuItem.Name = "optimizeAlphaToolStripMenuItem";
            this.optimizeAlphaToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.optimizeAlphaToolStripMenuItem.Text = "OptimizeAlpha";
            this.optimizeAlphaToolStripMenuItem.Click += new System.EventHandler(this.optimizeAlphaToolStripMenuItem_Click);
            // 
            // processingToolStripMenuItem
            // 
            this.processingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blurToolStripMenuItem1,
            this.convolutionToolStripMenuItem,
            this.sharpenToolStripMenuItem,
            this.medianToolStripMenuItem,
            this.edgeDetectInverseToolStripMenuItem,
            this.embossLowToolStripMenuItem,
            this.plewittToolStripMenuItem,
            this.sobelToolStripMenuItem,
            this.operatorFullListToolStripMenuItem});
            this.processingToolStripMenuItem.Name = "processingToolStripMenuItem";
            this.processingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.processingToolStripMenuItem.Text = "Image Processing...";
            // 
            // blurToolStripMenuItem1
            // 
            this.blurToolStripMenuItem1.Name = "blurToolStripMenuItem1";
            this.blurToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.blurToolStripMenuItem1.Text = "Blur";
            this.blurToolStripMenuItem1.Click += new System.EventHandler(this.blurToolStripMenuItem_Click);
            // 
            // convolutionToolStripMenuItem
            // 
            this.convolutionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convolve3x3ToolStripMenuItem,
            this.convolve3x3FloatToolStripMenuItem,
            this.convolve5x5ToolStripMenuItem,
            this.convolve7x7ToolStripMenuItem,
            this.convolve9x9ToolStripMenuItem});
            this.convolutionToolStripMenuItem.Name = "convolutionToolStripMenuItem";
            this.convolutionToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.convolutionToolStripMenuItem.Text = "Convolution...";
            // 
            // convolve3x3ToolStripMenuItem
            // 
            this.convolve3x3ToolStripMenuItem.Name = "convolve3x3ToolStripMenuItem";
            this.convolve3x3ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.convolve3x3ToolStripMenuItem.Text = "Convolve 3x3";
            this.convolve3x3ToolStripMenuItem.Click += new System.EventHandler(this.convolve3x3ToolStripMenuItem_Click);
            // 
            // convolve3x3FloatToolStripMenuItem
            // 
            this.convolve3x3FloatToolStripMenuItem.Name = "convolve3x3FloatToolStripMenuItem";
            this.convolve3x3FloatToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.convolve3x3FloatToolStripMenuItem.Text = "Convolve 3x3 Float";
            this.convolve3x3FloatToolStripMenuItem.Click += new System.EventHandler(this.convolve3x3FloatToolStripMenuItem_Click);
            // 
            // convolve5x5ToolStripMenuItem
            // 
            this.convolve5x5ToolStripMenuItem.Name = "convolve5x5ToolStripMenuItem";
            this.convolve5x5ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.convolve5x5ToolStripMenuItem.Text = "Convolve 5x5";
            this.convolve5x5ToolStripMenuItem.Click += new System.EventHandler(this.convolve5x5ToolStripMenuItem_Click);
            // 
            // convolve7x7ToolStripMenuItem
            // 
            this.convolve7x7ToolStripMenuItem.Name = "convolve7x7ToolStripMenuItem";
            this.convolve7x7ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.convolve7x7ToolStripMenuItem.Text = "Convolve 7x7";
            this.convolve7x7ToolStripMenuItem.Click += new System.EventHandler(this.convolve7x7ToolStripMenuItem_Click);
            // 
            // convolve9x9ToolStripMenuItem
            // 
            this.convolve9x9ToolStripMenuItem.Name = "convolve9x9ToolStripMenuItem";
            this.convolve9x9ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.convolve9x9ToolStripMenuItem.Text = "Convolve 9x9";
            this.convolve9x9ToolStripMenuItem.Click += new System.EventHandler(this.convolve9x9ToolStripMenuItem_Click);
            // 
            // sharpenToolStripMenuItem
            // 
            this.sharpenToolStripMenuItem.Name = "sharpenToolStripMenuItem";
            this.sharpenToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.sharpenToolStripMenuItem.Text = "Sharpen";
            this.sharpenToolStripMenuItem.Click += new System.EventHandler(this.sharpenToolStripMenuItem_Click);
            // 
            // medianToolStripMenuItem
            // 
            this.medianToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerToolStripMenuItem,
            this.medianToolStripMenuItem1,
            this.upperToolStripMenuItem});
            this.medianToolStripMenuItem.Name = "medianToolStripMenuItem";
            this.medianToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.medianToolStripMenuItem.Text = "Median...";
            // 
            // lowerToolStripMenuItem
            // 
            this.lowerToolStripMenuItem.Name = "lowerToolStripMenuItem";
            this.lowerToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.lowerToolStripMenuItem.Text = "Lower";
            this.lowerToolStripMenuItem.Click += new System.EventHandler(this.lowerToolStripMenuItem_Click);
            // 
            // medianToolStripMenuItem1
            // 
            this.medianToolStripMenuItem1.Name = "medianToolStripMenuItem1";
            this.medianToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.medianToolStripMenuItem1.Text = "Median";
            this.medianToolStripMenuItem1.Click += new System.EventHandler(this.medianToolStripMenuItem1_Click);
            // 
            // upperToolStripMenuItem
            // 
            this.upperToolStripMenuItem.Name = "upperToolStripMenuItem";
            this.upperToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.upperToolStripMenuItem.Text = "Upper";
            this.upperToolStripMenuItem.Click += new System.EventHandler(this.upperToolStripMenuItem_Click);
            // 
            // edgeDetectInverseToolStripMenuItem
            // 
            this.edgeDetectInverseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brightToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.darkToolStripMenuItem});
            this.edgeDetectInverseToolStripMenuItem.Name = "edgeDetectInverseToolStripMenuItem";
            this.edgeDetectInverseToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.edgeDetectInverseToolStripMenuItem.Text = "EdgeDetect...";
            // 
            // brightToolStripMenuItem
            // 
            this.brightToolStripMenuItem.Name = "brightToolStripMenuItem";
            this.brightToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.brightToolStripMenuItem.Text = "Bright";
            this.brightToolStripMenuItem.Click += new System.EventHandler(this.brightToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.normalToolStripMenuItem.Text = "Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // darkToolStripMenuItem
            // 
            this.darkToolStripMenuItem.Name = "darkToolStripMenuItem";
            this.darkToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.darkToolStripMenuItem.Text = "Dark";
            this.darkToolStripMenuItem.Click += new System.EventHandler(this.edgeDetectInverseToolStripMenuItem_Click);
            // 
            // embossLowToolStripMenuItem
            // 
            this.embossLowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.highToolStripMenuItem});
            this.embossLowToolStripMenuItem.Name = "embossLowToolStripMenuItem";
            this.embossLowToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.embossLowToolStripMenuItem.Text = "Emboss...";
            // 
            // lowToolStripMenuItem
            // 
            this.lowToolStripMenuItem.Name = "lowToolStripMenuItem";
            this.lowToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.lowToolStripMenuItem.Text = "Low";
            this.lowToolStripMenuItem.Click += new System.EventHandler(this.embossLowToolStripMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
            // 
            // highToolStripMenuItem
            // 
            this.highToolStripMenuItem.Name = "highToolStripMenuItem";
            this.highToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.highToolStripMenuItem.Text = "High";
            this.highToolStripMenuItem.Click += new System.EventHandler(this.highToolStripMenuItem_Click);
            // 
            // plewittToolStripMenuItem
            // 
            this.plewittToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizToolStripMenuItem1,
            this.vertToolStripMenuItem1});
            this.plewittToolStripMenuItem.Name = "plewittToolStripMenuItem";
            this.plewittToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.plewittToolStripMenuItem.Text = "Prewitt...";
            // 
            // horizToolStripMenuItem1
            // 
            this.horizToolStripMenuItem1.Name = "horizToolStripMenuItem1";
            this.horizToolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.horizToolStripMenuItem1.Text = "Horiz";
            this.horizToolStripMenuItem1.Click += new System.EventHandler(this.plewittToolStripMenuItem_Click);
            // 
            // vertToolStripMenuItem1
            // 
            this.vertToolStripMenuItem1.Name = "vertToolStripMenuItem1";
            this.vertToolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.vertToolStripMenuItem1.Text = "Vert";
            this.vertToolStripMenuItem1.Click += new System.EventHandler(this.plewittVertToolStripMenuItem_Click);
            // 
            // sobelToolStripMenuItem
            // 
            this.sobelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizToolStripMenuItem,
            this.vertToolStripMenuItem});
            this.sobelToolStripMenuItem.Name = "sobelToolStripMenuItem";
            this.sobelToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.sobelToolStripMenuItem.Text = "Sobel...";
            // 
            // horizToolStripMenuItem
            // 
            this.horizToolStripMenuItem.Name = "horizToolStripMenuItem";
            this.horizToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.horizToolStripMenuItem.Text = "Horiz";
            this.horizToolStripMenuItem.Click += new System.EventHandler(this.sobelHorizToolStripMenuItem_Click);
            // 
            // vertToolStripMenuItem
            // 
            this.vertToolStripMenuItem.Name = "vertToolStripMenuItem";
            this.vertToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.vertToolStripMenuItem.Text = "Vert";
            this.vertToolStripMenuItem.Click += new System.EventHandler(this.sobelVertToolStripMenuItem_Click);
            // 
            // operatorFullListToolStripMenuItem
            // 
            this.operatorFullListToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.operatorFullListToolStripMenuItem.Name = "operatorFullListToolStripMenuItem";
            this.operatorFullListToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.operatorFullListToolStripMenuItem.Text = "Operator Full List...";
            this.operatorFullListToolStripMenuItem.Click += new System.EventHandler(this.operatorFullListToolStripMenuItem_Click);
            // 
            // imageEffectsToolStripMenuItem
            // 
            this.imageEffectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTextToolStripMenuItem,
            this.addFigureToolStripMenuItem,
            this.paintToolStripMenuItem,
            this.watermarkToolStripMenuItem,
            this.mosaicToolStripMenuItem,
            this.tilingToolStripMenuItem,
            this.oilPaintToolStripMenuItem,
            this.digiPaintToolStripMenuItem,
            this.waxPaintToolStripMenuItem,
            this.waterPaintToolStripMenuItem,
            this.ghostToolStripMenuItem,
            this.scatterToolStripMenuItem,
            this.slicingToolStripMenuItem,
            this.operatorFullListToolStripMenuItem1});
            this.imageEffectsToolStripMenuItem.Name = "imageEffectsToolStripMenuItem";
            this.imageEffectsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.imageEffectsToolStripMenuItem.Text = "Image Effects...";
            // 
            // addTextToolStripMenuItem
            // 
            this.addTextToolStripMenuItem.Name = "addTextToolStripMenuItem";
            this.addTextToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.addTextToolStripMenuItem.Text = "AddText...";
            this.addTextToolStripMenuItem.Click += new System.EventHandler(this.addTextToolStripMenuItem_Click);
            // 
            // addFigureToolStripMenuItem
            // 
            this.addFigureToolStripMenuItem.Name = "addFigureToolStripMenuItem";
            this.addFigureToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.addFigureToolStripMenuItem.Text = "AddFigure...";
            this.addFigureToolStripMenuItem.Click += new System.EventHandler(this.addFigureToolStripMenuItem_Click);
            // 
            // paintToolStripMenuItem
            // 
            this.paintToolStripMenuItem.Name = "paintToolStripMenuItem";
            this.paintToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.paintToolStripMenuItem.Text = "Paint...";
            this.paintToolStripMenuItem.Click += new System.EventHandler(this.paintToolStripMenuItem_Click);
            // 
            // watermarkToolStripMenuItem
            // 
            this.watermarkToolStripMenuItem.Name = "watermarkToolStripMenuItem";
            this.watermarkToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.watermarkToolStripMenuItem.Text = "Watermark...";
            this.watermarkToolStripMenuItem.Click += new System.EventHandler(this.watermarkToolStripMenuItem_Click);
            // 
            // mosaicToolStripMenuItem
            // 
            this.mosaicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMosaic2,
            this.toolStripMenuItemMosaic4,
            this.toolStripMenuItemMosaic8,
            this.toolStripMenuItemMosaic16,
            this.toolStripMenuItemMosaic32});
            this.mosaicToolStripMenuItem.Name = "mosaicToolStripMenuItem";
            this.mosaicToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.mosaicToolStripMenuItem.Text = "Mosaic";
            // 
            // toolStripMenuItemMosaic2
            // 
            this.toolStripMenuItemMosaic2.Name = "toolStripMenuItemMosaic2";
            this.toolStripMenuItemMosaic2.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemMosaic2.Text = "2";
            this.toolStripMenuItemMosaic2.Click += new System.EventHandler(this.toolStripMenuItemMosaic2_Click);
            // 
            // toolStripMenuItemMosaic4
            // 
            this.toolStripMenuItemMosaic4.Name = "toolStripMenuItemMosaic4";
            this.toolStripMenuItemMosaic4.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemMosaic4.Text = "4";
            this.toolStripMenuItemMosaic4.Click += new System.EventHandler(this.toolStripMenuItemMosaic4_Click);
            // 
            // toolStripMenuItemMosaic8
            // 
            this.toolStripMenuItemMosaic8.Name = "toolStripMenuItemMosaic8";
            this.toolStripMenuItemMosaic8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemMosaic8.Text = "8";
            this.toolStripMenuItemMosaic8.Click += new System.EventHandler(this.toolStripMenuItemMosaic8_Click);
            // 
            // toolStripMenuItemMosaic16
            // 
            this.toolStripMenuItemMosaic16.Name = "toolStripMenuItemMosaic16";
            this.toolStripMenuItemMosaic16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemMosaic16.Text = "16";
            this.toolStripMenuItemMosaic16.Click += new System.EventHandler(this.toolStripMenuItemMosaic16_Click);
            // 
            // toolStripMenuItemMosaic32
            // 
            this.toolStripMenuItemMosaic32.Name = "toolStripMenuItemMosaic32";
            this.toolStripMenuItemMosaic32.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemMosaic32.Text = "32";
            this.toolStripMenuItemMosaic32.Click += new System.EventHandler(this.toolStripMenuItemMosaic32_Click);
            // 
            // tilingToolStripMenuItem
            // 
            this.tilingToolStripMenuItem.Name = "tilingToolStripMenuItem";
            this.tilingToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.tilingToolStripMenuItem.Text = "Tiling...";
            this.tilingToolStripMenuItem.Click += new System.EventHandler(this.tilingToolStripMenuItem_Click);
            // 
            // oilPaintToolStripMenuItem
            // 
            this.oilPaintToolStripMenuItem.Name = "oilPaintToolStripMenuItem";
            this.oilPaintToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.oilPaintToolStripMenuItem.Text = "OilPaint";
            this.oilPaintToolStripMenuItem.Click += new System.EventHandler(this.oilpaintToolStripMenuItem_Click);
            // 
            // digiPaintToolStripMenuItem
            // 
            this.digiPaintToolStripMenuItem.Name = "digiPaintToolStripMenuItem";
            this.digiPaintToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.digiPaintToolStripMenuItem.Text = "DigiPaint";
            this.digiPaintToolStripMenuItem.Click += new System.EventHandler(this.digipaintToolStripMenuItem_Click);
            // 
            // waxPaintToolStripMenuItem
            // 
            this.waxPaintToolStripMenuItem.Name = "waxPaintToolStripMenuItem";
            this.waxPaintToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.waxPaintToolStripMenuItem.Text = "WaxPaint";
            this.waxPaintToolStripMenuItem.Click += new System.EventHandler(this.waxPaintToolStripMenuItem_Click);
            // 
            // waterPaintToolStripMenuItem
            // 
            this.waterPaintToolStripMenuItem.Name = "waterPaintToolStripMenuItem";
            this.waterPaintToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.waterPaintToolStripMenuItem.Text = "WaterPaint";
            this.waterPaintToolStripMenuItem.Click += new System.EventHandler(this.waterPaintToolStripMenuItem_Click);
            // 
            // ghostToolStripMenuItem
            // 
            this.ghostToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.redToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.blueToolStripMenuItem});
            this.ghostToolStripMenuItem.Name = "ghostToolStripMenuItem";
            this.ghostToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.ghostToolStripMenuItem.Text = "Ghost";
            // 
            // redToolStripMenuItem
            // 
            this.redToolStripMenuItem.Name = "redToolStripMenuItem";
            this.redToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.redToolStripMenuItem.Text = "Red";
            this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
            // 
            // greenToolStripMenuItem
            // 
            this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
            this.greenToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.greenToolStripMenuItem.Text = "Green";
            this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.blueToolStripMenuItem.Text = "Blue";
            this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
            // 
            // scatterToolStripMenuItem
            // 
            this.scatterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xAxisToolStripMenuItem1,
            this.yAxisToolStripMenuItem1});
            this.scatterToolStripMenuItem.Name = "scatterToolStripMenuItem";
            this.scatterToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.scatterToolStripMenuItem.Text = "Scatter";
            // 
            // xAxisToolStripMenuItem1
            // 
            this.xAxisToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.xAxisToolStripMenuItem1.Name = "xAxisToolStripMenuItem1";
            this.xAxisToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.xAxisToolStripMenuItem1.Text = "X axis";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem2.Text = "x/factor 8";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItemScatterX8_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem3.Text = "x/factor 16";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItemScatterX16_Click);
            // 
            // yAxisToolStripMenuItem1
            // 
            this.yAxisToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.yAxisToolStripMenuItem1.Name = "yAxisToolStripMenuItem1";
            this.yAxisToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.yAxisToolStripMenuItem1.Text = "Y axis";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem4.Text = "y/factor 8";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItemScatterY8_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(131, 22);
            this.toolStripMenuItem5.Text = "y/factor 16";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItemScatterY16_Click);
            // 
            // slicingToolStripMenuItem
            // 
            this.slicingToolStripMenuItem.Name = "slicingToolStripMenuItem";
            this.slicingToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.slicingToolStripMenuItem.Text = "Slicing";
            this.slicingToolStripMenuItem.Click += new System.EventHandler(this.slicingToolStripMenuItem_Click);
            // 
            // operatorFullListToolStripMenuItem1
            // 
            this.operatorFullListToolStripMenuItem1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.operatorFullListToolStripMenuItem1.Name = "operatorFullListToolStripMenuItem1";
            this.operatorFullListToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.operatorFullListToolStripMenuItem1.Text = "Operator Full List...";
            this.operatorFullListToolStripMenuItem1.Click += new System.EventHandler(this.operatorFullListToolStripMenuItem_Click);
            // 
            // hDRToolsToolStripMenuItem
            // 
            this.hDRToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hDRTabletToolStripMenuItem});
            this.hDRToolsToolStripMenuItem.Name = "hDRToolsToolStripMenuItem";
            this.hDRToolsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.hDRToolsToolStripMenuItem.Text = "HDR Tools...";
            // 
            // hDRTabletToolStripMenuItem
            // 
            this.hDRTabletToolStripMenuItem.Name = "hDRTabletToolStripMenuItem";
            this.hDRTabletToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.hDRTabletToolStripMenuItem.Text = "HDR Tablet...";
            this.hDRTabletToolStripMenuItem.Click += new System.EventHandler(this.hdrBlendToolStripMenuItem_Click);
            // 
            // repairToolStripMenuItem
            // 
            this.repairToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipNibblesToolStripMenuItem,
            this.endianSwapToolStripMenuItem,
            this.rGBBGRToolStripMenuItem});
            this.repairToolStripMenuItem.Name = "repairToolStripMenuItem";
            this.repairToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.repairToolStripMenuItem.Text = "Repair";
            // 
            // flipNibblesToolStripMenuItem
            // 
            this.flipNibblesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.swapToolStripMenuItem,
            this.minusLowToolStripMenuItem,
            this.minusHighToolStripMenuItem,
            this.shiftLowToolStripMenuItem,
            this.shiftHighToolStripMenuItem,
            this.doubleLowToolStripMenuItem,
            this.doubleHighToolStripMenuItem});
            this.flipNibblesToolStripMenuItem.Name = "flipNibblesToolStripMenuItem";
            this.flipNibblesToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.flipNibblesToolStripMenuItem.Text = "Flip Nibbles...";
            // 
            // swapToolStripMenuItem
            // 
            this.swapToolStripMenuItem.Name = "swapToolStripMenuItem";
            this.swapToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.swapToolStripMenuItem.Text = "Swap";
            this.swapToolStripMenuItem.Click += new System.EventHandler(this.swapToolStripMenuItem_Click);
            // 
            // minusLowToolStripMenuItem
            // 
            this.minusLowToolStripMenuItem.Name = "minusLowToolStripMenuItem";
            this.minusLowToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.minusLowToolStripMenuItem.Text = "Minus Low";
            this.minusLowToolStripMenuItem.Click += new System.EventHandler(this.minusLowToolStripMenuItem_Click);
            // 
            // minusHighToolStripMenuItem
            // 
            this.minusHighToolStripMenuItem.Name = "minusHighToolStripMenuItem";
            this.minusHighToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.minusHighToolStripMenuItem.Text = "Minus High";
            this.minusHighToolStripMenuItem.Click += new System.EventHandler(this.minusHighToolStripMenuItem_Click);
            // 
            // shiftLowToolStripMenuItem
            // 
            this.shiftLowToolStripMenuItem.Name = "shiftLowToolStripMenuItem";
            this.shiftLowToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.shiftLowToolStripMenuItem.Text = "Shift Low";
            this.shiftLowToolStripMenuItem.Click += new System.EventHandler(this.shiftLowToolStripMenuItem_Click);
            // 
            // shiftHighToolStripMenuItem
            // 
            this.shiftHighToolStripMenuItem.Name = "shiftHighToolStripMenuItem";
            this.shiftHighToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.shiftHighToolStripMenuItem.Text = "Shift High";
            this.shiftHighToolStripMenuItem.Click += new System.EventHandler(this.shiftHighToolStripMenuItem_Click);
            // 
            // doubleLowToolStripMenuItem
            // 
            this.doubleLowToolStripMenuItem.Name = "doubleLowToolStripMenuItem";
            this.doubleLowToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.doubleLowToolStripMenuItem.Text = "Double Low";
            this.doubleLowToolStripMenuItem.Click += new System.EventHandler(this.doubleLowToolStripMenuItem_Click);
            // 
            // doubleHighToolStripMenuItem
            // 
            this.doubleHighToolStripMenuItem.Name = "doubleHighToolStripMenuItem";
            this.doubleHighToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.doubleHighToolStripMenuItem.Text = "Double High";
            this.doubleHighToolStripMenuItem.Click += new System.EventHandler(this.doubleHighToolStripMenuItem_Click);
            // 
            // endianSwapToolStripMenuItem
            // 
            this.endianSwapToolStripMenuItem.Name = "endianSwapToolStripMenuItem";
            this.endianSwapToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.endianSwapToolStripMenuItem.Text = "Endian Swap";
            this.endianSwapToolStripMenuItem.Click += new System.EventHandler(this.endianSwapToolStripMenuItem_Click);
            // 
            // rGBBGRToolStripMenuItem
            // 
            this.rGBBGRToolStripMenuItem.Name = "rGBBGRToolStripMenuItem";
            this.rGBBGRToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.rGBBGRToolStripMenuItem.Text = "RGB <-> BGR";
            this.rGBBGRToolStripMenuItem.Click += new System.EventHandler(this.rGBBGRToolStripMenuItem_Click);
            // 
            // imageInformationToolStripMenuItem
            // 
            this.imageInformationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gfxBufferInfoToolStripMenuItem,
            this.colorSpaceInfoToolStripMenuItem,
            this.colorAnalyzerToolStripMenuItem,
            this.histogramToolStripMenuItem,
            this.stripHAMEHBInfoToolStripMenuItem});
            this.imageInformationToolStripMenuItem.Name = "imageInformationToolStripMenuItem";
            this.imageInformationToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.imageInformationToolStripMenuItem.Text = "Image Information";
            // 
            // gfxBufferInfoToolStripMenuItem
            // 
            this.gfxBufferInfoToolStripMenuItem.Name = "gfxBufferInfoToolStripMenuItem";
            this.gfxBufferInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.gfxBufferInfoToolStripMenuItem.Text = "GfxBuffer Info";
            this.gfxBufferInfoToolStripMenuItem.Click += new System.EventHandler(this.imageInformationToolStripMenuItem_Click);
            // 
            // colorSpaceInfoToolStripMenuItem
            // 
            this.colorSpaceInfoToolStripMenuItem.Name = "colorSpaceInfoToolStripMenuItem";
            this.colorSpaceInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.colorSpaceInfoToolStripMenuItem.Text = "ColorSpace Info";
            this.colorSpaceInfoToolStripMenuItem.Click += new System.EventHandler(this.colorSpaceInfoToolStripMenuItem_Click);
            // 
            // colorAnalyzerToolStripMenuItem
            // 
            this.colorAnalyzerToolStripMenuItem.Name = "colorAnalyzerToolStripMenuItem";
            this.colorAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.colorAnalyzerToolStripMenuItem.Text = "Color Analyzer...";
            this.colorAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.colorAnalyzerToolStripMenuItem_Click);
            // 
            // histogramToolStripMenuItem
            // 
            this.histogramToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brightnessToolStripMenuItem1,
            this.colorsToolStripMenuItem});
            this.histogramToolStripMenuItem.Name = "histogramToolStripMenuItem";
            this.histogramToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.histogramToolStripMenuItem.Text = "Histogram";
            // 
            // brightnessToolStripMenuItem1
            // 
            this.brightnessToolStripMenuItem1.Name = "brightnessToolStripMenuItem1";
            this.brightnessToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.brightnessToolStripMenuItem1.Text = "Brightness";
            this.brightnessToolStripMenuItem1.Click += new System.EventHandler(this.brightnessToolStripMenuItem1_Click);
            // 
            // colorsToolStripMenuItem
            // 
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.colorsToolStripMenuItem.Text = "Colors";
            this.colorsToolStripMenuItem.Click += new System.EventHandler(this.colorsToolStripMenuItem_Click);
            // 
            // stripHAMEHBInfoToolStripMenuItem
            // 
            this.stripHAMEHBInfoToolStripMenuItem.Name = "stripHAMEHBInfoToolStripMenuItem";
            this.stripHAMEHBInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.stripHAMEHBInfoToolStripMenuItem.Text = "Strip HAM/EHB Info";
            this.stripHAMEHBInfoToolStripMenuItem.Click += new System.EventHandler(this.stripHAMEHBInfoToolStripMenuItem_Click);
            // 
            // metaInformationToolStripMenuItem
            // 
            this.metaInformationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showEXIFIPTCToolStripMenuItem,
            this.stripMetaInformationToolStripMenuItem,
            this.stripICCPToolStripMenuItem,
            this.stripApplyICCCMSToolStripMenuItem});
            this.metaInformationToolStripMenuItem.Name = "metaInformationToolStripMenuItem";
            this.metaInformationToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.metaInformationToolStripMenuItem.Text = "Meta Information";
            // 
            // showEXIFIPTCToolStripMenuItem
            // 
            this.showEXIFIPTCToolStripMenuItem.Name = "showEXIFIPTCToolStripMenuItem";
            this.showEXIFIPTCToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.showEXIFIPTCToolStripMenuItem.Text = "Show EXIF/IPTC/XMP/...";
            this.showEXIFIPTCToolStripMenuItem.Click += new System.EventHandler(this.showEXIFIPTCToolStripMenuItem_Click);
            // 
            // stripMetaInformationToolStripMenuItem
            // 
            this.stripMetaInformationToolStripMenuItem.Name = "stripMetaInformationToolStripMenuItem";
            this.stripMetaInformationToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.stripMetaInformationToolStripMenuItem.Text = "Strip Meta/ICC Profile";
            this.stripMetaInformationToolStripMenuItem.Click += new System.EventHandler(this.stripMetaInformationToolStripMenuItem_Click);
            // 
            // stripICCPToolStripMenuItem
            // 
            this.stripICCPToolStripMenuItem.Name = "stripICCPToolStripMenuItem";
            this.stripICCPToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.stripICCPToolStripMenuItem.Text = "Strip ICC Profile";
            this.stripICCPToolStripMenuItem.Click += new System.EventHandler(this.stripColorSpaceInformationToolStripMenuItem_Click);
            // 
            // stripApplyICCCMSToolStripMenuItem
            // 
            this.stripApplyICCCMSToolStripMenuItem.Name = "stripApplyICCCMSToolStripMenuItem";
            this.stripApplyICCCMSToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.stripApplyICCCMSToolStripMenuItem.Text = "Strip + Apply ICC Profile (CMS)";
            this.stripApplyICCCMSToolStripMenuItem.Click += new System.EventHandler(this.stripMetaApplyColorSpaceToolStripMenuItem_Click);
            // 
            // scriptingToolStripMenuItem
            // 
            this.scriptingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scriptEditorToolStripMenuItem});
            this.scriptingToolStripMenuItem.Name = "scriptingToolStripMenuItem";
            this.scriptingToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.scriptingToolStripMenuItem.Text = "Scripting";
            // 
            // scriptEditorToolStripMenuItem
            // 
            this.scriptEditorToolStripMenuItem.Enabled = false;
            this.scriptEditorToolStripMenuItem.Name = "scriptEditorToolStripMenuItem";
            this.scriptEditorToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.scriptEditorToolStripMenuItem.Text = "Script Editor...";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.sVOperatorDefaultsToolStripMenuItem,
            this.sVObjectDefaultsToolStripMenuItem,
            this.recoveryToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.settingsToolStripMenuItem.Text = "Program Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // sVOperatorDefaultsToolStripMenuItem
            // 
            this.sVOperatorDefaultsToolStripMenuItem.Name = "sVOperatorDefaultsToolStripMenuItem";
            this.sVOperatorDefaultsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sVOperatorDefaultsToolStripMenuItem.Text = "Image Filter Defaults...";
            this.sVOperatorDefaultsToolStripMenuItem.Click += new System.EventHandler(this.sVOperatorDefaultsToolStripMenuItem_Click);
            // 
            // sVObjectDefaultsToolStripMenuItem
            // 
            this.sVObjectDefaultsToolStripMenuItem.Name = "sVObjectDefaultsToolStripMenuItem";
            this.sVObjectDefaultsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sVObjectDefaultsToolStripMenuItem.Text = "Loader/Saver Defaults...";
            this.sVObjectDefaultsToolStripMenuItem.Click += new System.EventHandler(this.sVObjectDefaultsToolStripMenuItem_Click);
            // 
            // recoveryToolStripMenuItem
            // 
            this.recoveryToolStripMenuItem.Name = "recoveryToolStripMenuItem";
            this.recoveryToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.recoveryToolStripMenuItem.Text = "Recovery...";
            this.recoveryToolStripMenuItem.Click += new System.EventHandler(this.recoveryToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localDocumentationToolStripMenuItem,
            this.contentsToolStripMenuItem,
            this.onlineUpdateToolStripMenuItem,
            this.checkForAddOnsToolStripMenuItem,
            this.onlineSupportToolStripMenuItem,
            this.visitAuthorWebsiteToolStripMenuItem,
            this.registrationToolStripMenuItem1,
            this.aboutToolStripMenuItem,
            this.toolStripSeparator1,
            this.programInstanceInfoToolStripMenuItem,
            this.viewLogToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // localDocumentationToolStripMenuItem
            // 
            this.localDocumentationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usageToolStripMenuItem,
            this.featuresToolStripMenuItem,
            this.creditsToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.legalToolStripMenuItem,
            this.registrationToolStripMenuItem});
            this.localDocumentationToolStripMenuItem.Name = "localDocumentationToolStripMenuItem";
            this.localDocumentationToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.localDocumentationToolStripMenuItem.Text = "Local Documentation";
            // 
            // usageToolStripMenuItem
            // 
            this.usageToolStripMenuItem.Name = "usageToolStripMenuItem";
            this.usageToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.usageToolStripMenuItem.Text = "Usage";
            this.usageToolStripMenuItem.Click += new System.EventHandler(this.usageToolStripMenuItem_Click);
            // 
            // featuresToolStripMenuItem
            // 
            this.featuresToolStripMenuItem.Name = "featuresToolStripMenuItem";
            this.featuresToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.featuresToolStripMenuItem.Text = "Features";
            this.featuresToolStripMenuItem.Click += new System.EventHandler(this.featuresToolStripMenuItem_Click);
            // 
            // creditsToolStripMenuItem
            // 
            this.creditsToolStripMenuItem.Name = "creditsToolStripMenuItem";
            this.creditsToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.creditsToolStripMenuItem.Text = "Credits";
            this.creditsToolStripMenuItem.Click += new System.EventHandler(this.creditsToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.historyToolStripMenuItem.Text = "History";
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // legalToolStripMenuItem
            // 
            this.legalToolStripMenuItem.Name = "legalToolStripMenuItem";
            this.legalToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.legalToolStripMenuItem.Text = "Legal";
            this.legalToolStripMenuItem.Click += new System.EventHandler(this.legalToolStripMenuItem_Click);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.contentsToolStripMenuItem.Text = "Online Manual";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // onlineUpdateToolStripMenuItem
            // 
            this.onlineUpdateToolStripMenuItem.Name = "onlineUpdateToolStripMenuItem";
            this.onlineUpdateToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.onlineUpdateToolStripMenuItem.Text = "Check for Update";
            this.onlineUpdateToolStripMenuItem.Click += new System.EventHandler(this.onlineUpdateToolStripMenuItem_Click);
            // 
            // checkForAddOnsToolStripMenuItem
            // 
            this.checkForAddOnsToolStripMenuItem.Name = "checkForAddOnsToolStripMenuItem";
            this.checkForAddOnsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.checkForAddOnsToolStripMenuItem.Text = "Check for Add-Ons";
            this.checkForAddOnsToolStripMenuItem.Click += new System.EventHandler(this.checkForAddOnsToolStripMenuItem_Click);
            // 
            // onlineSupportToolStripMenuItem
            // 
            this.onlineSupportToolStripMenuItem.Name = "onlineSupportToolStripMenuItem";
            this.onlineSupportToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.onlineSupportToolStripMenuItem.Text = "Online Support";
            this.onlineSupportToolStripMenuItem.Click += new System.EventHandler(this.onlineSupportToolStripMenuItem_Click);
            // 
            // visitAuthorWebsiteToolStripMenuItem
            // 
            this.visitAuthorWebsiteToolStripMenuItem.Name = "visitAuthorWebsiteToolStripMenuItem";
            this.visitAuthorWebsiteToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.visitAuthorWebsiteToolStripMenuItem.Text = "Visit Author Website";
            this.visitAuthorWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitAuthorWebsiteToolStripMenuItem_Click);
            // 
            // registrationToolStripMenuItem1
            // 
            this.registrationToolStripMenuItem1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.registrationToolStripMenuItem1.Name = "registrationToolStripMenuItem1";
            this.registrationToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.registrationToolStripMenuItem1.Text = "Registration";
            this.registrationToolStripMenuItem1.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // programInstanceInfoToolStripMenuItem
            // 
            this.programInstanceInfoToolStripMenuItem.Name = "programInstanceInfoToolStripMenuItem";
            this.programInstanceInfoToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.programInstanceInfoToolStripMenuItem.Text = "Program/Instance Info";
            this.programInstanceInfoToolStripMenuItem.Click += new System.EventHandler(this.programInstanceInfoToolStripMenuItem_Click);
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.viewLogToolStripMenuItem.Text = "View Log...";
            this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.viewLogToolStripMenuItem_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLoad,
            this.toolStripFromClip,
            this.toolStripSave,
            this.toolStripToClip,
            this.toolStripView,
            this.toolStripDiaShow,
            this.toolStripButtonScan,
            this.toolStripButtonPrint,
            this.toolStripButtonScreenshot,
            this.toolStripButtonLanguage});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(743, 25);
            this.toolStripMain.TabIndex = 3;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripLoad
            // 
            this.toolStripLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLoad.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLoad.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLoad.Image")));
            this.toolStripLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLoad.Name = "toolStripLoad";
            this.toolStripLoad.Size = new System.Drawing.Size(37, 22);
            this.toolStripLoad.Text = "&Load";
            this.toolStripLoad.Click += new System.EventHandler(this.toolStripLoad_Click);
            // 
            // toolStripFromClip
            // 
            this.toolStripFromClip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripFromClip.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFromClip.Image")));
            this.toolStripFromClip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripFromClip.Name = "toolStripFromClip";
            this.toolStripFromClip.Size = new System.Drawing.Size(60, 22);
            this.toolStripFromClip.Text = "&FromClip";
            this.toolStripFromClip.Click += new System.EventHandler(this.openFromClipboardToolStripMenuItem_Click);
            // 
            // toolStripSave
            // 
            this.toolStripSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSave.Image")));
            this.toolStripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Size = new System.Drawing.Size(51, 22);
            this.toolStripSave.Text = "&SaveAs";
            this.toolStripSave.Click += new System.EventHandler(this.toolStripSave_Click);
            // 
            // toolStripToClip
            // 
            this.toolStripToClip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripToClip.Image = ((System.Drawing.Image)(resources.GetObject("toolStripToClip.Image")));
            this.toolStripToClip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripToClip.Name = "toolStripToClip";
            this.toolStripToClip.Size = new System.Drawing.Size(45, 22);
            this.toolStripToClip.Text = "&ToClip";
            this.toolStripToClip.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // toolStripView
            // 
            this.toolStripView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripView.Image")));
            this.toolStripView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripView.Name = "toolStripView";
            this.toolStripView.Size = new System.Drawing.Size(39, 22);
            this.toolStripView.Text = "&View";
            this.toolStripView.Click += new System.EventHandler(this.toolStripView_Click);
            // 
            // toolStripDiaShow
            // 
            this.toolStripDiaShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDiaShow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDiaShow.Image")));
            this.toolStripDiaShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDiaShow.Name = "toolStripDiaShow";
            this.toolStripDiaShow.Size = new System.Drawing.Size(57, 22);
            this.toolStripDiaShow.Text = "&DiaShow";
            this.toolStripDiaShow.Click += new System.EventHandler(this.toolStripDiaShow_Click);
            // 
            // toolStripButtonScan
            // 
            this.toolStripButtonScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonScan.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonScan.Image")));
            this.toolStripButtonScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonScan.Name = "toolStripButtonScan";
            this.toolStripButtonScan.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonScan.Text = "Sca&n";
            this.toolStripButtonScan.ToolTipText = "Scan";
            this.toolStripButtonScan.Click += new System.EventHandler(this.scannerToolStripMenuItem_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonPrint.Text = "&Print";
            this.toolStripButtonPrint.ToolTipText = "Print";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripButtonScreenshot
            // 
            this.toolStripButtonScreenshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonScreenshot.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonScreenshot.Image")));
            this.toolStripButtonScreenshot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonScreenshot.Name = "toolStripButtonScreenshot";
            this.toolStripButtonScreenshot.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonScreenshot.Text = "&Grab";
            this.toolStripButtonScreenshot.ToolTipText = "Screenshot [ALT+ESC]";
            this.toolStripButtonScreenshot.Click += new System.EventHandler(this.toolStripButtonScreenshot_Click);
            // 
            // toolStripButtonLanguage
            // 
            this.toolStripButtonLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLanguage.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripButtonLanguage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLanguage.Image")));
            this.toolStripButtonLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLanguage.Name = "toolStripButtonLanguage";
            this.toolStripButtonLanguage.Size = new System.Drawing.Size(34, 22);
            this.toolStripButtonLanguage.Text = "ENG";
            this.toolStripButtonLanguage.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // openFileLoad
            // 
            this.openFileLoad.FileName = "openFileDialog1";
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileName.Location = new System.Drawing.Point(312, 485);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(86, 15);
            this.labelFileName.TabIndex = 4;
            this.labelFileName.Text = "No file loaded.";
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.FormattingEnabled = true;
            this.comboBoxFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxFormat.Location = new System.Drawing.Point(80, 19);
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.Size = new System.Drawing.Size(88, 21);
            this.comboBoxFormat.TabIndex = 6;
            this.comboBoxFormat.TextChanged += new System.EventHandler(this.comboBoxFormat_TextChanged);
            // 
            // labelFileInfo
            // 
            this.labelFileInfo.AutoSize = true;
            this.labelFileInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileInfo.Location = new System.Drawing.Point(312, 431);
            this.labelFileInfo.Name = "labelFileInfo";
            this.labelFileInfo.Size = new System.Drawing.Size(131, 15);
            this.labelFileInfo.TabIndex = 7;
            this.labelFileInfo.Text = "No picture information.";
            // 
            // labelSaveFormat
            // 
            this.labelSaveFormat.AutoSize = true;
            this.labelSaveFormat.Location = new System.Drawing.Point(3, 22);
            this.labelSaveFormat.Name = "labelSaveFormat";
            this.labelSaveFormat.Size = new System.Drawing.Size(70, 13);
            this.labelSaveFormat.TabIndex = 8;
            this.labelSaveFormat.Text = "Save Format:";
            // 
            // comboBoxViewMode
            // 
            this.comboBoxViewMode.FormattingEnabled = true;
            this.comboBoxViewMode.Items.AddRange(new object[] {
            "Normal",
            "StretchImage",
            "AutoSize",
            "CenterImage",
            "Zoom"});
            this.comboBoxViewMode.Location = new System.Drawing.Point(78, 53);
            this.comboBoxViewMode.Name = "comboBoxViewMode";
            this.comboBoxViewMode.Size = new System.Drawing.Size(89, 21);
            this.comboBoxViewMode.TabIndex = 11;
            this.comboBoxViewMode.Text = "Zoom";
            this.comboBoxViewMode.TextChanged += new System.EventHandler(this.comboBoxViewMode_TextChanged);
            // 
            // numericFixWidth
            // 
            this.numericFixWidth.Location = new System.Drawing.Point(79, 84);
            this.numericFixWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericFixWidth.Name = "numericFixWidth";
            this.numericFixWidth.Size = new System.Drawing.Size(44, 20);
            this.numericFixWidth.TabIndex = 13;
            this.numericFixWidth.Value = new decimal(new int[] {
            640,
            0,
            0,
            0});
            // 
            // numericFixHeight
            // 
            this.numericFixHeight.Location = new System.Drawing.Point(122, 84);
            this.numericFixHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericFixHeight.Name = "numericFixHeight";
            this.numericFixHeight.Size = new System.Drawing.Size(44, 20);
            this.numericFixHeight.TabIndex = 14;
            this.numericFixHeight.Value = new decimal(new int[] {
            480,
            0,
            0,
            0});
            // 
            // checkBoxFixedSize
            // 
            this.checkBoxFixedSize.AutoSize = true;
            this.checkBoxFixedSize.Location = new System.Drawing.Point(5, 85);
            this.checkBoxFixedSize.Name = "checkBoxFixedSize";
            this.checkBoxFixedSize.Size = new System.Drawing.Size(46, 17);
            this.checkBoxFixedSize.TabIndex = 16;
            this.checkBoxFixedSize.Text = "Size";
            this.checkBoxFixedSize.UseVisualStyleBackColor = true;
            // 
            // printDialogSetup
            // 
            this.printDialogSetup.UseEXDialog = true;
            // 
            // printPreviewDialogFile
            // 
            this.printPreviewDialogFile.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialogFile.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialogFile.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialogFile.Enabled = true;
            this.printPreviewDialogFile.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialogFile.Icon")));
            this.printPreviewDialogFile.Name = "printPreviewDialogFile";
            this.printPreviewDialogFile.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(702, 503);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 42);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPreview.Location = new System.Drawing.Point(313, 48);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(425, 354);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPreview.TabIndex = 18;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.Click += new System.EventHandler(this.pictureBoxPreview_Click);
            // 
            // checkBoxDiaTimer
            // 
            this.checkBoxDiaTimer.AutoSize = true;
            this.checkBoxDiaTimer.Location = new System.Drawing.Point(5, 108);
            this.checkBoxDiaTimer.Name = "checkBoxDiaTimer";
            this.checkBoxDiaTimer.Size = new System.Drawing.Size(85, 17);
            this.checkBoxDiaTimer.TabIndex = 19;
            this.checkBoxDiaTimer.Text = "Dia Timer [s]";
            this.checkBoxDiaTimer.UseVisualStyleBackColor = true;
            // 
            // numericDiaTimer
            // 
            this.numericDiaTimer.Location = new System.Drawing.Point(124, 108);
            this.numericDiaTimer.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericDiaTimer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDiaTimer.Name = "numericDiaTimer";
            this.numericDiaTimer.Size = new System.Drawing.Size(42, 20);
            this.numericDiaTimer.TabIndex = 20;
            this.numericDiaTimer.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // checkBoxLoop
            // 
            this.checkBoxLoop.AutoSize = true;
            this.checkBoxLoop.Location = new System.Drawing.Point(210, 131);
            this.checkBoxLoop.Name = "checkBoxLoop";
            this.checkBoxLoop.Size = new System.Drawing.Size(50, 17);
            this.checkBoxLoop.TabIndex = 21;
            this.checkBoxLoop.Text = "Loop";
            this.checkBoxLoop.UseVisualStyleBackColor = true;
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "diashow_bw.png");
            // 
            // checkBoxFullScreen
            // 
            this.checkBoxFullScreen.AutoSize = true;
            this.checkBoxFullScreen.Location = new System.Drawing.Point(210, 108);
            this.checkBoxFullScreen.Name = "checkBoxFullScreen";
            this.checkBoxFullScreen.Size = new System.Drawing.Size(79, 17);
            this.checkBoxFullScreen.TabIndex = 22;
            this.checkBoxFullScreen.Text = "Full Screen";
            this.checkBoxFullScreen.UseVisualStyleBackColor = true;
            this.checkBoxFullScreen.Click += new System.EventHandler(this.checkBoxFullScreen_Click);
            // 
            // checkBoxBorderLess
            // 
            this.checkBoxBorderLess.AutoSize = true;
            this.checkBoxBorderLess.Location = new System.Drawing.Point(210, 84);
            this.checkBoxBorderLess.Name = "checkBoxBorderLess";
            this.checkBoxBorderLess.Size = new System.Drawing.Size(75, 17);
            this.checkBoxBorderLess.TabIndex = 23;
            this.checkBoxBorderLess.Text = "Borderless";
            this.checkBoxBorderLess.UseVisualStyleBackColor = true;
            // 
            // groupBoxViewDia
            // 
            this.groupBoxViewDia.Controls.Add(this.checkBoxRotate);
            this.groupBoxViewDia.Controls.Add(this.checkBoxAutoView);
            this.groupBoxViewDia.Controls.Add(this.labelOR);
            this.groupBoxViewDia.Controls.Add(this.checkBoxAlpha);
            this.groupBoxViewDia.Controls.Add(this.checkBoxBorderLess);
            this.groupBoxViewDia.Controls.Add(this.numericFixWidth);
            this.groupBoxViewDia.Controls.Add(this.checkBoxFullScreen);
            this.groupBoxViewDia.Controls.Add(this.numericFixHeight);
            this.groupBoxViewDia.Controls.Add(this.comboBoxViewMode);
            this.groupBoxViewDia.Controls.Add(this.checkBoxLoop);
            this.groupBoxViewDia.Controls.Add(this.checkBoxFixedSize);
            this.groupBoxViewDia.Controls.Add(this.numericDiaTimer);
            this.groupBoxViewDia.Controls.Add(this.labelViewMode);
            this.groupBoxViewDia.Controls.Add(this.checkBoxDiaTimer);
            this.groupBoxViewDia.Location = new System.Drawing.Point(6, 72);
            this.groupBoxViewDia.Name = "groupBoxViewDia";
            this.groupBoxViewDia.Size = new System.Drawing.Size(301, 151);
            this.groupBoxViewDia.TabIndex = 24;
            this.groupBoxViewDia.TabStop = false;
            this.groupBoxViewDia.Text = "View + DiaShow Options";
            // 
            // checkBoxRotate
            // 
            this.checkBoxRotate.AutoSize = true;
            this.checkBoxRotate.Checked = true;
            this.checkBoxRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRotate.Location = new System.Drawing.Point(101, 23);
            this.checkBoxRotate.Name = "checkBoxRotate";
            this.checkBoxRotate.Size = new System.Drawing.Size(83, 17);
            this.checkBoxRotate.TabIndex = 27;
            this.checkBoxRotate.Text = "Auto Rotate";
            this.checkBoxRotate.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoView
            // 
            this.checkBoxAutoView.AutoSize = true;
            this.checkBoxAutoView.Location = new System.Drawing.Point(6, 23);
            this.checkBoxAutoView.Name = "checkBoxAutoView";
            this.checkBoxAutoView.Size = new System.Drawing.Size(71, 17);
            this.checkBoxAutoView.TabIndex = 26;
            this.checkBoxAutoView.Text = "AutoView";
            this.checkBoxAutoView.UseVisualStyleBackColor = true;
            // 
            // labelOR
            // 
            this.labelOR.AutoSize = true;
            this.labelOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOR.Location = new System.Drawing.Point(177, 107);
            this.labelOR.Name = "labelOR";
            this.labelOR.Size = new System.Drawing.Size(16, 13);
            this.labelOR.TabIndex = 25;
            this.labelOR.Text = "or";
            // 
            // checkBoxAlpha
            // 
            this.checkBoxAlpha.AutoSize = true;
            this.checkBoxAlpha.Checked = true;
            this.checkBoxAlpha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAlpha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAlpha.ForeColor = System.Drawing.Color.Black;
            this.checkBoxAlpha.Location = new System.Drawing.Point(210, 24);
            this.checkBoxAlpha.Name = "checkBoxAlpha";
            this.checkBoxAlpha.Size = new System.Drawing.Size(58, 17);
            this.checkBoxAlpha.TabIndex = 24;
            this.checkBoxAlpha.Text = "Alpha";
            this.checkBoxAlpha.UseVisualStyleBackColor = true;
            this.checkBoxAlpha.CheckedChanged += new System.EventHandler(this.checkBoxAlpha_CheckedChanged);
            // 
            // labelViewMode
            // 
            this.labelViewMode.AutoSize = true;
            this.labelViewMode.Location = new System.Drawing.Point(3, 56);
            this.labelViewMode.Name = "labelViewMode";
            this.labelViewMode.Size = new System.Drawing.Size(63, 13);
            this.labelViewMode.TabIndex = 12;
            this.labelViewMode.Text = "View Mode:";
            // 
            // groupBoxProcessing
            // 
            this.groupBoxProcessing.Controls.Add(this.labelArea);
            this.groupBoxProcessing.Controls.Add(this.checkBoxAutoConv8);
            this.groupBoxProcessing.Controls.Add(this.checkBoxUndo);
            this.groupBoxProcessing.Controls.Add(this.checkBoxArea);
            this.groupBoxProcessing.Controls.Add(this.checkBoxAutoConv);
            this.groupBoxProcessing.Location = new System.Drawing.Point(6, 335);
            this.groupBoxProcessing.Name = "groupBoxProcessing";
            this.groupBoxProcessing.Size = new System.Drawing.Size(301, 67);
            this.groupBoxProcessing.TabIndex = 25;
            this.groupBoxProcessing.TabStop = false;
            this.groupBoxProcessing.Text = "Image Processing / AutoConv Options";
            // 
            // labelArea
            // 
            this.labelArea.AutoSize = true;
            this.labelArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelArea.ForeColor = System.Drawing.Color.Maroon;
            this.labelArea.Location = new System.Drawing.Point(82, 25);
            this.labelArea.Name = "labelArea";
            this.labelArea.Size = new System.Drawing.Size(37, 9);
            this.labelArea.TabIndex = 37;
            this.labelArea.Text = "nnn x nnn";
            // 
            // checkBoxAutoConv8
            // 
            this.checkBoxAutoConv8.AutoSize = true;
            this.checkBoxAutoConv8.Location = new System.Drawing.Point(168, 45);
            this.checkBoxAutoConv8.Name = "checkBoxAutoConv8";
            this.checkBoxAutoConv8.Size = new System.Drawing.Size(57, 17);
            this.checkBoxAutoConv8.TabIndex = 36;
            this.checkBoxAutoConv8.Text = "Auto 8";
            this.checkBoxAutoConv8.UseVisualStyleBackColor = true;
            // 
            // checkBoxUndo
            // 
            this.checkBoxUndo.AutoSize = true;
            this.checkBoxUndo.Checked = true;
            this.checkBoxUndo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUndo.Location = new System.Drawing.Point(5, 45);
            this.checkBoxUndo.Name = "checkBoxUndo";
            this.checkBoxUndo.Size = new System.Drawing.Size(86, 17);
            this.checkBoxUndo.TabIndex = 26;
            this.checkBoxUndo.Text = "UnDo active";
            this.checkBoxUndo.UseVisualStyleBackColor = true;
            this.checkBoxUndo.CheckedChanged += new System.EventHandler(this.checkBoxUndo_Click);
            // 
            // checkBoxArea
            // 
            this.checkBoxArea.AutoSize = true;
            this.checkBoxArea.Location = new System.Drawing.Point(5, 22);
            this.checkBoxArea.Name = "checkBoxArea";
            this.checkBoxArea.Size = new System.Drawing.Size(80, 17);
            this.checkBoxArea.TabIndex = 25;
            this.checkBoxArea.Text = "Area active";
            this.checkBoxArea.UseVisualStyleBackColor = true;
            this.checkBoxArea.CheckedChanged += new System.EventHandler(this.checkBoxArea_CheckedChanged);
            // 
            // checkBoxAutoConv
            // 
            this.checkBoxAutoConv.AutoSize = true;
            this.checkBoxAutoConv.Checked = true;
            this.checkBoxAutoConv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoConv.Location = new System.Drawing.Point(168, 22);
            this.checkBoxAutoConv.Name = "checkBoxAutoConv";
            this.checkBoxAutoConv.Size = new System.Drawing.Size(97, 17);
            this.checkBoxAutoConv.TabIndex = 24;
            this.checkBoxAutoConv.Text = "Auto 24/48/96";
            this.checkBoxAutoConv.UseVisualStyleBackColor = true;
            this.checkBoxAutoConv.Click += new System.EventHandler(this.checkBoxAutoConv_Click);
            // 
            // buttonCrop
            // 
            this.buttonCrop.Enabled = false;
            this.buttonCrop.Location = new System.Drawing.Point(95, 13);
            this.buttonCrop.Name = "buttonCrop";
            this.buttonCrop.Size = new System.Drawing.Size(73, 21);
            this.buttonCrop.TabIndex = 34;
            this.buttonCrop.Text = "Crop";
            this.buttonCrop.UseVisualStyleBackColor = true;
            this.buttonCrop.Click += new System.EventHandler(this.buttonCrop_Click);
            // 
            // buttonTransform
            // 
            this.buttonTransform.Enabled = false;
            this.buttonTransform.Location = new System.Drawing.Point(168, 13);
            this.buttonTransform.Name = "buttonTransform";
            this.buttonTransform.Size = new System.Drawing.Size(73, 21);
            this.buttonTransform.TabIndex = 33;
            this.buttonTransform.Text = "Transform";
            this.buttonTransform.UseVisualStyleBackColor = true;
            this.buttonTransform.Click += new System.EventHandler(this.buttonTransform_Click);
            // 
            // checkBoxBackFwd
            // 
            this.checkBoxBackFwd.AutoSize = true;
            this.checkBoxBackFwd.Checked = true;
            this.checkBoxBackFwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBackFwd.Location = new System.Drawing.Point(313, 412);
            this.checkBoxBackFwd.Name = "checkBoxBackFwd";
            this.checkBoxBackFwd.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBackFwd.TabIndex = 37;
            this.checkBoxBackFwd.UseVisualStyleBackColor = true;
            this.checkBoxBackFwd.Visible = false;
            this.checkBoxBackFwd.CheckedChanged += new System.EventHandler(this.checkBoxBackFwd_CheckedChanged);
            // 
            // buttonCM
            // 
            this.buttonCM.Enabled = false;
            this.buttonCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCM.Location = new System.Drawing.Point(96, 14);
            this.buttonCM.Name = "buttonCM";
            this.buttonCM.Size = new System.Drawing.Size(52, 21);
            this.buttonCM.TabIndex = 38;
            this.buttonCM.Text = "Profile?";
            this.buttonCM.UseVisualStyleBackColor = true;
            this.buttonCM.Click += new System.EventHandler(this.colorSpaceInfoToolStripMenuItem_Click);
            // 
            // checkBoxAutoCM
            // 
            this.checkBoxAutoCM.AutoSize = true;
            this.checkBoxAutoCM.Checked = true;
            this.checkBoxAutoCM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoCM.ForeColor = System.Drawing.Color.Black;
            this.checkBoxAutoCM.Location = new System.Drawing.Point(6, 18);
            this.checkBoxAutoCM.Name = "checkBoxAutoCM";
            this.checkBoxAutoCM.Size = new System.Drawing.Size(81, 17);
            this.checkBoxAutoCM.TabIndex = 37;
            this.checkBoxAutoCM.Text = "CMS active";
            this.checkBoxAutoCM.UseVisualStyleBackColor = true;
            this.checkBoxAutoCM.CheckedChanged += new System.EventHandler(this.checkBoxAutoCM_CheckedChanged);
            // 
            // comboBoxSubFormat
            // 
            this.comboBoxSubFormat.FormattingEnabled = true;
            this.comboBoxSubFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.comboBoxSubFormat.Location = new System.Drawing.Point(168, 19);
            this.comboBoxSubFormat.Name = "comboBoxSubFormat";
            this.comboBoxSubFormat.Size = new System.Drawing.Size(127, 21);
            this.comboBoxSubFormat.TabIndex = 26;
            this.comboBoxSubFormat.TextChanged += new System.EventHandler(this.comboBoxSubFormat_TextChanged);
            // 
            // checkBoxMetaLoad
            // 
            this.checkBoxMetaLoad.AutoSize = true;
            this.checkBoxMetaLoad.Checked = true;
            this.checkBoxMetaLoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMetaLoad.Location = new System.Drawing.Point(79, 54);
            this.checkBoxMetaLoad.Name = "checkBoxMetaLoad";
            this.checkBoxMetaLoad.Size = new System.Drawing.Size(50, 17);
            this.checkBoxMetaLoad.TabIndex = 24;
            this.checkBoxMetaLoad.Text = "Load";
            this.checkBoxMetaLoad.UseVisualStyleBackColor = true;
            this.checkBoxMetaLoad.CheckedChanged += new System.EventHandler(this.checkBoxMetaLoad_CheckedChanged);
            // 
            // groupBoxLoadSave
            // 
            this.groupBoxLoadSave.Controls.Add(this.labelFileFormat);
            this.groupBoxLoadSave.Controls.Add(this.buttonConfig);
            this.groupBoxLoadSave.Controls.Add(this.labelMetaData);
            this.groupBoxLoadSave.Controls.Add(this.checkBoxMetaSave);
            this.groupBoxLoadSave.Controls.Add(this.checkBoxMetaLoad);
            this.groupBoxLoadSave.Controls.Add(this.comboBoxSubFormat);
            this.groupBoxLoadSave.Controls.Add(this.comboBoxFormat);
            this.groupBoxLoadSave.Controls.Add(this.labelSaveFormat);
            this.groupBoxLoadSave.Location = new System.Drawing.Point(5, 229);
            this.groupBoxLoadSave.Name = "groupBoxLoadSave";
            this.groupBoxLoadSave.Size = new System.Drawing.Size(301, 100);
            this.groupBoxLoadSave.TabIndex = 27;
            this.groupBoxLoadSave.TabStop = false;
            this.groupBoxLoadSave.Text = "Load/Save Settings";
            // 
            // labelFileFormat
            // 
            this.labelFileFormat.AutoSize = true;
            this.labelFileFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileFormat.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelFileFormat.Location = new System.Drawing.Point(80, 40);
            this.labelFileFormat.Name = "labelFileFormat";
            this.labelFileFormat.Size = new System.Drawing.Size(11, 9);
            this.labelFileFormat.TabIndex = 33;
            this.labelFileFormat.Text = "...";
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(274, 43);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(21, 21);
            this.buttonConfig.TabIndex = 32;
            this.buttonConfig.Text = "C";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // labelMetaData
            // 
            this.labelMetaData.AutoSize = true;
            this.labelMetaData.Location = new System.Drawing.Point(3, 54);
            this.labelMetaData.Name = "labelMetaData";
            this.labelMetaData.Size = new System.Drawing.Size(55, 13);
            this.labelMetaData.TabIndex = 28;
            this.labelMetaData.Text = "Metadata:";
            // 
            // checkBoxMetaSave
            // 
            this.checkBoxMetaSave.AutoSize = true;
            this.checkBoxMetaSave.Location = new System.Drawing.Point(79, 77);
            this.checkBoxMetaSave.Name = "checkBoxMetaSave";
            this.checkBoxMetaSave.Size = new System.Drawing.Size(51, 17);
            this.checkBoxMetaSave.TabIndex = 27;
            this.checkBoxMetaSave.Text = "Save";
            this.checkBoxMetaSave.UseVisualStyleBackColor = true;
            // 
            // labelFileFlags
            // 
            this.labelFileFlags.AutoSize = true;
            this.labelFileFlags.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFileFlags.Location = new System.Drawing.Point(312, 467);
            this.labelFileFlags.Name = "labelFileFlags";
            this.labelFileFlags.Size = new System.Drawing.Size(97, 15);
            this.labelFileFlags.TabIndex = 28;
            this.labelFileFlags.Text = "No special flags.";
            // 
            // labelSubType
            // 
            this.labelSubType.AutoSize = true;
            this.labelSubType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubType.Location = new System.Drawing.Point(312, 449);
            this.labelSubType.Name = "labelSubType";
            this.labelSubType.Size = new System.Drawing.Size(76, 15);
            this.labelSubType.TabIndex = 29;
            this.labelSubType.Text = "Subtype: N/A";
            // 
            // buttonArea
            // 
            this.buttonArea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); ;
            this.buttonArea.Location = new System.Drawing.Point(717, 408);
            this.buttonArea.Name = "buttonArea";
            this.buttonArea.Size = new System.Drawing.Size(21, 21);
            this.buttonArea.TabIndex = 25;
            this.buttonArea.Text = "S";
            this.buttonArea.UseVisualStyleBackColor = true;
            this.buttonArea.Visible = false;
            this.buttonArea.Click += new System.EventHandler(this.buttonArea_Click);
            // 
            // buttonToggle
            // 
            this.buttonToggle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); ;
            this.buttonToggle.Location = new System.Drawing.Point(696, 408);
            this.buttonToggle.Name = "buttonToggle";
            this.buttonToggle.Size = new System.Drawing.Size(21, 21);
            this.buttonToggle.TabIndex = 30;
            this.buttonToggle.Text = "T";
            this.buttonToggle.UseVisualStyleBackColor = true;
            this.buttonToggle.Visible = false;
            this.buttonToggle.Click += new System.EventHandler(this.buttonToggle_Click);
            // 
            // buttonMeta
            // 
            this.buttonMeta.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonMeta.Location = new System.Drawing.Point(516, 408);
            this.buttonMeta.Name = "buttonMeta";
            this.buttonMeta.Size = new System.Drawing.Size(21, 21);
            this.buttonMeta.TabIndex = 31;
            this.buttonMeta.Text = "M";
            this.buttonMeta.UseVisualStyleBackColor = true;
            this.buttonMeta.Visible = false;
            this.buttonMeta.Click += new System.EventHandler(this.showEXIFIPTCToolStripMenuItem_Click);
            // 
            // buttonStatus
            // 
            this.buttonStatus.BackColor = System.Drawing.Color.Green;
            this.buttonStatus.ForeColor = System.Drawing.Color.Transparent;
            this.buttonStatus.Location = new System.Drawing.Point(5, 505);
            this.buttonStatus.Name = "buttonStatus";
            this.buttonStatus.Size = new System.Drawing.Size(25, 23);
            this.buttonStatus.TabIndex = 32;
            this.buttonStatus.UseVisualStyleBackColor = false;
            // 
            // buttonUnReg
            // 
            this.buttonUnReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUnReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUnReg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buttonUnReg.Location = new System.Drawing.Point(313, 48);
            this.buttonUnReg.Name = "buttonUnReg";
            this.buttonUnReg.Size = new System.Drawing.Size(425, 18);
            this.buttonUnReg.TabIndex = 33;
            this.buttonUnReg.Text = "Unregistered Copy";
            this.buttonUnReg.UseVisualStyleBackColor = true;
            this.buttonUnReg.Visible = false;
            this.buttonUnReg.Click += new System.EventHandler(this.buttonUnReg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonCMStrip);
            this.groupBox1.Controls.Add(this.buttonCMApply);
            this.groupBox1.Controls.Add(this.buttonCM);
            this.groupBox1.Controls.Add(this.checkBoxAutoCM);
            this.groupBox1.Location = new System.Drawing.Point(5, 412);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(301, 40);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Color Management";
            // 
            // buttonCMStrip
            // 
            this.buttonCMStrip.Enabled = false;
            this.buttonCMStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCMStrip.Location = new System.Drawing.Point(245, 14);
            this.buttonCMStrip.Name = "buttonCMStrip";
            this.buttonCMStrip.Size = new System.Drawing.Size(50, 21);
            this.buttonCMStrip.TabIndex = 40;
            this.buttonCMStrip.Text = "Strip";
            this.buttonCMStrip.UseVisualStyleBackColor = true;
            this.buttonCMStrip.Click += new System.EventHandler(this.stripColorSpaceInformationToolStripMenuItem_Click);
            // 
            // buttonCMApply
            // 
            this.buttonCMApply.Enabled = false;
            this.buttonCMApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCMApply.Location = new System.Drawing.Point(147, 14);
            this.buttonCMApply.Name = "buttonCMApply";
            this.buttonCMApply.Size = new System.Drawing.Size(99, 21);
            this.buttonCMApply.TabIndex = 39;
            this.buttonCMApply.Text = "Apply+Strip";
            this.buttonCMApply.UseVisualStyleBackColor = true;
            this.buttonCMApply.Click += new System.EventHandler(this.stripMetaApplyColorSpaceToolStripMenuItem_Click);
            // 
            // buttonBackward
            // 
            this.buttonBackward.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBackward.Location = new System.Drawing.Point(387, 408);
            this.buttonBackward.Name = "buttonBackward";
            this.buttonBackward.Size = new System.Drawing.Size(21, 21);
            this.buttonBackward.TabIndex = 36;
            this.buttonBackward.Text = "<";
            this.buttonBackward.UseVisualStyleBackColor = true;
            this.buttonBackward.Visible = false;
            this.buttonBackward.Click += new System.EventHandler(this.buttonBackward_Click);
            // 
            // buttonForward
            // 
            this.buttonForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonForward.Location = new System.Drawing.Point(407, 408);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(21, 21);
            this.buttonForward.TabIndex = 35;
            this.buttonForward.Text = ">";
            this.buttonForward.UseVisualStyleBackColor = true;
            this.buttonForward.Visible = false;
            this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
            // 
            // buttonView
            // 
            this.buttonView.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonView.Location = new System.Drawing.Point(327, 408);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(61, 21);
            this.buttonView.TabIndex = 37;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Visible = false;
            this.buttonView.Click += new System.EventHandler(this.toolStripView_Click);
            // 
            // buttonGfxInfo
            // 
            this.buttonGfxInfo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonGfxInfo.Location = new System.Drawing.Point(536, 408);
            this.buttonGfxInfo.Name = "buttonGfxInfo";
            this.buttonGfxInfo.Size = new System.Drawing.Size(21, 21);
            this.buttonGfxInfo.TabIndex = 38;
            this.buttonGfxInfo.Text = "G";
            this.buttonGfxInfo.UseVisualStyleBackColor = true;
            this.buttonGfxInfo.Visible = false;
            this.buttonGfxInfo.Click += new System.EventHandler(this.imageInformationToolStripMenuItem_Click);
            // 
            // buttonICCInfo
            // 
            this.buttonICCInfo.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonICCInfo.Location = new System.Drawing.Point(556, 408);
            this.buttonICCInfo.Name = "buttonICCInfo";
            this.buttonICCInfo.Size = new System.Drawing.Size(21, 21);
            this.buttonICCInfo.TabIndex = 39;
            this.buttonICCInfo.Text = "C";
            this.buttonICCInfo.UseVisualStyleBackColor = true;
            this.buttonICCInfo.Visible = false;
            this.buttonICCInfo.Click += new System.EventHandler(this.colorSpaceInfoToolStripMenuItem_Click);
            // 
            // buttonFullBackward
            // 
            this.buttonFullBackward.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFullBackward.Location = new System.Drawing.Point(427, 408);
            this.buttonFullBackward.Name = "buttonFullBackward";
            this.buttonFullBackward.Size = new System.Drawing.Size(21, 21);
            this.buttonFullBackward.TabIndex = 41;
            this.buttonFullBackward.Text = "|<";
            this.buttonFullBackward.UseVisualStyleBackColor = true;
            this.buttonFullBackward.Visible = false;
            this.buttonFullBackward.Click += new System.EventHandler(this.buttonFullBackward_Click);
            // 
            // buttonFullForward
            // 
            this.buttonFullForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFullForward.Location = new System.Drawing.Point(447, 408);
            this.buttonFullForward.Name = "buttonFullForward";
            this.buttonFullForward.Size = new System.Drawing.Size(21, 21);
            this.buttonFullForward.TabIndex = 42;
            this.buttonFullForward.Text = ">|";
            this.buttonFullForward.UseVisualStyleBackColor = true;
            this.buttonFullForward.Visible = false;
            this.buttonFullForward.Click += new System.EventHandler(this.buttonFullForward_Click);
            // 
            // Layer0
            // 
            this.Layer0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Layer0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer0.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Layer0.Location = new System.Drawing.Point(5, 48);
            this.Layer0.Name = "Layer0";
            this.Layer0.Size = new System.Drawing.Size(20, 21);
            this.Layer0.TabIndex = 43;
            this.Layer0.Text = "0";
            this.Layer0.UseVisualStyleBackColor = true;
            this.Layer0.Click += new System.EventHandler(this.Layer0_Click);
            // 
            // Layer1
            // 
            this.Layer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer1.Location = new System.Drawing.Point(25, 48);
            this.Layer1.Name = "Layer1";
            this.Layer1.Size = new System.Drawing.Size(20, 21);
            this.Layer1.TabIndex = 44;
            this.Layer1.Text = "1";
            this.Layer1.UseVisualStyleBackColor = true;
            this.Layer1.Click += new System.EventHandler(this.Layer1_Click);
            // 
            // Layer2
            // 
            this.Layer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer2.Location = new System.Drawing.Point(45, 48);
            this.Layer2.Name = "Layer2";
            this.Layer2.Size = new System.Drawing.Size(20, 21);
            this.Layer2.TabIndex = 45;
            this.Layer2.Text = "2";
            this.Layer2.UseVisualStyleBackColor = true;
            this.Layer2.Click += new System.EventHandler(this.Layer2_Click);
            // 
            // Layer4
            // 
            this.Layer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer4.Location = new System.Drawing.Point(85, 48);
            this.Layer4.Name = "Layer4";
            this.Layer4.Size = new System.Drawing.Size(20, 21);
            this.Layer4.TabIndex = 47;
            this.Layer4.Text = "4";
            this.Layer4.UseVisualStyleBackColor = true;
            this.Layer4.Click += new System.EventHandler(this.Layer4_Click);
            // 
            // Layer3
            // 
            this.Layer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer3.Location = new System.Drawing.Point(65, 48);
            this.Layer3.Name = "Layer3";
            this.Layer3.Size = new System.Drawing.Size(20, 21);
            this.Layer3.TabIndex = 46;
            this.Layer3.Text = "3";
            this.Layer3.UseVisualStyleBackColor = true;
            this.Layer3.Click += new System.EventHandler(this.Layer3_Click);
            // 
            // Layer7
            // 
            this.Layer7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer7.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer7.Location = new System.Drawing.Point(145, 48);
            this.Layer7.Name = "Layer7";
            this.Layer7.Size = new System.Drawing.Size(20, 21);
            this.Layer7.TabIndex = 50;
            this.Layer7.Text = "7";
            this.Layer7.UseVisualStyleBackColor = true;
            this.Layer7.Click += new System.EventHandler(this.Layer7_Click);
            // 
            // Layer6
            // 
            this.Layer6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer6.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer6.Location = new System.Drawing.Point(125, 48);
            this.Layer6.Name = "Layer6";
            this.Layer6.Size = new System.Drawing.Size(20, 21);
            this.Layer6.TabIndex = 49;
            this.Layer6.Text = "6";
            this.Layer6.UseVisualStyleBackColor = true;
            this.Layer6.Click += new System.EventHandler(this.Layer6_Click);
            // 
            // Layer5
            // 
            this.Layer5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Layer5.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Layer5.Location = new System.Drawing.Point(105, 48);
            this.Layer5.Name = "Layer5";
            this.Layer5.Size = new System.Drawing.Size(20, 21);
            this.Layer5.TabIndex = 48;
            this.Layer5.Text = "5";
            this.Layer5.UseVisualStyleBackColor = true;
            this.Layer5.Click += new System.EventHandler(this.Layer5_Click);
            // 
            // LayerEdit
            // 
            this.LayerEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayerEdit.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LayerEdit.Location = new System.Drawing.Point(179, 48);
            this.LayerEdit.Name = "LayerEdit";
            this.LayerEdit.Size = new System.Drawing.Size(54, 21);
            this.LayerEdit.TabIndex = 51;
            this.LayerEdit.Text = "Alpha...";
            this.LayerEdit.UseVisualStyleBackColor = true;
            this.LayerEdit.Click += new System.EventHandler(this.LayerEdit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(233, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Layer";
            // 
            // LayerX
            // 
            this.LayerX.BackColor = System.Drawing.SystemColors.Control;
            this.LayerX.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.LayerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayerX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.LayerX.Location = new System.Drawing.Point(165, 48);
            this.LayerX.Name = "LayerX";
            this.LayerX.Size = new System.Drawing.Size(15, 21);
            this.LayerX.TabIndex = 53;
            this.LayerX.Text = "X";
            this.LayerX.UseVisualStyleBackColor = false;
            this.LayerX.Click += new System.EventHandler(this.LayerX_Click);
            // 
            // groupBoxLossless
            // 
            this.groupBoxLossless.Controls.Add(this.buttonCrop);
            this.groupBoxLossless.Controls.Add(this.buttonTransform);
            this.groupBoxLossless.Location = new System.Drawing.Point(6, 460);
            this.groupBoxLossless.Name = "groupBoxLossless";
            this.groupBoxLossless.Size = new System.Drawing.Size(301, 40);
            this.groupBoxLossless.TabIndex = 54;
            this.groupBoxLossless.TabStop = false;
            this.groupBoxLossless.Text = "Lossless";
            // 
            // labelBackFwd
            // 
            this.labelBackFwd.AutoSize = true;
            this.labelBackFwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBackFwd.Location = new System.Drawing.Point(329, 412);
            this.labelBackFwd.Name = "labelBackFwd";
            this.labelBackFwd.Size = new System.Drawing.Size(80, 12);
            this.labelBackFwd.TabIndex = 40;
            this.labelBackFwd.Text = "###############";
            // 
            // labelAreaPos
            // 
            this.labelAreaPos.AutoSize = true;
            this.labelAreaPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAreaPos.ForeColor = System.Drawing.Color.Maroon;
            this.labelAreaPos.Location = new System.Drawing.Point(590, 414);
            this.labelAreaPos.Name = "labelAreaPos";
            this.labelAreaPos.Size = new System.Drawing.Size(55, 9);
            this.labelAreaPos.TabIndex = 55;
            this.labelAreaPos.Text = "x / y: nnn x nnn";
            // 
            // buttonPayPal
            // 
            this.buttonPayPal.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.buttonPayPal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.buttonPayPal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPayPal.Image = ((System.Drawing.Image)(resources.GetObject("buttonPayPal.Image")));
            this.buttonPayPal.Location = new System.Drawing.Point(640, 501);
            this.buttonPayPal.Name = "buttonPayPal";
            this.buttonPayPal.Size = new System.Drawing.Size(58, 42);
            this.buttonPayPal.TabIndex = 56;
            this.buttonPayPal.UseVisualStyleBackColor = true;
            this.buttonPayPal.Visible = false;
            this.buttonPayPal.Click += new System.EventHandler(this.buttonPayPal_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(743, 546);
            this.Controls.Add(this.buttonPayPal);
            this.Controls.Add(this.labelAreaPos);
            this.Controls.Add(this.groupBoxLossless);
            this.Controls.Add(this.LayerX);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LayerEdit);
            this.Controls.Add(this.Layer7);
            this.Controls.Add(this.Layer6);
            this.Controls.Add(this.Layer5);
            this.Controls.Add(this.Layer4);
            this.Controls.Add(this.Layer3);
            this.Controls.Add(this.Layer2);
            this.Controls.Add(this.Layer1);
            this.Controls.Add(this.Layer0);
            this.Controls.Add(this.buttonFullForward);
            this.Controls.Add(this.buttonFullBackward);
            this.Controls.Add(this.labelBackFwd);
            this.Controls.Add(this.buttonICCInfo);
            this.Controls.Add(this.buttonGfxInfo);
            this.Controls.Add(this.checkBoxBackFwd);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.buttonBackward);
            this.Controls.Add(this.buttonForward);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonUnReg);
            this.Controls.Add(this.buttonStatus);
            this.Controls.Add(this.buttonMeta);
            this.Controls.Add(this.buttonToggle);
            this.Controls.Add(this.buttonArea);
            this.Controls.Add(this.labelSubType);
            this.Controls.Add(this.labelFileFlags);
            this.Controls.Add(this.groupBoxLoadSave);
            this.Controls.Add(this.groupBoxProcessing);
            this.Controls.Add(this.groupBoxViewDia);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labelFileInfo);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.menuStripMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SView5 - (C) 1993-2013 by Jordan Sample";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Main_KeyDown);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFixWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFixHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDiaTimer)).EndInit();
            this.groupBoxViewDia.ResumeLayout(false);
            this.groupBoxViewDia.PerformLayout();
            this.groupBoxProcessing.ResumeLayout(false);
            this.groupBoxProcessing.PerformLayout();
            this.groupBoxLoadSave.ResumeLayout(false);
            this.groupBoxLoadSave.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxLossless.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    
        private System.ComponentModel.Container components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diaShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rAWToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dCRAWextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alphaChannelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem imageAsAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alphaOfImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metaDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rAWMetaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rAWMetaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem eXIFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iPTCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iCCPCMSDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exifToolextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageDataToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alphaChannelToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem metaDataToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem iFFMETAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rawMetaToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem iCCPCMSDataToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exifToolextToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageAcquisitionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cameraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem markToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legacynoAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asPNGinclAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ignoreAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blendAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cropToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cutAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asImageGray8BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asAlphaPNG32BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asAlphaPNGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asImageGray8BitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fromAlphaPNG32BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem degToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem degToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem degToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem rotateFreelyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipXLeftToRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipYTopToBottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mirrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mirrorCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vertUpperCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vertLowerCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizLeftCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizRightCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fixOrientationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem halfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doubleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resizeFreelyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shapingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoBorderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addBorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddBorder8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddBorder16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem cropToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cutInverseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorDepthConversionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertTo1BitbwToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundBlackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundWhiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertTo8BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bestPenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem floydSteinbergToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem bitToolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem referenceImagePaletteDitherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertTo24BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertTo48BitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertTo48BitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem colorPaletteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem increasePaletteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optimizePaletteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertPaletteOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightnessContrastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightnessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contrastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gammaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorimetryGammaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorManipulationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToGreyscaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grayTabletToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToAntiqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redEyeFixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem negativeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem complementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem negateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xOrColors8Bit2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extractChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extractRedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem extractGreenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem extractBlueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem colorCycleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gBRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bRGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bGRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gRBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rBGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alphaChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alphaBlendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extractAlphaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem invertAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stripAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optimizeAlphaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blurToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem convolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convolve3x3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convolve3x3FloatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convolve5x5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convolve7x7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convolve9x9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sharpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem medianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem medianToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem upperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem edgeDetectInverseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem embossLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plewittToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem vertToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sobelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operatorFullListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageEffectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFigureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem watermarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mosaicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMosaic2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMosaic4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMosaic8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMosaic16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMosaic32;
        private System.Windows.Forms.ToolStripMenuItem tilingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oilPaintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem digiPaintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waxPaintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waterPaintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ghostToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scatterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xAxisToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem yAxisToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem slicingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem operatorFullListToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hDRToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hDRTabletToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem repairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipNibblesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem swapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minusLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minusHighToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftHighToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doubleLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doubleHighToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endianSwapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rGBBGRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gfxBufferInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorSpaceInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorAnalyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem histogramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightnessToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem colorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stripHAMEHBInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metaInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEXIFIPTCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stripMetaInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stripICCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stripApplyICCCMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sVOperatorDefaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sVObjectDefaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recoveryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem localDocumentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem featuresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForAddOnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visitAuthorWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem programInstanceInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripLoad;
        private System.Windows.Forms.ToolStripButton toolStripFromClip;
        private System.Windows.Forms.ToolStripButton toolStripSave;
        private System.Windows.Forms.ToolStripButton toolStripToClip;
        private System.Windows.Forms.ToolStripButton toolStripView;
        private System.Windows.Forms.ToolStripButton toolStripDiaShow;
        private System.Windows.Forms.ToolStripButton toolStripButtonScan;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripButton toolStripButtonScreenshot;
        private System.Windows.Forms.ToolStripButton toolStripButtonLanguage;
        private System.Windows.Forms.OpenFileDialog openFileLoad;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.SaveFileDialog saveFileSave;
        private System.Windows.Forms.ComboBox comboBoxFormat;
        private System.Windows.Forms.Label labelFileInfo;
        private System.Windows.Forms.Label labelSaveFormat;
        private System.Windows.Forms.ComboBox comboBoxViewMode;
        private System.Windows.Forms.NumericUpDown numericFixWidth;
        private System.Windows.Forms.NumericUpDown numericFixHeight;
        private System.Windows.Forms.CheckBox checkBoxFixedSize;
        private System.Windows.Forms.PrintDialog printDialogSetup;
        private System.Drawing.Printing.PrintDocument printDocumentFile;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialogFile;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDia;
        private System.Windows.Forms.CheckBox checkBoxDiaTimer;
        private System.Windows.Forms.NumericUpDown numericDiaTimer;
        private System.Windows.Forms.CheckBox checkBoxLoop;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.CheckBox checkBoxFullScreen;
        private System.Windows.Forms.CheckBox checkBoxBorderLess;
        private System.Windows.Forms.GroupBox groupBoxViewDia;
        private System.Windows.Forms.CheckBox checkBoxRotate;
        private System.Windows.Forms.CheckBox checkBoxAutoView;
        private System.Windows.Forms.Label labelOR;
        private System.Windows.Forms.CheckBox checkBoxAlpha;
        private System.Windows.Forms.Label labelViewMode;
        private System.Windows.Forms.GroupBox groupBoxProcessing;
        private System.Windows.Forms.Label labelArea;
        private System.Windows.Forms.CheckBox checkBoxAutoConv8;
        private System.Windows.Forms.CheckBox checkBoxUndo;
        private System.Windows.Forms.CheckBox checkBoxArea;
        private System.Windows.Forms.CheckBox checkBoxAutoConv;
        private System.Windows.Forms.Button buttonCrop;
        private System.Windows.Forms.Button buttonTransform;
        private System.Windows.Forms.CheckBox checkBoxBackFwd;
        private System.Windows.Forms.Button buttonCM;
        private System.Windows.Forms.CheckBox checkBoxAutoCM;
        private System.Windows.Forms.ComboBox comboBoxSubFormat;
        private System.Windows.Forms.CheckBox checkBoxMetaLoad;
        private System.Windows.Forms.GroupBox groupBoxLoadSave;
        private System.Windows.Forms.Label labelFileFormat;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.Label labelMetaData;
        private System.Windows.Forms.CheckBox checkBoxMetaSave;
        private System.Windows.Forms.Label labelFileFlags;
        private System.Windows.Forms.Label labelSubType;
        private System.Windows.Forms.Button buttonArea;
        private System.Windows.Forms.Button buttonToggle;
        private System.Windows.Forms.Button buttonMeta;
        private System.Windows.Forms.Button buttonStatus;
        private System.Windows.Forms.Button buttonUnReg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCMStrip;
        private System.Windows.Forms.Button buttonCMApply;
        private System.Windows.Forms.Button buttonBackward;
        private System.Windows.Forms.Button buttonForward;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.Button buttonGfxInfo;
        private System.Windows.Forms.Button buttonICCInfo;
        private System.Windows.Forms.Button buttonFullBackward;
        private System.Windows.Forms.Button buttonFullForward;
        private System.Windows.Forms.Button Layer0;
        private System.Windows.Forms.Button Layer1;
        private System.Windows.Forms.Button Layer2;
        private System.Windows.Forms.Button Layer4;
        private System.Windows.Forms.Button Layer3;
        private System.Windows.Forms.Button Layer7;
        private System.Windows.Forms.Button Layer6;
        private System.Windows.Forms.Button Layer5;
        private System.Windows.Forms.Button LayerEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button LayerX;
        private System.Windows.Forms.GroupBox groupBoxLossless;
        private System.Windows.Forms.Label labelBackFwd;
        private System.Windows.Forms.Label labelAreaPos;
        private System.Windows.Forms.Button buttonPayPal;
    }
}
