/*
 * Contract for the main frame's actions: action buttons, closing the file and folder, and tutorial
 * remarks. It also covers language-folder and file context menus, adding folders, loading a file,
 * task and print handoff, reopening the act, and train or edit type clicks.
 */
using Vok.Core.Access;
using Vok.Core.Export;
using Vok.Core.Frame;
using Vok.Core.Online;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Frame
{
    public interface IuV7Frame
    {
        void ActionButton(Vok.Core.Frame.cFrame.nAction veAction);
        void CloseVFileAndFolder();
        void ShowTutRemark();
        void OpenLangFolderContextMenu(Vok.Core.VF.cDirFolder vFolder, int vjX, int vjY);
        void AddLangFolder();
        /// <summary>
        /// Unlike the folder menu, this one takes screen coordinates and the cUI to use.
        /// </summary>
        void OpenVFContextMenu(Vok.Core.VF.cDirFile vFile, int vjScreenX, int vjScreenY, cUI vUI);
        void VFileLoad(Vok.Core.VF.cDirFile vFile);
        void TaskNewContClicked(cTaskNewCont vTask, cTasks vTasksNewCont);
        void ShowOutputFrameWithValidPrintTask();
        void ReOpenAct();
        /// <summary>
        /// The only member here with a return value; it reports the click result as a bool.
        /// </summary>
        bool TrainTypeClicked(Vok.Core.gM.nTT veTT, Vok.Core.gM.nTTVariant veTrainTypeVariant, Vok.Core.gM.nLearnMode veLearnMode, bool vbTutUnit);
        void EditTypeClicked(Vok.Core.gM.nEditType veEditType);
    }
}
