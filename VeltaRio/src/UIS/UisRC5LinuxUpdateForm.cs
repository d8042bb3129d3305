/*
 * Holds the data for a Linux package update form as a serializable object: the form window
 * description, the package path and the column definitions for the update steps.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using OBDETO.Localization;
using OBDETO.UI.UIS;
namespace VeltaRio.UIS
{
    //! @addtogroup UiS
    //! @{

    /*! @class UisRC5LinuxUpdateForm
        @brief класс структуры формы обновления Linux пакетов
    */
    [Serializable]
    public class UisRC5LinuxUpdateForm
    {
        /// <summary>
        /// Every property stays null until assigned.
        /// </summary>
        public UisRC5LinuxUpdateForm()
        {
        }

        public UisForm Wnd { get; set; }

        public string LinuxPackPath { get; set; }

        public List<UisColumn> StepColumns { get; set; }
    }
    //! @}
}
