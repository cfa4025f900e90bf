/*
 * Builds the main menu strip of the wFrame form in one method, InitializeMenu. It first creates
 * every ToolStrip item, then reads gM.Skin to pick one of two menu trees and hangs the items under
 * their parents with InitRange. It then attaches a tools tree that is the same for both skins, and
 * finally gives each item its name, caption, optional click handler, shortcut and start state
 * through Init. Because the skin flags are read here, gM.Skin has to be settled before the method
 * runs. The Init calls do not depend on which tree was attached, and many entries share one click
 * handler, such as mmuUnitStartOfTask_Click or mmuSymbolGen_Click.
 */
using System;
using Vok.Core;
using Vok.Core.Frame;

namespace Vok.GUI.Win.Frame
{
    internal partial class wFrame
    {
        #region InitializeMenu
        /// <summary>
        /// Creates every main-menu item, hangs the items under their parents in the layout the
        /// active skin asks for, then sets captions, click handlers, shortcuts and start states.
        /// Each item must exist before it is passed to InitRange, so all construction comes first.
        /// </summary>
        private void InitializeMenu()
        {
            // mnsMain
            mnsMain.SuspendLayout();
            // Form and menu strip layout stay suspended until every item is built and attached.
            // They are resumed together at the end, so the menu is laid out once rather than after
            // each change.
            SuspendLayout();
            // mmuFile
            mmuFile = new System.Windows.Forms.ToolStripMenuItem();
            // Every item is constructed here, even the ones the active skin never attaches. The
            // Init calls further down touch all of them regardless of skin, so none may be left
            // null.
            mmuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            // Second entry of the file menu in both skins. It is wired to mmuFileNewCopy_Click,
            // but it starts disabled once its Init call has run.
            mmuFileNewCopy = new System.Windows.Forms.ToolStripMenuItem();
            // The open entry is attached under mmuFile only in the older skin; the newer file menu
            // leaves it out. Its Init call wires no click handler.
            mmuLoad = new System.Windows.Forms.ToolStripMenuItem();
            // The close entry is in both file menus, but at different places: in the older skin it
            // follows mmuLoad, and in the newer skin it follows mmuSaveAs.
            mmuClose = new System.Windows.Forms.ToolStripMenuItem();
            // Only the older file menu uses this separator to set the copy entry apart. The newer
            // skin puts mmuSaveAs right after the two new entries with no separator.
            mmuSepSaveAs = new System.Windows.Forms.ToolStripSeparator();
            // The copy entry is in the file menu of both skins. It is sixth in the older layout,
            // counting the separator before it, and third in the newer one. Its Init call wires no
            // handler.
            mmuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            // Both file menus use this separator. In the older skin it comes before the two print
            // entries; in the newer skin it comes before the edit submenu.
            mmuSepPrint = new System.Windows.Forms.ToolStripSeparator();
            // The print submenu is attached only in the newer skin, where it holds the card and
            // list print entries plus the printer settings entry. In the older skin those print
            // entries sit straight in the file menu and this item is never placed anywhere.
            mmuPrint = new System.Windows.Forms.ToolStripMenuItem();
            // The parent of this entry depends on the skin: mmuFile in the older layout, mmuPrint
            // in the newer one. Init gives it a caption but no click handler.
            mmuPrintCards = new System.Windows.Forms.ToolStripMenuItem();
            // In both skins this entry comes right after mmuPrintCards, whichever parent holds
            // them, and it also has no handler here.
            mmuPrintList = new System.Windows.Forms.ToolStripMenuItem();
            // In the older file menu this separator splits the print entries from import and
            // export. In the newer one it comes before the download submenu.
            mmuSepImportExport = new System.Windows.Forms.ToolStripSeparator();
            // The download submenu exists only in the newer skin, where it takes mmuImportWeb and
            // mmuImportPremium. The older skin never attaches it, though it still gets its
            // caption.
            mmuDownload = new System.Windows.Forms.ToolStripMenuItem();
            // The import submenu sits in the file menu in both skins. It loses its first two
            // children in the newer skin, because those move to mmuDownload.
            mmuImport = new System.Windows.Forms.ToolStripMenuItem();
            // This entry sits under mmuImport in the older skin and under mmuDownload in the newer
            // one. It is wired to mmuImportWeb_Click in both.
            mmuImportWeb = new System.Windows.Forms.ToolStripMenuItem();
            // In both skins this entry stays next to mmuImportWeb, whichever parent holds the
            // pair, and it is handled by mmuImportPremium_Click.
            mmuImportPremium = new System.Windows.Forms.ToolStripMenuItem();
            // The package entry opens the import menu in the newer skin, once the two web entries
            // have moved out; in the older skin it is third. No click handler is wired for it
            // here.
            mmuImportExtract = new System.Windows.Forms.ToolStripMenuItem();
            // In both skins this separator splits the package entry from the six numbered version
            // entries that follow it.
            mmuSepImportWeb = new System.Windows.Forms.ToolStripSeparator();
            // First of six version-import entries. Their suffixes 1 to 6 match the accelerator
            // digits in their captions. None of the six gets a click handler in this method.
            mmuImportVT_1 = new System.Windows.Forms.ToolStripMenuItem();
            mmuImportVT_2 = new System.Windows.Forms.ToolStripMenuItem();
            mmuImportVT_3 = new System.Windows.Forms.ToolStripMenuItem();
            mmuImportVT_4 = new System.Windows.Forms.ToolStripMenuItem();
            // The captions for versions 5 and 6 show the same file extension as version 4. The
            // extension alone therefore does not tell these three entries apart; only the entry
            // chosen does.
            mmuImportVT_5 = new System.Windows.Forms.ToolStripMenuItem();
            // Last of the numbered version entries. mmuAdopt follows it directly in both skins.
            mmuImportVT_6 = new System.Windows.Forms.ToolStripMenuItem();
            // The entry for files of the current version sits after the numbered versions and
            // before the text-file separator in both skins. It has no handler here.
            mmuAdopt = new System.Windows.Forms.ToolStripMenuItem();
            // This separator sets the text-file import apart as the last group of the import menu
            // in both skins.
            mmuSepImportTextFile = new System.Windows.Forms.ToolStripSeparator();
            // The final entry of the import menu in both skins. Like the other import entries, it
            // gets no handler in this method.
            mmuImportTextFile = new System.Windows.Forms.ToolStripMenuItem();
            // The export submenu follows mmuImport in the older file menu and mmuPrint in the
            // newer one. Its six children and their order are the same either way.
            mmuExport = new System.Windows.Forms.ToolStripMenuItem();
            // First of the six export entries, in both skins. None of the export entries gets a
            // click handler in this method.
            mmuSmartAudio = new System.Windows.Forms.ToolStripMenuItem();
            mmuSmartMobile = new System.Windows.Forms.ToolStripMenuItem();
            mmuExportVF = new System.Windows.Forms.ToolStripMenuItem();
            mmuExportTextFile = new System.Windows.Forms.ToolStripMenuItem();
            // The media-collection export sits between the text-file export and the swap export in
            // both skins.
            mmuCompileMedia = new System.Windows.Forms.ToolStripMenuItem();
            // Last export entry in both skins.
            mmuExportSwap = new System.Windows.Forms.ToolStripMenuItem();
            // This separator comes before the exit entry in both file menus.
            mmuSepEnd = new System.Windows.Forms.ToolStripSeparator();
            // Wired to mmuExit_Click. It ends the newer file menu, but in the older one the
            // recently used list still follows it.
            mmuExit = new System.Windows.Forms.ToolStripMenuItem();
            // Only the older file menu attaches this separator and the recent-file item below it;
            // the newer skin leaves both detached.
            mmuSepLoadLast = new System.Windows.Forms.ToolStripSeparator();
            // This _0 item is the only recent-file entry created here. Its caption is the literal
            // "&1", set without EncodeUI, and it is wired to mmuLoadLast_Click.
            mmuLoadLast_0 = new System.Windows.Forms.ToolStripMenuItem();
            // The edit menu is top level in the older skin and a submenu of mmuFile in the newer
            // one. Its own caption does not change with the skin.
            mmuEdit = new System.Windows.Forms.ToolStripMenuItem();
            // The only edit entry that gets a click handler in this method, mmuEditVoc_Click. The
            // other six edit entries get captions only.
            mmuEditVoc = new System.Windows.Forms.ToolStripMenuItem();
            mmuEditMedia = new System.Windows.Forms.ToolStripMenuItem();
            mmuEditStyle = new System.Windows.Forms.ToolStripMenuItem();
            mmuEditFileInfo = new System.Windows.Forms.ToolStripMenuItem();
            // This separator splits the four entries that edit the open file from the three
            // media-collection and grammar entries after it.
            mmuSepEditMediaColls = new System.Windows.Forms.ToolStripSeparator();
            mmuEditCreateMedColls = new System.Windows.Forms.ToolStripMenuItem();
            mmuEditMediaColls = new System.Windows.Forms.ToolStripMenuItem();
            // Last edit entry in both skins.
            mmuEditGrammarInfo = new System.Windows.Forms.ToolStripMenuItem();
            // The training menu and everything under it are attached only in the older skin, as
            // the third top-level entry. The newer top-level list has no slot for it.
            mmuUnit = new System.Windows.Forms.ToolStripMenuItem();
            // First entry of mmuUnit. It is the parent of fourteen start entries, separators
            // included.
            mmuUnitStart = new System.Windows.Forms.ToolStripMenuItem();
            // Every task entry under mmuUnitStart except mmuUnitStartTraz shares
            // mmuUnitStartOfTask_Click, so one handler serves all of them.
            mmuUnitStartView = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartSuper = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartType = new System.Windows.Forms.ToolStripMenuItem();
            // This separator ends the first group of three entries: view, superlearning and
            // typing.
            mmuSepUnitStart1 = new System.Windows.Forms.ToolStripSeparator();
            // The second group runs from here to mmuUnitStartSpeak: five task entries that all use
            // the shared start handler.
            mmuUnitStartTrain = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartConnect = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartDictation = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartMChoice = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartSpeak = new System.Windows.Forms.ToolStripMenuItem();
            // This separator opens the third group: memo, search puzzle, crossword, and the
            // mmuUnitStartTraz submenu.
            mmuSepUnitStart2 = new System.Windows.Forms.ToolStripSeparator();
            mmuUnitStartMemo = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartSearch = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartCross = new System.Windows.Forms.ToolStripMenuItem();
            // This entry has no click handler of its own. It only opens a submenu of four task
            // entries.
            mmuUnitStartTraz = new System.Windows.Forms.ToolStripMenuItem();
            // The four entries under mmuUnitStartTraz mirror train, connect, dictation and
            // multiple choice from the second group. They share mmuUnitStartOfTask_Click with
            // those entries.
            mmuUnitStartTrazTrain = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartTrazConnect = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartTrazDictation = new System.Windows.Forms.ToolStripMenuItem();
            mmuUnitStartTrazMChoice = new System.Windows.Forms.ToolStripMenuItem();
            // Second entry of mmuUnit, wired to mmuUnitContinue_Click. Unlike mmuUnitStart, it is
            // not disabled in this method.
            mmuUnitContinue = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepTut = new System.Windows.Forms.ToolStripSeparator();
            // Each of the three tutorial entries has its own handler: mmuTutNew_Click,
            // mmuTutUnit_Click and mmuTutGiveUp_Click. The give-up entry sits behind its own
            // separator.
            mmuTutNew = new System.Windows.Forms.ToolStripMenuItem();
            mmuTutUnit = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepTutGiveUp = new System.Windows.Forms.ToolStripSeparator();
            mmuTutGiveUp = new System.Windows.Forms.ToolStripMenuItem();
            // The settings caption is the literal "#", not an EncodeUI result; the same holds for
            // mmuSettingsOptions.
            mmuSettings = new System.Windows.Forms.ToolStripMenuItem();
            // Wired to mmuOptions_Click, a handler whose name differs from the item name. It is
            // the first settings entry in both skins.
            mmuSettingsOptions = new System.Windows.Forms.ToolStripMenuItem();
            // In the older skin this entry sits under mmuSettings; in the newer skin it is the
            // third child of mmuPrint. Its caption is chosen by gM.Skin.V7.
            mmuSettingsPrinter = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepSettingsOutput = new System.Windows.Forms.ToolStripSeparator();
            mmuSettingsOutput = new System.Windows.Forms.ToolStripMenuItem();
            mmuSettingsTemplates = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepSettingsSys = new System.Windows.Forms.ToolStripSeparator();
            // The learning-system and tutor-system entries get captions but no click handlers in
            // this method.
            mmuSettingsSysLearn = new System.Windows.Forms.ToolStripMenuItem();
            mmuSettingsSysTut = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepSettingsColors = new System.Windows.Forms.ToolStripSeparator();
            // The colours entry ends the newer settings menu. In the older menu, one more
            // separator and three toggles follow it.
            mmuSettingsColors = new System.Windows.Forms.ToolStripMenuItem();
            // This separator and the three toggles after it belong only to the older settings
            // menu.
            mmuSepSettingsStatus = new System.Windows.Forms.ToolStripSeparator();
            // The menu order comes from InitRange, not from the order of the Init calls. The
            // status toggle is set up after the upgrade toggle, yet it shows between the
            // new-content and upgrade toggles.
            mmuSettingsNewCont = new System.Windows.Forms.ToolStripMenuItem();
            mmuSettingsStatus = new System.Windows.Forms.ToolStripMenuItem();
            // Last entry of the older settings menu. The newer skin leaves it out, though it still
            // gets its caption, handler and checked state.
            mmuSettingsUpgradeToV7 = new System.Windows.Forms.ToolStripMenuItem();
            // Top level in both skins. Its caption carries a {{Singular}} placeholder, which is
            // passed to EncodeUI as part of the string.
            mmuUser = new System.Windows.Forms.ToolStripMenuItem();
            // The caption depends on gM.Skin.V7. mmuUserSettings_Click handles this entry in both
            // skins.
            mmuUserSettings = new System.Windows.Forms.ToolStripMenuItem();
            // Attached under mmuUser only in the older skin, as its second entry. The newer user
            // menu goes straight from the settings entry to a separator.
            mmuUserLevel = new System.Windows.Forms.ToolStripMenuItem();
            // All four level entries share mmuUserLevelL_Click, so one handler serves every level.
            mmuUserLevelL_0 = new System.Windows.Forms.ToolStripMenuItem();
            mmuUserLevelL_1 = new System.Windows.Forms.ToolStripMenuItem();
            mmuUserLevelL_2 = new System.Windows.Forms.ToolStripMenuItem();
            mmuUserLevelL_3 = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepUserInfo = new System.Windows.Forms.ToolStripSeparator();
            // The statistics entry and the hall-of-fame entry after it each have their own
            // handler, and both sit in the same group in both skins.
            mmuUserInfo = new System.Windows.Forms.ToolStripMenuItem();
            mmuUserHallOfFame = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepUserAccount = new System.Windows.Forms.ToolStripSeparator();
            // The account caption switches with the skin. No click handler is wired for it here.
            mmuUserAccount = new System.Windows.Forms.ToolStripMenuItem();
            // Wired to mmuInfoDirys_Click, a handler named after the info menu, although this item
            // sits in the user menu in both skins.
            mmuUserDirys = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepUserNetLicence = new System.Windows.Forms.ToolStripSeparator();
            // The network-licence entry has its own separator and no handler in this method.
            mmuUserNetLicence = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepClearResults = new System.Windows.Forms.ToolStripSeparator();
            mmuUserClearResults = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepChangeUser = new System.Windows.Forms.ToolStripSeparator();
            // Last user-menu entry in both skins, wired to mmuChangeUser_Click.
            mmuChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            // Sixth top-level menu in the older skin and second in the newer one. Its own caption
            // and the caption of its only child both change with the skin.
            mmuExtra = new System.Windows.Forms.ToolStripMenuItem();
            mmuExtraDict = new System.Windows.Forms.ToolStripMenuItem();
            // Top level only in the older skin, as the seventh menu. The newer skin places most of
            // its children directly in mmuInfo, while mmuOnline itself and mmuSepUrlConfig stay
            // detached.
            mmuOnline = new System.Windows.Forms.ToolStripMenuItem();
            // First entry in both places it can sit: mmuOnline in the older skin and mmuInfo in
            // the newer one. No handler is wired for it here.
            mmuOnlineUpdateCheck = new System.Windows.Forms.ToolStripMenuItem();
            // Second in the older online menu. In the newer help menu it moves below the internet
            // entry.
            mmuOnlineUpdateHistory = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepOnlineInternet = new System.Windows.Forms.ToolStripSeparator();
            // Wired to mmuOnlineInternet_Click. In both skins it comes right after
            // mmuSepOnlineInternet.
            mmuOnlineInternet = new System.Windows.Forms.ToolStripMenuItem();
            // The forum entry is placed before mmuSepOnlineInternet in the newer help menu, but
            // after the internet entry in the older online menu.
            mmuOnlineForum = new System.Windows.Forms.ToolStripMenuItem();
            // In both skins this separator opens the group of order and download entries.
            mmuSepOnlineOrder = new System.Windows.Forms.ToolStripSeparator();
            // Its caption changes with the skin. Like the other order entries, it is wired to its
            // own handler.
            mmuOnlineOrderFull = new System.Windows.Forms.ToolStripMenuItem();
            mmuOnlineOrderFullPublisher = new System.Windows.Forms.ToolStripMenuItem();
            mmuOnlineOrderFullDeveloper = new System.Windows.Forms.ToolStripMenuItem();
            // Together with mmuOnlineOrderCoBi, this is the only entry whose Init call passes a
            // second trailing flag, true, after false.
            mmuOnlineOrderDemo = new System.Windows.Forms.ToolStripMenuItem();
            mmuOnlineOrderDemoDeveloper = new System.Windows.Forms.ToolStripMenuItem();
            mmuOnlineOrderDemoPublisher = new System.Windows.Forms.ToolStripMenuItem();
            // This entry gets no handler. It follows the demo order entry in both skins.
            mmuOnlineOrderTest = new System.Windows.Forms.ToolStripMenuItem();
            mmuOnlineOrderCoBi = new System.Windows.Forms.ToolStripMenuItem();
            // The two purchase-and-download entries close the order group in both skins, each with
            // its own handler.
            mmuOnlineDownloadProfessional = new System.Windows.Forms.ToolStripMenuItem();
            mmuOnlineDownloadContent = new System.Windows.Forms.ToolStripMenuItem();
            // Used only in the older online menu. The newer help menu lists mmuUrlConfig_0 without
            // a separator before it.
            mmuSepUrlConfig = new System.Windows.Forms.ToolStripSeparator();
            // Its caption is the literal "1", with no ampersand, unlike the "&1" on mmuLoadLast_0
            // and mmuInfoFontMap_0. It is wired to mmuUrlConfig_Click.
            mmuUrlConfig_0 = new System.Windows.Forms.ToolStripMenuItem();
            // Attached only in the older skin, as the eighth top-level menu. Every non-separator
            // entry under it gets the literal caption "#".
            mmuSymbol = new System.Windows.Forms.ToolStripMenuItem();
            // The info, dictionary, correct and edit entries each have their own handler. The
            // entries between mmuSepSymbol1 and mmuSepSymbol2 all share mmuSymbolGen_Click.
            mmuSymbolInfo = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolDict = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolCorrect = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolEdit = new System.Windows.Forms.ToolStripMenuItem();
            // This separator closes the group of four entries with their own handlers and opens
            // the shared-handler group.
            mmuSepSymbol1 = new System.Windows.Forms.ToolStripSeparator();
            mmuSymbolBack = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolPause = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolIpaQU = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolTextQU = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolTextAN = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolIpaAN = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolInput = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolTranslation = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolStat = new System.Windows.Forms.ToolStripMenuItem();
            // This is not the same entry as mmuSymbolFullScreen further down. This one belongs to
            // the shared-handler group; the other has mmuSymbolFullScreen_Click and Ctrl+F.
            mmuSymbolTrazFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolPrint = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolSolve = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolTipps = new System.Windows.Forms.ToolStripMenuItem();
            // The singular tip entry follows the plural one directly, and both go to
            // mmuSymbolGen_Click.
            mmuSymbolTipp = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolOK = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolCont = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolUpload = new System.Windows.Forms.ToolStripMenuItem();
            // Last member of the shared-handler group, just before mmuSepSymbol2.
            mmuSymbolRefresh = new System.Windows.Forms.ToolStripMenuItem();
            // This separator opens the last group, whose three entries each have their own handler
            // and their own shortcut.
            mmuSepSymbol2 = new System.Windows.Forms.ToolStripSeparator();
            mmuSymbolBook = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            mmuSymbolUserLevel = new System.Windows.Forms.ToolStripMenuItem();
            // Ninth top-level entry in the older skin and fifth in the newer one. In the newer
            // skin its caption switches and it also takes in the online entries.
            mmuInfo = new System.Windows.Forms.ToolStripMenuItem();
            // Listed in both help menus: first in the older one, second in the newer one after
            // mmuOnlineUpdateCheck.
            mmuHelpHint = new System.Windows.Forms.ToolStripMenuItem();
            // The context-help caption switches with the skin, but mmuHelpContext_Click handles it
            // in both.
            mmuHelpContext = new System.Windows.Forms.ToolStripMenuItem();
            // The contents, index and glossary entries are attached only in the older skin.
            mmuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            mmuHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            // Wired to mmuInfoGlossary_Click, a handler named with the info prefix rather than the
            // help prefix used by its neighbours.
            mmuHelpGlossary = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepInfoVF = new System.Windows.Forms.ToolStripSeparator();
            // Wired to mmuInfoFile_Click, not a handler named after the item. It follows
            // mmuSepInfoVF in both skins.
            mmuInfoVF = new System.Windows.Forms.ToolStripMenuItem();
            mmuInfoAbbrev = new System.Windows.Forms.ToolStripMenuItem();
            // This entry has no handler. In the newer help menu it comes after the font-map item.
            mmuInfoMusic = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepInfoSoftware = new System.Windows.Forms.ToolStripSeparator();
            // The caption switches with the skin; mmuInfoSoftware_Click handles it in both.
            mmuInfoSoftware = new System.Windows.Forms.ToolStripMenuItem();
            // The credits entry is attached only in the older help menu.
            mmuInfoCredits = new System.Windows.Forms.ToolStripMenuItem();
            // Only the older skin uses this separator before the font-map item.
            mmuSepInfoFontMap = new System.Windows.Forms.ToolStripSeparator();
            // The caption is "&1" and there is no click handler. In the newer skin it sits between
            // mmuInfoAbbrev and mmuInfoMusic, with no separator before it.
            mmuInfoFontMap_0 = new System.Windows.Forms.ToolStripMenuItem();
            // Last top-level entry in both skin lists. Its subtree is the only one built outside
            // the skin branches, so it is the same for both skins.
            mmuTools = new System.Windows.Forms.ToolStripMenuItem();
            // The caption comes from cUI.NoRes instead of EncodeUI, as do many of the tools
            // captions below.
            mmuToolsExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            // Unlike its export partner, this Excel entry's caption goes through EncodeUI.
            mmuToolsImportFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsExportToXml = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsImportFromXml = new System.Windows.Forms.ToolStripMenuItem();
            // In the tools menu, this separator sets the download-package entry apart from the
            // four file-format entries.
            mmuSepToolsCreateDownload = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsCreateDownload = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepToolsAudioMain = new System.Windows.Forms.ToolStripSeparator();
            // Wired to mmuToolsAudioMain_Click, in a group of its own between two separators.
            mmuToolsAudioMain = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepToolsImportUI = new System.Windows.Forms.ToolStripSeparator();
            // The interface-import entry is handled by mmuToolsImportUI_Click, and its caption
            // uses EncodeUI.
            mmuToolsImportUI = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepToolsUrlConfigs = new System.Windows.Forms.ToolStripSeparator();
            // In the tools menu this entry sits after mmuSepToolsUrlConfigs and before
            // mmuToolsUrlConfigs, so that one separator heads both entries.
            mmuToolsInstallShieldScripts = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsUrlConfigs = new System.Windows.Forms.ToolStripMenuItem();
            // After this separator the tools menu holds only submenus: online, stats and lists,
            // vocabulary creation, media collections and test.
            mmuSepToolsDev = new System.Windows.Forms.ToolStripSeparator();
            // Parent of three entries, attached by the InitRange call just after the main tools
            // list.
            mmuToolsOnline = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsCreateUpdateInfo = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsRefreshWikiCpM = new System.Windows.Forms.ToolStripMenuItem();
            // The help-text entry gets no handler in this method.
            mmuToolsCreateHelp = new System.Windows.Forms.ToolStripMenuItem();
            // Parent of six entries, one of them a separator.
            mmuToolsStatsAndLists = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsSaveVFList = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsMedOverview = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsSetupStats = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepToolsStats = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsCountPhr = new System.Windows.Forms.ToolStripMenuItem();
            // The statistics entry gets a caption but no handler here.
            mmuToolsHapiStat = new System.Windows.Forms.ToolStripMenuItem();
            // This submenu has seventeen children, four of them separators, which makes it the
            // longest submenu under mmuTools.
            mmuToolsCreateVF = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsCreateDemo = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsCreateLVX = new System.Windows.Forms.ToolStripMenuItem();
            // This separator splits the demo and package entries from the three list and column
            // entries.
            mmuSepToolsCreate = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsCreateLemmaLists = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsCreateFreqCols = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsCreateTopicCol = new System.Windows.Forms.ToolStripMenuItem();
            // This separator introduces a pair of entries: the export to Excel, then the transfer
            // back.
            mmuSepToolsGruWoSents = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsGruWoSents = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsGruWoSentsTransfer = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepToolsEText = new System.Windows.Forms.ToolStripSeparator();
            // Unlike its neighbours, this entry's caption goes through EncodeUI, and it gets no
            // click handler.
            mmuToolsEText = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsAML = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsDecaleon = new System.Windows.Forms.ToolStripMenuItem();
            // This separator introduces three refresh entries, for installed, common and personal
            // files, each with its own handler.
            mmuSepToolsRefreshVF = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsRefreshInstalledVFs = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsRefreshCommonVFs = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsRefreshPersonalVFs = new System.Windows.Forms.ToolStripMenuItem();
            // Parent of twelve entries in four groups, three of the groups opened by separators.
            mmuToolsCreateMedColl = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsConvertBwMedColls = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsConvertMedRefsToUnicode = new System.Windows.Forms.ToolStripMenuItem();
            // The audio-list entry gets no handler in this method.
            mmuToolsAudioList = new System.Windows.Forms.ToolStripMenuItem();
            mmuSepToolsCreateMedCollPic = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsClipArtCreate = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsClipArtExtract = new System.Windows.Forms.ToolStripMenuItem();
            // This separator introduces three phonetic-table entries: two create tables and the
            // third reads one back.
            mmuSepToolsCreateMedCollPho = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsExistingIpa = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsMissingIpa = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsAddIpa = new System.Windows.Forms.ToolStripMenuItem();
            // This separator sets the grammar-info list apart as the last group of the
            // media-collection menu.
            mmuSepToolsCreateGrammarInfoList = new System.Windows.Forms.ToolStripSeparator();
            mmuToolsCreateGrammarInfoList = new System.Windows.Forms.ToolStripMenuItem();
            // Parent of four test entries, attached by the last InitRange call.
            mmuToolsTest = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsTestHapiFromIpa = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsTestPrintDoc = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsTestOnTheFly = new System.Windows.Forms.ToolStripMenuItem();
            mmuToolsTestCourse = new System.Windows.Forms.ToolStripMenuItem();
            // The two skins give different menu trees built from the same item objects. An item
            // can sit under one parent in one skin and under another parent, or nowhere, in the
            // other.
            if (gM.Skin.V4To6)
            {
                // The int array holds one entry per top-level menu, in the same order as the item
                // array. Here both have ten entries, and a new top-level menu needs an entry added
                // to each.
                InitRange(mnsMain, new int[]{100, 115, 112, 130, 175, 89, 94, 99, 64, 88} , 20,
                    
                    new[]{mmuFile, mmuEdit, mmuUnit, mmuSettings, mmuUser, mmuExtra, mmuOnline, mmuSymbol, mmuInfo, mmuTools}                    );
                
                // Children are given in display order, with separators placed inline between
                // groups. In this skin the file menu ends with the recently used list, seeded by
                // mmuLoadLast_0.
                InitRange(mmuFile, 221, 22,
                    mmuFileNew, mmuFileNewCopy, mmuLoad, mmuClose, mmuSepSaveAs, mmuSaveAs, mmuSepPrint,
                    mmuPrintCards, mmuPrintList, mmuSepImportExport, mmuImport, mmuExport, mmuSepEnd, mmuExit,
                    mmuSepLoadLast, mmuLoadLast_0                    );

                // In this skin the web and premium downloads sit at the top of the import menu.
                // The newer skin moves them into a separate download menu.
                InitRange(mmuImport, 425, 22, 
                    mmuImportWeb, mmuImportPremium, mmuImportExtract, mmuSepImportWeb, mmuImportVT_1, mmuImportVT_2,
                    mmuImportVT_3, mmuImportVT_4, mmuImportVT_5, mmuImportVT_6, mmuAdopt, mmuSepImportTextFile, 
                    mmuImportTextFile                    );

                // The export submenu has the same children in both skins.
                InitRange(mmuExport, 320, 22, 
                    mmuSmartAudio, mmuSmartMobile, mmuExportVF, mmuExportTextFile, mmuCompileMedia, mmuExportSwap               );

                // In this skin the edit menu is top level; the newer skin nests it inside the file
                // menu.
                InitRange(mmuEdit, 282, 22,
                    mmuEditVoc, mmuEditMedia, mmuEditStyle, mmuEditFileInfo, mmuSepEditMediaColls, mmuEditCreateMedColls,
                    mmuEditMediaColls, mmuEditGrammarInfo                    );

                // The tutorial entries share this menu with the unit entries, split by separators.
                InitRange(mmuUnit, 254, 22, 
                    mmuUnitStart, mmuUnitContinue, mmuSepTut, mmuTutNew, mmuTutUnit, mmuSepTutGiveUp, mmuTutGiveUp
                    );

                // Start-unit task entries come in three groups, and the last entry opens a further
                // submenu.
                InitRange(mmuUnitStart, 212, 22,
                    mmuUnitStartView, mmuUnitStartSuper, mmuUnitStartType, mmuSepUnitStart1, mmuUnitStartTrain,
                    mmuUnitStartConnect, mmuUnitStartDictation, mmuUnitStartMChoice, mmuUnitStartSpeak, 
                    mmuSepUnitStart2, mmuUnitStartMemo, mmuUnitStartSearch, mmuUnitStartCross, mmuUnitStartTraz                    );

                // This is the third menu level: file-independent task variants under
                // mmuUnitStartTraz.
                InitRange(mmuUnitStartTraz, 198, 22,
                    mmuUnitStartTrazTrain, mmuUnitStartTrazConnect, mmuUnitStartTrazDictation, mmuUnitStartTrazMChoice
                    );

                // Only this skin lists the printer entry, the status-bar toggle, the new-content
                // toggle and the upgrade toggle under settings.
                InitRange(mmuSettings, 292, 22,
                    mmuSettingsOptions, mmuSettingsPrinter, mmuSepSettingsOutput, mmuSettingsOutput, mmuSettingsTemplates, 
                    mmuSepSettingsSys, mmuSettingsSysLearn, mmuSettingsSysTut, mmuSepSettingsColors, mmuSettingsColors, 
                    mmuSepSettingsStatus, mmuSettingsNewCont, mmuSettingsStatus, mmuSettingsUpgradeToV7
                    );

                // Only this skin has the user-level submenu inside the user menu.
                InitRange(mmuUser, 317, 22,
                    mmuUserSettings, 
                    mmuUserLevel, mmuSepUserInfo, mmuUserInfo, mmuUserHallOfFame, mmuSepUserAccount, mmuUserAccount,
                    mmuUserDirys, mmuSepUserNetLicence, mmuUserNetLicence, mmuSepClearResults, mmuUserClearResults,
                    mmuSepChangeUser, mmuChangeUser
                    );

                // Four user levels; the suffixes 0 to 3 line up with the four captions set below.
                InitRange(mmuUserLevel, 202, 22,
                    mmuUserLevelL_0, mmuUserLevelL_1, mmuUserLevelL_2, mmuUserLevelL_3
                    );

                // The extra menu has a single child in both skins.
                InitRange(mmuExtra, 177, 22, 
                    mmuExtraDict
                    );

                // The online menu exists only in this skin. The newer skin moves most of its items
                // into the help menu.
                InitRange(mmuOnline, 412, 22,
                    mmuOnlineUpdateCheck, mmuOnlineUpdateHistory, mmuSepOnlineInternet, mmuOnlineInternet,
                    mmuOnlineForum, mmuSepOnlineOrder, mmuOnlineOrderFull, mmuOnlineOrderDemo, mmuOnlineOrderTest,
                    mmuOnlineOrderCoBi, mmuOnlineDownloadProfessional, mmuOnlineDownloadContent, mmuSepUrlConfig, mmuUrlConfig_0
                    );

                // The symbol menu is attached only in this skin. Its items carry the keyboard
                // shortcuts set below, so in the newer skin those shortcuts are not reachable
                // through this strip.
                InitRange(mmuSymbol, 126, 22,
                    mmuSymbolInfo, mmuSymbolDict, mmuSymbolCorrect, mmuSymbolEdit, mmuSepSymbol1, mmuSymbolBack, 
                    mmuSymbolPause, mmuSymbolIpaQU, mmuSymbolTextQU, mmuSymbolTextAN, mmuSymbolIpaAN, mmuSymbolInput,
                    mmuSymbolTranslation, mmuSymbolStat, mmuSymbolTrazFullScreen, mmuSymbolPrint, mmuSymbolSolve,
                    mmuSymbolTipps, mmuSymbolTipp, mmuSymbolOK, mmuSymbolCont, mmuSymbolUpload, mmuSymbolRefresh,
                    mmuSepSymbol2, mmuSymbolBook, mmuSymbolFullScreen, mmuSymbolUserLevel
                    );

                // The help and info menu ends with the font-map list, seeded by mmuInfoFontMap_0.
                InitRange(mmuInfo, 237, 22,
                    mmuHelpHint, mmuHelpContext, mmuHelpContents, mmuHelpIndex, mmuHelpGlossary
                    , mmuSepInfoVF, mmuInfoVF, mmuInfoAbbrev, mmuInfoMusic, mmuSepInfoSoftware, 
                    mmuInfoSoftware, mmuInfoCredits, mmuSepInfoFontMap, mmuInfoFontMap_0
                    );
            }
            else if (gM.Skin.V7)
            {
                // Six int entries go with six top-level menus, in matching order; keep the two
                // lists the same length. This skin has no separate edit, unit, online or symbol
                // menu.
                InitRange(mnsMain, new int[]{100, 130, 175, 130, 90, 88} , 20, mmuFile, mmuExtra, mmuUser, mmuSettings, 
                    mmuInfo, mmuTools);

                // In this skin the file menu takes in edit, print, export, download and import as
                // submenus. The recently used list and the load entry are not attached here.
                InitRange(mmuFile, 221, 22, 
                    mmuFileNew, mmuFileNewCopy, mmuSaveAs, mmuClose, mmuSepPrint, mmuEdit, mmuPrint, mmuExport,
                    mmuSepImportExport, mmuDownload, mmuImport, mmuSepEnd, mmuExit                    );
                
                // Same children as the older skin, but this menu is reached through the file menu
                // here.
                InitRange(mmuEdit, 282, 22,
                    mmuEditVoc, mmuEditMedia, mmuEditStyle, mmuEditFileInfo, mmuSepEditMediaColls, mmuEditCreateMedColls,
                    mmuEditMediaColls, mmuEditGrammarInfo                    );
                
                // The print submenu exists only in this skin and also holds the printer settings
                // entry, which leaves the settings menu.
                InitRange(mmuPrint, 221, 22,

                    mmuPrintCards, mmuPrintList, mmuSettingsPrinter                    );
                
                // Same export children as the older skin.
                InitRange(mmuExport, 320, 22, 

                    mmuSmartAudio, mmuSmartMobile, mmuExportVF, mmuExportTextFile, mmuCompileMedia, mmuExportSwap               );

                // Web and premium downloads get their own submenu in this skin.
                InitRange(mmuDownload, 425, 22, 
                    mmuImportWeb, mmuImportPremium
                    );

                // The rest of the import entries stay under mmuImport. The web and premium entries
                // have moved to mmuDownload, so they must not be listed here too.
                InitRange(mmuImport, 425, 22,
                    mmuImportExtract, mmuSepImportWeb, mmuImportVT_1, mmuImportVT_2,
                    mmuImportVT_3, mmuImportVT_4, mmuImportVT_5, mmuImportVT_6, mmuAdopt, mmuSepImportTextFile, 
                    mmuImportTextFile                    );

                // Same single child as the older skin, though the captions set below differ by
                // skin.
                InitRange(mmuExtra, 177, 22, 
                    mmuExtraDict
                    );

                // Same as the older user menu but without the user-level submenu.
                InitRange(mmuUser, 317, 22,
                    mmuUserSettings, mmuSepUserInfo, mmuUserInfo, mmuUserHallOfFame, mmuSepUserAccount, mmuUserAccount,
                    mmuUserDirys, mmuSepUserNetLicence, mmuUserNetLicence, mmuSepClearResults, mmuUserClearResults,
                    mmuSepChangeUser, mmuChangeUser
                    );

                // This skin drops the printer, status, new-content and upgrade entries from
                // settings.
                InitRange(mmuSettings, 292, 22,
                    mmuSettingsOptions, mmuSepSettingsOutput, mmuSettingsOutput, mmuSettingsTemplates, 
                    mmuSepSettingsSys, mmuSettingsSysLearn, mmuSettingsSysTut, mmuSepSettingsColors, mmuSettingsColors
                    );

                // V7: 'help' menu
                InitRange(mmuInfo, 237, 22,
                    mmuOnlineUpdateCheck, mmuHelpHint, mmuHelpContext, mmuOnlineForum, mmuSepOnlineInternet, 
                    mmuOnlineInternet, mmuOnlineUpdateHistory, mmuSepOnlineOrder, mmuOnlineOrderFull, 
                    mmuOnlineOrderDemo, mmuOnlineOrderTest, mmuOnlineOrderCoBi, mmuOnlineDownloadProfessional, 
                    mmuOnlineDownloadContent, mmuUrlConfig_0, mmuSepInfoVF, mmuInfoVF, mmuInfoAbbrev, mmuInfoFontMap_0,
                    mmuInfoMusic, mmuSepInfoSoftware, mmuInfoSoftware
                    );
            }
            else
            {
                // Reached only when neither skin flag is set. Nothing above has been attached in
                // that case, but the tools menu below is still built.
                gM.UnexpectedCase("");
            }
            
            // The tools tree is built the same way for every skin and is attached under mmuTools.
            // mmuTools is a top-level entry in both skin layouts.
            InitRange(mmuTools, 313, 22,
                mmuToolsExportToExcel, mmuToolsImportFromExcel, mmuToolsExportToXml, mmuToolsImportFromXml,
                mmuSepToolsCreateDownload, mmuToolsCreateDownload, mmuSepToolsAudioMain, mmuToolsAudioMain,
                mmuSepToolsImportUI, mmuToolsImportUI, mmuSepToolsUrlConfigs, mmuToolsInstallShieldScripts, 
                mmuToolsUrlConfigs, mmuSepToolsDev, mmuToolsOnline, mmuToolsStatsAndLists, mmuToolsCreateVF,
                mmuToolsCreateMedColl, mmuToolsTest                
                );
            
            // Submenus of mmuTools follow; each parent must already be created, which the block
            // above ensures.
            InitRange(mmuToolsOnline, 246, 22,
                mmuToolsCreateUpdateInfo, mmuToolsRefreshWikiCpM, mmuToolsCreateHelp                
                );

            // Stats and lists: two groups split by a separator.
            InitRange(mmuToolsStatsAndLists, 385, 22,
                mmuToolsSaveVFList, mmuToolsMedOverview, mmuToolsSetupStats, mmuSepToolsStats, mmuToolsCountPhr,
                mmuToolsHapiStat
                );

            // Vocabulary-creation tools, in four separated groups.
            InitRange(mmuToolsCreateVF, 343, 22,
                mmuToolsCreateDemo, mmuToolsCreateLVX, mmuSepToolsCreate, mmuToolsCreateLemmaLists, mmuToolsCreateFreqCols,
                mmuToolsCreateTopicCol, mmuSepToolsGruWoSents, mmuToolsGruWoSents, mmuToolsGruWoSentsTransfer,
                mmuSepToolsEText, mmuToolsEText, mmuToolsAML, mmuToolsDecaleon, mmuSepToolsRefreshVF,
                mmuToolsRefreshInstalledVFs, mmuToolsRefreshCommonVFs, mmuToolsRefreshPersonalVFs                
                );
            
            // Media-collection tools, grouped into conversion, clip art, phonetic tables and
            // grammar info.
            InitRange(mmuToolsCreateMedColl, 397, 22,
                mmuToolsConvertBwMedColls, mmuToolsConvertMedRefsToUnicode, mmuToolsAudioList,
                mmuSepToolsCreateMedCollPic, mmuToolsClipArtCreate, mmuToolsClipArtExtract,
                mmuSepToolsCreateMedCollPho, mmuToolsExistingIpa, mmuToolsMissingIpa, mmuToolsAddIpa,
                mmuSepToolsCreateGrammarInfoList, mmuToolsCreateGrammarInfoList
                );

            // Test entries for the grammar trainer, table printing and the other checks.
            InitRange(mmuToolsTest, 244, 22,
                mmuToolsTestHapiFromIpa, mmuToolsTestPrintDoc, mmuToolsTestOnTheFly, mmuToolsTestCourse
                );
            
            // Init Items
            // 
            // mmuFile
            // 
            Init(mmuFile, "mmuFile", gM.Skin.V7 ? EncodeUI("&Wortschatz§10231§") : EncodeUI("V+&datei§01687§"));
            // 
            // mmuFileNew
            // 
            Init(mmuFileNew, "mmuFileNew", EncodeUI("&Neu§01688§"), mmuFileNew_Click);
            // 
            // mmuFileNewCopy
            // 
            Init(mmuFileNewCopy, "mmuFileNewCopy", EncodeUI("Neu nach &Vorlage§08514§"), mmuFileNewCopy_Click);
            // File-new-from-template starts disabled; something outside this method has to enable
            // it.
            mmuFileNewCopy.Enabled = false;
            // 
            // mmuLoad
            // 
            Init(mmuLoad, "mmuLoad", EncodeUI("Ö&ffnen§01689§"));
            // 
            // mmuClose
            // 
            Init(mmuClose, "mmuClose", EncodeUI("S&chließen§01690§"), mmuClose_Click);
            // 
            // mmuSepSaveAs
            // 
            Init(mmuSepSaveAs, "mmuSepSaveAs");
            // 
            // mmuSaveAs
            // 
            Init(mmuSaveAs, "mmuSaveAs", EncodeUI("K&opie anfertigen§01691§"));
            // 
            // mmuSepPrint
            // 
            Init(mmuSepPrint, "mmuSepPrint");
            // 
            // mmuPrint
            // 
            Init(mmuPrint, "mmuPrint", EncodeUI("&Drucken§10232§"));
            // 
            // mmuPrintCards
            // 
            Init(mmuPrintCards, "mmuPrintCards", EncodeUI("V+&kärtchen drucken§01692§"));
            // 
            // mmuPrintList
            // 
            Init(mmuPrintList, "mmuPrintList", EncodeUI("V+liste &drucken§01693§"));
            // 
            // mmuSepImportExport
            // 
            Init(mmuSepImportExport, "mmuSepImportExport");
            // 
            // mmuDownload
            // 
            Init(mmuDownload, "mmuDownload", EncodeUI("&Download§10233§"));

            // 
            // mmuImport
            // 
            Init(mmuImport, "mmuImport", EncodeUI("&Importieren§01694§"));
            // 
            // mmuImportWeb
            // 
            Init(mmuImportWeb, "mmuImportWeb", EncodeUI("V+dateien von anderen Anwendern aus dem &Internet laden§09162§"), mmuImportWeb_Click);
            // 
            // mmuImportPremium
            // 
            Init(mmuImportPremium, "mmuImportPremium", EncodeUI("Premium-V+dateien aus dem Internet laden§09163§"), mmuImportPremium_Click, false);
            // 
            // mmuImportExtract
            // 
            Init(mmuImportExtract, "mmuImportExtract", EncodeUI("Download-Pakete (.lvx/.vc4)§09848§"));
            // 
            // mmuSepImportWeb
            // 
            Init(mmuSepImportWeb, "mmuSepImportWeb");
            // 
            // mmuImportVT_1
            // 
            Init(mmuImportVT_1, "mmuImportVT_1", EncodeUI("V+datei aus Version &1 (.voc)§01696§"));
            // 
            // mmuImportVT_2
            // 
            Init(mmuImportVT_2, "mmuImportVT_2", EncodeUI("V+datei aus Version &2 (.vt2)§01697§"));
            // 
            // mmuImportVT_3
            // 
            Init(mmuImportVT_3, "mmuImportVT_3", EncodeUI("V+datei aus Version &3 (.vt3)§01698§"));
            // 
            // mmuImportVT_4
            // 
            Init(mmuImportVT_4, "mmuImportVT_4", EncodeUI("V+datei aus Version &4 (.vt4)§07087§"));
            // 
            // mmuImportVT_5
            // 
            Init(mmuImportVT_5, "mmuImportVT_5", EncodeUI("V+datei aus Version &5 (.vt4)§09245§"));
            // 
            // mmuImportVT_6
            // 
            Init(mmuImportVT_6, "mmuImportVT_6", EncodeUI("V+datei aus Version &6 (.vt4)§10026§"));
            // 
            // mmuAdopt
            // 
            Init(mmuAdopt, "mmuAdopt", EncodeUI("V+datei der &aktuellen Version§08649§"));
            // 
            // mmuSepImportTextFile
            // 
            Init(mmuSepImportTextFile, "mmuSepImportTextFile");
            // 
            // mmuImportTextFile
            // 
            Init(mmuImportTextFile, "mmuImportTextFile", EncodeUI("&Textdatei einlesen (.txt)§01699§"));
            // 
            // mmuExport
            // 
            Init(mmuExport, "mmuExport", EncodeUI("&Exportieren§01700§"));
            // 
            // mmuSmartAudio
            // 
            Init(mmuSmartAudio, "mmuSmartAudio", EncodeUI("&Smart Audio (.mp3 / .wav)§01701§"));
            // 
            // mmuSmartMobile
            // 
            Init(mmuSmartMobile, "mmuSmartMobile", EncodeUI("Smart &Mobile (.jpg / .gif etc.)§08650§"));
            // 
            // mmuExportVF
            // 
            Init(mmuExportVF, "mmuExportVF", EncodeUI("In andere &V+datei§01702§"));
            // 
            // mmuExportTextFile
            // 
            Init(mmuExportTextFile, "mmuExportTextFile", EncodeUI("&Textdatei herstellen (.txt)§01703§"));
            // 
            // mmuCompileMedia
            // 
            Init(mmuCompileMedia, "mmuCompileMedia", EncodeUI("Media-Sammlung herstellen§01704§"));
            // 
            // mmuExportSwap
            // 
            Init(mmuExportSwap, "mmuExportSwap", EncodeUI("V&arianten durch Vertauschen herstellen§08515§"));
            // 
            // mmuSepEnd
            // 
            Init(mmuSepEnd, "mmuSepEnd");
            // 
            // mmuExit
            // 
            Init(mmuExit, "mmuExit", EncodeUI("&Beenden§01706§"), mmuExit_Click);
            // 
            // mmuSepLoadLast
            // 
            Init(mmuSepLoadLast, "mmuSepLoadLast");
            // 
            // mmuLoadLast_0
            // 
            Init(mmuLoadLast_0, "mmuLoadLast_0", "&1", mmuLoadLast_Click);
            // 
            // mmuEdit
            // 
            Init(mmuEdit, "mmuEdit", EncodeUI("&Bearbeiten§01707§"));
            // 
            // mmuEditVoc
            // 
            Init(mmuEditVoc, "mmuEditVoc", EncodeUI("&V+liste und Kapitel§01708§"), mmuEditVoc_Click);
            // 
            // mmuEditMedia
            // 
            Init(mmuEditMedia, "mmuEditMedia", EncodeUI("&Media-Dateien§06399§"));
            // 
            // mmuEditStyle
            // 
            Init(mmuEditStyle, "mmuEditStyle", EncodeUI("&Schriftstile§01709§"));
            // 
            // mmuEditFileInfo
            // 
            Init(mmuEditFileInfo, "mmuEditFileInfo", EncodeUI("&Einstellungen§01710§"));
            // 
            // mmuSepEditMediaColls
            // 
            Init(mmuSepEditMediaColls, "mmuSepEditMediaColls");
            // 
            // mmuEditCreateMedColls
            // 
            Init(mmuEditCreateMedColls, "mmuEditCreateMedColls", EncodeUI("Me&dia-Sammlungen erstellen§07742§"));
            // 
            // mmuEditMediaColls
            // 
            Init(mmuEditMediaColls, "mmuEditMediaColls", EncodeUI("Media-Sammlungen &bearbeiten§07743§"));
            // 
            // mmuEditGrammarInfo
            // 
            Init(mmuEditGrammarInfo, "mmuEditGrammarInfo", EncodeUI("&Grammatik vorsprechen§09878§"));
            // 
            // mmuUnit
            // 
            Init(mmuUnit, "mmuUnit", EncodeUI("&Trainieren§01711§"));
            // 
            // mmuUnitStart
            // 
            Init(mmuUnitStart, "mmuUnitStart", EncodeUI("&Lektion beginnen§06400§"));
            // The start-unit submenu starts disabled and needs enabling elsewhere before its task
            // entries can be reached.
            mmuUnitStart.Enabled = false;
            // 
            // mmuUnitStartView
            // 
            Init(mmuUnitStartView, "mmuUnitStartView", EncodeUI("&Ansehen§06401§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartSuper
            // 
            Init(mmuUnitStartSuper, "mmuUnitStartSuper", EncodeUI("&Superlearning§06402§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartType
            // 
            Init(mmuUnitStartType, "mmuUnitStartType", EncodeUI("&Tipp-Trainer§06403§"), mmuUnitStartOfTask_Click, false);
            // 
            // mmuSepUnitStart1
            // 
            Init(mmuSepUnitStart1, "mmuSepUnitStart1");
            // 
            // mmuUnitStartTrain
            // 
            Init(mmuUnitStartTrain, "mmuUnitStartTrain", EncodeUI("&Trainieren§06404§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartConnect
            // 
            Init(mmuUnitStartConnect, "mmuUnitStartConnect", EncodeUI("&Zuordnen§06405§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartDictation
            // 
            Init(mmuUnitStartDictation, "mmuUnitStartDictation", EncodeUI("&Diktat§06406§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartMChoice
            // 
            Init(mmuUnitStartMChoice, "mmuUnitStartMChoice", EncodeUI("&Multiple Choice§06407§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartSpeak
            // 
            Init(mmuUnitStartSpeak, "mmuUnitStartSpeak", EncodeUI("&Hören && Sprechen§08516§"), mmuUnitStartOfTask_Click, false);
            // 
            // mmuSepUnitStart2
            // 
            Init(mmuSepUnitStart2, "mmuSepUnitStart2");
            // 
            // mmuUnitStartMemo
            // 
            Init(mmuUnitStartMemo, "mmuUnitStartMemo", EncodeUI("M&emo§06409§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartSearch
            // 
            Init(mmuUnitStartSearch, "mmuUnitStartSearch", EncodeUI("S&uchrätsel§07687§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartCross
            // 
            Init(mmuUnitStartCross, "mmuUnitStartCross", EncodeUI("&Kreuzworträtsel§06410§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartTraz
            // 
            Init(mmuUnitStartTraz, "mmuUnitStartTraz", EncodeUI("&Vocatraz§09300§"));
            // 
            // mmuUnitStartTrazTrain
            // 
            Init(mmuUnitStartTrazTrain, "mmuUnitStartTrazTrain", EncodeUI("&Trainieren§09301§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartTrazConnect
            // 
            Init(mmuUnitStartTrazConnect, "mmuUnitStartTrazConnect", EncodeUI("&Zuordnen§09302§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartTrazDictation
            // 
            Init(mmuUnitStartTrazDictation, "mmuUnitStartTrazDictation", EncodeUI("&Diktat§09303§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitStartTrazMChoice
            // 
            Init(mmuUnitStartTrazMChoice, "mmuUnitStartTrazMChoice", EncodeUI("&Multiple Choice§09304§"), mmuUnitStartOfTask_Click);
            // 
            // mmuUnitContinue
            // 
            Init(mmuUnitContinue, "mmuUnitContinue", EncodeUI("Einzelne Lektion f&ortsetzen§01712§"), mmuUnitContinue_Click);
            // 
            // mmuSepTut
            // 
            Init(mmuSepTut, "mmuSepTut");
            // 
            // mmuTutNew
            // 
            Init(mmuTutNew, "mmuTutNew", EncodeUI("Tutorium &beginnen§01713§"), mmuTutNew_Click);
            // 
            // mmuTutUnit
            // 
            Init(mmuTutUnit, "mmuTutUnit", EncodeUI("Tutorium &fortsetzen§01714§"), mmuTutUnit_Click);
            // 
            // mmuSepTutGiveUp
            // 
            Init(mmuSepTutGiveUp, "mmuSepTutGiveUp");
            // 
            // mmuTutGiveUp
            // 
            Init(mmuTutGiveUp, "mmuTutGiveUp", EncodeUI("Tutorium aufgeben§08362§"), mmuTutGiveUp_Click, false);
            // 
            // mmuSettings
            // 
            Init(mmuSettings, "mmuSettings", "#");
            // 
            // mmuSettingsOptions
            // 
            Init(mmuSettingsOptions, "mmuSettingsOptions", "#", mmuOptions_Click);
            // 
            // mmuSettingsPrinter
            // 
            Init(mmuSettingsPrinter, "mmuSettingsPrinter", gM.Skin.V7 ? EncodeUI("Druckereinstellungen§10235§") : EncodeUI("&Drucker§01717§"));
            // 
            // mmuSepSettingsOutput
            // 
            Init(mmuSepSettingsOutput, "mmuSepSettingsOutput");
            // 
            // mmuSettingsOutput
            // 
            Init(mmuSettingsOutput, "mmuSettingsOutput", EncodeUI("&Ausgabeformate§01718§"));
            // 
            // mmuSettingsTemplates
            // 
            Init(mmuSettingsTemplates, "mmuSettingsTemplates", EncodeUI("Tastatur-&Schablonen§01719§"));
            // 
            // mmuSepSettingsSys
            // 
            Init(mmuSepSettingsSys, "mmuSepSettingsSys");
            // 
            // mmuSettingsSysLearn
            // 
            Init(mmuSettingsSysLearn, "mmuSettingsSysLearn", EncodeUI("&Lernsysteme§01720§"));
            // 
            // mmuSettingsSysTut
            // 
            Init(mmuSettingsSysTut, "mmuSettingsSysTut", EncodeUI("&Tutorsysteme§01721§"));
            // 
            // mmuSepSettingsColors
            // 
            Init(mmuSepSettingsColors, "mmuSepSettingsColors");
            // 
            // mmuSettingsColors
            // 
            Init(mmuSettingsColors, "mmuSettingsColors", EncodeUI("&Farben§06411§"));
            // 
            // mmuSepSettingsStatus
            // 
            Init(mmuSepSettingsStatus, "mmuSepSettingsStatus");
            // 
            // mmuSettingsNewCont
            // 
            Init(mmuSettingsNewCont, "mmuSettingsNewCont", EncodeUI("'Lerninhalte &hinzufügen' anzeigen§08123§"), mmuSettingsNewCont_Click);
            // 
            // mmuSettingsUpgradeToV7
            // 
            Init(mmuSettingsUpgradeToV7, "mmuSettingsUpgradeToV7", EncodeUI("Upgradeangebot anzeigen§10359§"), mmuSettingsUpgradeToV7_Click);
            // The new-content and upgrade toggles start checked; their click handlers are wired in
            // the Init calls just above.
            mmuSettingsNewCont.Checked = true;
            // CheckState is set to match Checked as well, so code that reads either property sees
            // the toggle on before any click.
            mmuSettingsNewCont.CheckState = System.Windows.Forms.CheckState.Checked;
            // The upgrade toggle also starts on. In the newer skin it is never attached, so this
            // start state is not shown there.
            mmuSettingsUpgradeToV7.Checked = true;
            // The same pairing of Checked and CheckState as for the new-content toggle.
            mmuSettingsUpgradeToV7.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // mmuSettingsStatus
            // 
            Init(mmuSettingsStatus, "mmuSettingsStatus", EncodeUI("Status&zeile anzeigen§01722§"), mmuSettingsStatus_Click);
            // The status-bar toggle also starts checked.
            mmuSettingsStatus.Checked = true;
            // CheckState is set to match Checked, as for the two toggles above. All three toggles
            // are listed only in the older settings menu.
            mmuSettingsStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // mmuUser
            // 
            Init(mmuUser, "mmuUser", EncodeUI("&Anwender {{Singular}}§07433§"));
            // 
            // mmuUserSettings
            // 
            Init(mmuUserSettings, "mmuUserSettings", gM.Skin.V7 ? EncodeUI("&Anwendereinstellungen§10236§") : EncodeUI("Name, &Sprache, Farbschema, Passwort§07434§"), mmuUserSettings_Click);
            // 
            // mmuUserLevel
            // 
            Init(mmuUserLevel, "mmuUserLevel", EncodeUI("Anwendermodus§07435§"));
            // 
            // mmuUserLevelL_0
            // 
            Init(mmuUserLevelL_0, "mmuUserLevelL_0", EncodeUI("Basis-Modus§08361§"), mmuUserLevelL_Click);
            // 
            // mmuUserLevelL_1
            // 
            Init(mmuUserLevelL_1, "mmuUserLevelL_1", EncodeUI("Einsteigermodus§07436§"), mmuUserLevelL_Click);
            // 
            // mmuUserLevelL_2
            // 
            Init(mmuUserLevelL_2, "mmuUserLevelL_2", EncodeUI("Normalmodus§07437§"), mmuUserLevelL_Click);
            // 
            // mmuUserLevelL_3
            // 
            Init(mmuUserLevelL_3, "mmuUserLevelL_3", EncodeUI("Expertenmodus§07438§"), mmuUserLevelL_Click);
            // 
            // mmuSepUserInfo
            // 
            Init(mmuSepUserInfo, "mmuSepUserInfo");
            // 
            // mmuUserInfo
            // 
            Init(mmuUserInfo, "mmuUserInfo", EncodeUI("Persönliche &Lernstatistik§01725§"), mmuUserInfo_Click);
            // 
            // mmuUserHallOfFame
            // 
            Init(mmuUserHallOfFame, "mmuUserHallOfFame", EncodeUI("&Bestenliste aller Anwender§01726§"), mmuUserHallOfFame_Click);
            // 
            // mmuSepUserAccount
            // 
            Init(mmuSepUserAccount, "mmuSepUserAccount");
            // 
            // mmuUserAccount
            // 
            Init(mmuUserAccount, "mmuUserAccount", gM.Skin.V7 ? EncodeUI("Daten sichern und übertragen§10237§") : EncodeUI("Benutzer&konto§01727§"));
            // 
            // mmuUserDirys
            // 
            Init(mmuUserDirys, "mmuUserDirys", EncodeUI("Verwendete Datei&ordner§01747§"), mmuInfoDirys_Click);
            // 
            // mmuSepUserNetLicence
            // 
            Init(mmuSepUserNetLicence, "mmuSepUserNetLicence");
            // 
            // mmuUserNetLicence
            // 
            Init(mmuUserNetLicence, "mmuUserNetLicence", EncodeUI("&Netzwerk-Lizenz§01729§"));
            // 
            // mmuSepClearResults
            // 
            Init(mmuSepClearResults, "mmuSepClearResults");
            // 
            // mmuUserClearResults
            // 
            Init(mmuUserClearResults, "mmuUserClearResults", EncodeUI("Lernergebnisse l&öschen§01728§"), mmuUserClearResults_Click);
            // 
            // mmuSepChangeUser
            // 
            Init(mmuSepChangeUser, "mmuSepChangeUser");
            // 
            // mmuChangeUser
            // 
            Init(mmuChangeUser, "mmuChangeUser", EncodeUI("Anderer An&wender§01705§"), mmuChangeUser_Click);
            // 
            // mmuExtra
            // 
            Init(mmuExtra, "mmuExtra", gM.Skin.V7 ? EncodeUI("W&örterbuch§10238§") : EncodeUI("E&xtras§01723§"));
            // 
            // mmuExtraDict
            // 
            Init(mmuExtraDict, "mmuExtraDict", gM.Skin.V7 ? EncodeUI("&Nachschlagen§10239§") : EncodeUI("&Wörterbuch§01724§"), mmuExtraDict_Click);
            // 
            // mmuOnline
            // 
            Init(mmuOnline, "mmuOnline", EncodeUI("&Online§07439§"));
            // 
            // mmuOnlineUpdateCheck
            // 
            Init(mmuOnlineUpdateCheck, "mmuOnlineUpdateCheck", EncodeUI("&Update suchen und installieren§01730§"));
            // 
            // mmuOnlineUpdateHistory
            // 
            Init(mmuOnlineUpdateHistory, "mmuOnlineUpdateHistory", EncodeUI("&Versionsgeschichte der Updates§01731§"));
            // 
            // mmuSepOnlineInternet
            // 
            Init(mmuSepOnlineInternet, "mmuSepOnlineInternet");
            // 
            // mmuOnlineInternet
            // 
            Init(mmuOnlineInternet, "mmuOnlineInternet", EncodeUI("&V+trainer im Internet§01746§"), mmuOnlineInternet_Click);
            // 
            // mmuOnlineForum
            // 
            Init(mmuOnlineForum, "mmuOnlineForum", EncodeUI("V+trainer-&Forum§06412§"), mmuOnlineForum_Click);
            // 
            // mmuSepOnlineOrder
            // 
            Init(mmuSepOnlineOrder, "mmuSepOnlineOrder");
            // 
            // mmuOnlineOrderFull
            // 
            Init(mmuOnlineOrderFull, "mmuOnlineOrderFull", gM.Skin.V7 ? EncodeUI("Weitere Sprachpakete§10240§") : EncodeUI("Weitere Sprachen bestellen / downloaden§01739§"),  mmuOnlineOrderFull_Click, false);
            // 
            // mmuOnlineOrderDemo
            // 
            Init(mmuOnlineOrderDemo, "mmuOnlineOrderDemo", EncodeUI("Vollversion bestellen / downloaden§01742§"), mmuOnlineOrderDemo_Click, false, true);
            // 
            // mmuOnlineOrderTest
            // 
            Init(mmuOnlineOrderTest, "mmuOnlineOrderTest", EncodeUI("Vollversion downloaden ...§07440§"));
            // 
            // mmuOnlineOrderCoBi
            // 
            Init(mmuOnlineOrderCoBi, "mmuOnlineOrderCoBi", EncodeUI("Jetzt zum Vorzugspreis bestellen!§06413§"), mmuOnlineOrderCoBi_Click, false, true);
            // 
            // mmuOnlineDownloadProfessional
            // 
            Init(mmuOnlineDownloadProfessional, "mmuOnlineDownloadProfessional", EncodeUI("V+trainer Professional-Upgrade kaufen und downloaden§08125§"), mmuOnlineDownloadProfessional_Click, false);
            // 
            // mmuOnlineDownloadContent
            // 
            Init(mmuOnlineDownloadContent, "mmuOnlineDownloadContent", EncodeUI("Lernwortschätze kaufen und downloaden§08124§"), mmuOnlineDownloadContent_Click, false);
            // 
            // mmuSepUrlConfig
            // 
            Init(mmuSepUrlConfig, "mmuSepUrlConfig");
            // 
            // mmuUrlConfig_0
            // 
            Init(mmuUrlConfig_0, "mmuUrlConfig_0", "1", mmuUrlConfig_Click);
            // 
            // mmuSymbol
            // 
            Init(mmuSymbol, "mmuSymbol", EncodeUI("S&ymbol§09737§"));
            // 
            // mmuSymbolInfo
            // 
            Init(mmuSymbolInfo, "mmuSymbolInfo", "#",mmuSymbolInfo_Click, false);
            // Symbol entries have "#" as caption and get keyboard shortcuts here. This works only
            // while the symbol menu is attached, which is the older skin only.
            mmuSymbolInfo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
            // 
            // mmuSymbolDict
            // 
            Init(mmuSymbolDict, "mmuSymbolDict", "#",mmuSymbolDict_Click, false);
            // Ctrl+D goes to the dictionary symbol entry.
            mmuSymbolDict.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
            // 
            // mmuSymbolCorrect
            // 
            Init(mmuSymbolCorrect, "mmuSymbolCorrect", "#", mmuSymbolCorrect_Click, false);
            // Ctrl+E is set on the correct symbol entry.
            mmuSymbolCorrect.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
            // 
            // mmuSymbolEdit
            // 
            Init(mmuSymbolEdit, "mmuSymbolEdit", "#", mmuSymbolEdit_Click, false);
            // Ctrl+E is also set on the edit symbol entry, so the same shortcut is held by two
            // entries.
            mmuSymbolEdit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
            // 
            // mmuSepSymbol1
            // 
            Init(mmuSepSymbol1, "mmuSepSymbol1");
            // 
            // mmuSymbolBack
            // 
            Init(mmuSymbolBack, "mmuSymbolBack", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolPause
            // 
            Init(mmuSymbolPause, "mmuSymbolPause", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolIpaQU
            // 
            Init(mmuSymbolIpaQU, "mmuSymbolIpaQU", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolTextQU
            // 
            Init(mmuSymbolTextQU, "mmuSymbolTextQU", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolTextAN
            // 
            Init(mmuSymbolTextAN, "mmuSymbolTextAN", "#",mmuSymbolGen_Click, false);
            // 
            // mmuSymbolIpaAN
            // 
            Init(mmuSymbolIpaAN, "mmuSymbolIpaAN", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolInput
            // 
            Init(mmuSymbolInput, "mmuSymbolInput", "#",mmuSymbolGen_Click, false);
            // 
            // mmuSymbolTranslation
            // 
            Init(mmuSymbolTranslation, "mmuSymbolTranslation", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolStat
            // 
            Init(mmuSymbolStat, "mmuSymbolStat", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolTrazFullScreen
            // 
            Init(mmuSymbolTrazFullScreen, "mmuSymbolTrazFullScreen", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSymbolPrint
            // 
            Init(mmuSymbolPrint, "mmuSymbolPrint", "#",mmuSymbolGen_Click, false);
            // Ctrl+P goes to the print symbol entry, which uses the shared mmuSymbolGen_Click
            // handler.
            mmuSymbolPrint.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            // 
            // mmuSymbolSolve
            // 
            Init(mmuSymbolSolve, "mmuSymbolSolve", "#",mmuSymbolGen_Click, false);
            // 
            // mmuSymbolTipps
            // 
            Init(mmuSymbolTipps, "mmuSymbolTipps", "#",mmuSymbolGen_Click, false);
            // Ctrl+J sits on the plural tips entry, and its neighbour takes Ctrl+I. Both tip
            // entries can be reached from the keyboard while the symbol menu is attached, and both
            // go to mmuSymbolGen_Click.
            mmuSymbolTipps.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J;
            // 
            // mmuSymbolTipp
            // 
            Init(mmuSymbolTipp, "mmuSymbolTipp", "#", mmuSymbolGen_Click, false);
            // Ctrl+I, the second of the two tip shortcuts.
            mmuSymbolTipp.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
            // 
            // mmuSymbolOK
            // 
            Init(mmuSymbolOK, "mmuSymbolOK", "#",mmuSymbolGen_Click, false);
            // 
            // mmuSymbolCont
            // 
            Init(mmuSymbolCont, "mmuSymbolCont", "#",mmuSymbolGen_Click, false);
            // 
            // mmuSymbolUpload
            // 
            Init(mmuSymbolUpload, "mmuSymbolUpload", "#",mmuSymbolGen_Click, false);
            // 
            // mmuSymbolRefresh
            // 
            Init(mmuSymbolRefresh, "mmuSymbolRefresh", "#", mmuSymbolGen_Click, false);
            // 
            // mmuSepSymbol2
            // 
            Init(mmuSepSymbol2, "mmuSepSymbol2");
            // 
            // mmuSymbolBook
            // 
            Init(mmuSymbolBook, "mmuSymbolBook", "#",mmuSymbolBook_Click, false);
            // Ctrl+B goes to the book entry, which has its own handler instead of the shared one.
            mmuSymbolBook.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
            // 
            // mmuSymbolFullScreen
            // 
            Init(mmuSymbolFullScreen,"mmuSymbolFullScreen", "#",mmuSymbolFullScreen_Click, false);
            // Ctrl+F goes to the full-screen entry.
            mmuSymbolFullScreen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            // 
            // mmuSymbolUserLevel
            // 
            Init(mmuSymbolUserLevel, "mmuSymbolUserLevel", "#",mmuSymbolUserLevel_Click, false);
            // Ctrl+U goes to the user-level symbol entry.
            mmuSymbolUserLevel.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U;
            // 
            // mmuInfo
            // 
            Init(mmuInfo, "mmuInfo", gM.Skin.V7 ? EncodeUI("&Hilfe§10241§") : EncodeUI("&?§01732§"));
            // 
            // mmuHelpHint
            // 
            Init(mmuHelpHint, "mmuHelpHint", EncodeUI("&Kurzinfo zum Kontext§10360§"), mmuHelpHint_Click);
            // 
            // mmuHelpContext
            // 
            Init(mmuHelpContext, "mmuHelpContext", gM.Skin.V7 ? EncodeUI("V+trainer-&Hilfe§10242§") : EncodeUI("Kontextbezogene &Hilfe§01733§"), mmuHelpContext_Click);
            // 
            // mmuHelpContents
            // 
            Init(mmuHelpContents, "mmuHelpContents", EncodeUI("&Inhalt§01734§"), mmuHelpContents_Click);
            // 
            // mmuHelpIndex
            // 
            Init(mmuHelpIndex, "mmuHelpIndex", EncodeUI("Index und &Suchen§01735§"), mmuHelpIndex_Click);
            // 
            // mmuHelpGlossary
            // 
            Init(mmuHelpGlossary, "mmuHelpGlossary", EncodeUI("&Glossar§06037§"), mmuInfoGlossary_Click);
            // 
            // mmuSepInfoVF
            // 
            Init(mmuSepInfoVF, "mmuSepInfoVF");
            // 
            // mmuInfoVF
            // 
            Init(mmuInfoVF, "mmuInfoVF", EncodeUI("V+datei - I&nfo§01736§"), mmuInfoFile_Click, false);
            // 
            // mmuInfoAbbrev
            // 
            Init(mmuInfoAbbrev, "mmuInfoAbbrev", EncodeUI("V+datei - &Abkürzungen§01737§"), mmuInfoAbbrev_Click, false);
            // 
            // mmuInfoMusic
            // 
            Init(mmuInfoMusic, "mmuInfoMusic", EncodeUI("&Musikstück§01738§"));
            // 
            // mmuSepInfoSoftware
            // 
            Init(mmuSepInfoSoftware, "mmuSepInfoSoftware");
            // 
            // mmuInfoSoftware
            // 
            Init(mmuInfoSoftware, "mmuInfoSoftware", gM.Skin.V7 ? EncodeUI("Versionshinweise§10243§") : EncodeUI("Inf&o zum+V+trainer§01748§"), mmuInfoSoftware_Click);
            // 
            // mmuInfoCredits
            // 
            Init(mmuInfoCredits, "mmuInfoCredits", EncodeUI("&Danksagungen§01749§"), mmuInfoCredits_Click);
            // 
            // mmuSepInfoFontMap
            // 
            Init(mmuSepInfoFontMap, "mmuSepInfoFontMap");
            // 
            // mmuInfoFontMap_0
            // 
            Init(mmuInfoFontMap_0, "mmuInfoFontMap_0", "&1");
            // 
            // mmuTools
            // 
            Init(mmuTools, "mmuTools", EncodeUI("Tools§01750§"));
            // 
            // mmuToolsExportToExcel
            // 
            Init(mmuToolsExportToExcel, "mmuToolsExportToExcel", cUI.NoRes("Vokabeldatei nach Excel &exportieren"), mmuToolsExportToExcel_Click);
            // 
            // mmuToolsImportFromExcel
            // 
            Init(mmuToolsImportFromExcel, "mmuToolsImportFromExcel", EncodeUI("&V+datei aus Excel importieren§01751§"), mmuToolsImportFromExcel_Click);
            // 
            // mmuToolsExportToXml
            // 
            Init(mmuToolsExportToXml, "mmuToolsExportToXml", EncodeUI("XML-V+datei exportieren§08517§"), mmuToolsExportToXml_Click, false);
            // 
            // mmuToolsImportFromXml
            // 
            Init(mmuToolsImportFromXml, "mmuToolsImportFromXml", EncodeUI("&XML-V+datei importieren§08518§"), mmuToolsImportFromXml_Click, false);
            // 
            // mmuSepToolsCreateDownload
            // 
            Init(mmuSepToolsCreateDownload, "mmuSepToolsCreateDownload");
            // 
            // mmuToolsCreateDownload
            // 
            Init(mmuToolsCreateDownload, "mmuToolsCreateDownload", EncodeUI("Download-Paket erstellen§08126§"), mmuToolsCreateDownload_Click, false);
            // 
            // mmuSepToolsAudioMain
            // 
            Init(mmuSepToolsAudioMain, "mmuSepToolsAudioMain");
            // 
            // mmuToolsAudioMain
            // 
            Init(mmuToolsAudioMain, "mmuToolsAudioMain", EncodeUI("Vertonungen herstellen§06416§"), mmuToolsAudioMain_Click, false);
            // 
            // mmuSepToolsImportUI
            // 
            Init(mmuSepToolsImportUI, "mmuSepToolsImportUI");
            // 
            // mmuToolsImportUI
            // 
            Init(mmuToolsImportUI, "mmuToolsImportUI", EncodeUI("&Benutzeroberfläche importieren§05998§"), mmuToolsImportUI_Click);
            // 
            // mmuSepToolsUrlConfigs
            // 
            Init(mmuSepToolsUrlConfigs, "mmuSepToolsUrlConfigs");
            // 
            // mmuToolsInstallShieldScripts
            // 
            Init(mmuToolsInstallShieldScripts, "mmuToolsInstallShieldScripts", cUI.NoRes("InstallShield-Skripte erstellen"), mmuToolsInstallShieldScripts_Click, false);
            // 
            // mmuToolsUrlConfigs
            // 
            Init(mmuToolsUrlConfigs, "mmuToolsUrlConfigs", EncodeUI("Setup-Konfigurationsdateien erstellen§09099§"), mmuToolsUrlConfigs_Click, false);
            // 
            // mmuSepToolsDev
            // 
            Init(mmuSepToolsDev, "mmuSepToolsDev");
            // 
            // mmuToolsOnline
            // 
            Init(mmuToolsOnline, "mmuToolsOnline", cUI.NoRes("Online"));
            // 
            // mmuToolsCreateUpdateInfo
            // 
            Init(mmuToolsCreateUpdateInfo, "mmuToolsCreateUpdateInfo", cUI.NoRes("Update-Info erstellen"), mmuToolsCreateUpdateInfo_Click);
            // 
            // mmuToolsRefreshWikiCpM
            // 
            Init(mmuToolsRefreshWikiCpM, "mmuToolsRefreshWikiCpM", cUI.NoRes("Vokipedia-CpM aktualisieren"), mmuToolsRefreshWikiCpM_Click, false); 
            // 
            // mmuToolsCreateHelp
            // 
            Init(mmuToolsCreateHelp, "mmuToolsCreateHelp", cUI.NoRes("HTML-Hilfetext erstellen")); 
            // 
            // mmuToolsStatsAndLists
            // 
            Init(mmuToolsStatsAndLists, "mmuToolsStatsAndLists", cUI.NoRes("Statistik und Listen"));
            // 
            // mmuToolsSaveVFList
            // 
            Init(mmuToolsSaveVFList, "mmuToolsSaveVFList", cUI.NoRes("Übersicht über V+dateien erstellen"), mmuToolsSaveVFList_Click);
            // 
            // mmuToolsMedOverview
            // 
            Init(mmuToolsMedOverview, "mmuToolsMedOverview", cUI.NoRes("Übersicht über Media-Sammlungen erstellen"), mmuToolsMedOverview_Click);
            // 
            // mmuToolsSetupStats
            // 
            Init(mmuToolsSetupStats, "mmuToolsSetupStats", cUI.NoRes("Vokabel- und Media-Statistik für Setup-Pakete erstellen"), mmuToolsSetupStats_Click, false);
            // 
            // mmuSepToolsStats
            // 
            Init(mmuSepToolsStats, "mmuSepToolsStats");
            // 
            // mmuToolsCountPhr
            // 
            Init(mmuToolsCountPhr, "mmuToolsCountPhr", cUI.NoRes("&Sätze zählen"), mmuToolsCountPhr_Click);
            // 
            // mmuToolsHapiStat
            // 
            Init(mmuToolsHapiStat, "mmuToolsHapiStat", cUI.NoRes("Hapi-Statistik erstellen"));
            // 
            // mmuToolsCreateVF
            // 
            Init(mmuToolsCreateVF, "mmuToolsCreateVF", cUI.NoRes("Wortschatzerstellung"));
            // 
            // mmuToolsCreateDemo
            // 
            Init(mmuToolsCreateDemo, "mmuToolsCreateDemo", cUI.NoRes("Demo-V+dateien erstellen"), mmuToolsCreateDemo_Click, false);
            // 
            // mmuToolsCreateLVX
            // 
            Init(mmuToolsCreateLVX, "mmuToolsCreateLVX", cUI.NoRes(".lvx-Pakete für in mind erstellen"), mmuToolsCreateLVX_Click, false);
            // 
            // mmuSepToolsCreate
            // 
            Init(mmuSepToolsCreate, "mmuSepToolsCreate");
            // 
            // mmuToolsCreateLemmaLists
            // 
            Init(mmuToolsCreateLemmaLists, "mmuToolsCreateLemmaLists", cUI.NoRes("Lemmalisten aus V+dateien erstellen"), mmuToolsCreateLemmaLists_Click, false);
            // 
            // mmuToolsCreateFreqCols
            // 
            Init(mmuToolsCreateFreqCols, "mmuToolsCreateFreqCols", cUI.NoRes("Häufigkeitsspalten erstellen"), mmuToolsCreateFreqCols_Click, false);
            // 
            // mmuToolsCreateTopicCol
            // 
            Init(mmuToolsCreateTopicCol, "mmuToolsCreateTopicCol", cUI.NoRes("Themenspalte erstellen"), mmuToolsCreateTopicCol_Click, false);
            // 
            // mmuSepToolsGruWoSents
            // 
            Init(mmuSepToolsGruWoSents, "mmuSepToolsGruWoSents");
            // 
            // mmuToolsGruWoSents
            // 
            Init(mmuToolsGruWoSents, "mmuToolsGruWoSents", cUI.NoRes("GruWos für Satzabgleich nach Excel exportieren"), mmuToolsGruWoSents_Click, false);
            // 
            // mmuToolsGruWoSentsTransfer
            // 
            Init(mmuToolsGruWoSentsTransfer, "mmuToolsGruWoSentsTransfer", cUI.NoRes("GruWo-Satzabgleich durchführen"), mmuToolsGruWoSentsTransfer_Click, false);
            // 
            // mmuSepToolsEText
            // 
            Init(mmuSepToolsEText, "mmuSepToolsEText");
            // 
            // mmuToolsEText
            // 
            Init(mmuToolsEText, "mmuToolsEText", EncodeUI("E-Text in V+datei umwandeln§07088§"));
            // 
            // mmuToolsAML
            // 
            Init(mmuToolsAML, "mmuToolsAML", cUI.NoRes("AML-Wortschätze importieren"), mmuToolsAML_Click, false);
            // 
            // mmuToolsDecaleon
            // 
            Init(mmuToolsDecaleon, "mmuToolsDecaleon", cUI.NoRes("DecaleonPlus-Wortschätze importieren"), mmuToolsDecaleon_Click, false);
            // 
            // mmuSepToolsRefreshVF
            // 
            Init(mmuSepToolsRefreshVF, "mmuSepToolsRefreshVF");
            // 
            // mmuToolsRefreshInstalledVFs
            // 
            Init(mmuToolsRefreshInstalledVFs, "mmuToolsRefreshInstalledVFs", cUI.NoRes("Alle mitgelieferten V+dateien aktualisieren"), mmuToolsRefreshInstalledVFs_Click, false);
            // 
            // mmuToolsRefreshCommonVFs
            // 
            Init(mmuToolsRefreshCommonVFs, "mmuToolsRefreshCommonVFs", cUI.NoRes("Alle öffentlichen V+dateien aktualisieren"), mmuToolsRefreshCommonVFs_Click, false);
            // 
            // mmuToolsRefreshPersonalVFs
            // 
            Init(mmuToolsRefreshPersonalVFs, "mmuToolsRefreshPersonalVFs", cUI.NoRes("Alle persönlichen V+dateien aktualisieren"), mmuToolsRefreshPersonalVFs_Click, false);
            // 
            // mmuToolsCreateMedColl
            // 
            Init(mmuToolsCreateMedColl, "mmuToolsCreateMedColl", cUI.NoRes("Media-Sammlungen erstellen"));
            // 
            // mmuToolsConvertBwMedColls
            // 
            Init(mmuToolsConvertBwMedColls, "mmuToolsConvertBwMedColls", cUI.NoRes("Altsprachliche Mediasammlungen umwandeln"), mmuToolsConvertBwMedColls_Click, false);
            // 
            // mmuToolsConvertMedRefsToUnicode
            // 
            Init(mmuToolsConvertMedRefsToUnicode, "mmuToolsConvertMedRefsToUnicode", cUI.NoRes("Altsprachliche Mediaverweise umwandeln"), mmuToolsConvertMedRefsToUnicode_Click, false);
            // 
            // mmuToolsAudioList
            // 
            Init(mmuToolsAudioList, "mmuToolsAudioList", cUI.NoRes("&Audio-Dateien zu Textdatei zusammenstellen"));
            // 
            // mmuSepToolsCreateMedCollPic
            // 
            Init(mmuSepToolsCreateMedCollPic, "mmuSepToolsCreateMedCollPic");
            // 
            // mmuToolsClipArtCreate
            // 
            Init(mmuToolsClipArtCreate, "mmuToolsClipArtCreate", cUI.NoRes("ClipArt zu Media-Sammlung zusammenfassen"), mmuToolsClipArtCreate_Click);
            // 
            // mmuToolsClipArtExtract
            // 
            Init(mmuToolsClipArtExtract, "mmuToolsClipArtExtract", cUI.NoRes("ClipArt-Auswahl extrahieren"), mmuToolsClipArtExtract_Click);
            // 
            // mmuSepToolsCreateMedCollPho
            // 
            Init(mmuSepToolsCreateMedCollPho, "mmuSepToolsCreateMedCollPho");
            // 
            // mmuToolsExistingIpa
            // 
            Init(mmuToolsExistingIpa, "mmuToolsExistingIpa", cUI.NoRes("LSPhonetic-Tabelle bestehender Transkriptionen erstellen"), mmuToolsExistingIpa_Click, false);
            // 
            // mmuToolsMissingIpa
            // 
            Init(mmuToolsMissingIpa, "mmuToolsMissingIpa", cUI.NoRes("LSPhonetic-Tabelle fehlender Transkriptionen erstellen"), mmuToolsMissingIpa_Click, false);
            // 
            // mmuToolsAddIpa
            // 
            Init(mmuToolsAddIpa, "mmuToolsAddIpa", cUI.NoRes("LSPhonetic-Tabelle fehlender Transkriptionen einlesen"), mmuToolsAddIpa_Click, false);
            // 
            // mmuSepToolsCreateGrammarInfoList
            // 
            Init(mmuSepToolsCreateGrammarInfoList, "mmuSepToolsCreateGrammarInfoList");
            // 
            // mmuToolsCreateGrammarInfoList
            // 
            Init(mmuToolsCreateGrammarInfoList, "mmuToolsCreateGrammarInfoList", cUI.NoRes("Liste fehlender Grammatik-Info-Texte erstellen"), mmuToolsCreateGrammarInfoList_Click, false);
            // 
            // mmuToolsTest
            // 
            Init(mmuToolsTest, "mmuToolsTest", cUI.NoRes("Test"));
            // 
            // mmuToolsTestHapiFromIpa
            // 
            Init(mmuToolsTestHapiFromIpa, "mmuToolsTestHAPIFromIpa", cUI.NoRes("HAPI From IPA testen"), mmuToolsTestHapiFromIpa_Click, false);
            // 
            // mmuToolsTestPrintDoc
            // 
            Init(mmuToolsTestPrintDoc, "mmuToolsTestPrintDoc", cUI.NoRes("Drucken von Tabellen testen"), mmuToolsTestPrintDoc_Click, false);
            // 
            // mmuToolsTestOnTheFly
            // 
            Init(mmuToolsTestOnTheFly, "mmuToolsTestOnTheFly", cUI.NoRes("On the fly-Test"), mmuToolsTestOnTheFly_Click);
            // 
            // mmuToolsTestCourse
            // 
            Init(mmuToolsTestCourse, "mmuToolsTestCourse", cUI.NoRes("Grammatiktrainer testen"), mmuToolsTestCourse_Click);

            // This resumes the menu strip first and then the form, matching the suspend order at
            // the top. The order makes sure all item changes are in place before the single layout
            // pass runs.
            mnsMain.ResumeLayout(false);
            // ResumeLayout(false) turns layout back on without running a pass at once.
            // PerformLayout then runs one pass for the strip, now that all items, captions and
            // shortcuts are set.
            mnsMain.PerformLayout();
            // The form is resumed only after the strip has been laid out, so the form's own pass
            // sees the strip with its items already measured.
            ResumeLayout(false);
            // A single explicit layout pass for the form ends the method. Nothing in the menu
            // changes after this point.
            PerformLayout();
        }
        #endregion
    }
}
