/*
 * Command block for reading and writing a settings type, carrying an optional second command for
 * setting a password. Each status method first calls the base state change and then puts a
 * matching status text in Info. Info is copied between blocks and cleared on success.
 */
namespace OBDETO.AllDevices
{
    using System;
    using CYDENOR.Common;
    using ObdeTo = global::OBDETO.Data;
    using TELMD = global::MellaVan.Data.DAL;
    using OBDETO.Localization;

    /// <summary>
    /// Применима для команд чтения и записи уставок и установки пароля
    /// </summary>
    public class SettingsCmdBlock : DataCmdBlock, ObdeTo.ISettingsCmdBlock
    {
        public ObdeTo.CmdDescrDto? CmdSetPswd { get; private set; }

        /// <summary>
        /// Copy constructor used by Clone: base fields and CmdSetPswd are copied first, then the
        /// editable state including Info.
        /// </summary>
        public SettingsCmdBlock(SettingsCmdBlock block)
        {
            this.AssignFromBase(block);
            this.AssignChangebleProps(block);
        }

        public SettingsCmdBlock(TELMD.CmdBlock block, eLangs lang)
            : base(block, ObdeTo.eCMTaskTypes.ReadSettings, lang)
        {
            // Without Cmd1 the block has no password command, and CmdSetPswd stays null.
            if (block.Cmd1 != null)
            {
                this.CmdSetPswd = new ObdeTo.CmdDescrDto(block.Cmd1, ObdeTo.eCMTaskTypes.SetPassword, lang);
            }
        }

        public override eLangs Lang
        {
            get
            {
                return base.Lang;
            }
            set
            {
                // An unchanged language returns early; a new one is also pushed into the password
                // command.
                if (base.Lang == value) return;
                base.Lang = value;

                if (this.CmdSetPswd != null)
                {
                    this.CmdSetPswd.Lang = value;
                }
            }
        }

        protected override void AssignFromBase(ObdeTo.CmdBlockDto block)
        {
            base.AssignFromBase(block);

            if (block is SettingsCmdBlock cb)
            {
                // The password command is cloned, so a copy never shares its descriptor with the
                // source.
                this.CmdSetPswd = cb.CmdSetPswd == null ? null : cb.CmdSetPswd.Clone();
            }
        }

        public override void AssignChangebleProps(ObdeTo.CmdBlockDto block)
        {
            base.AssignChangebleProps(block);

            var edit = block as SettingsCmdBlock;
            // Info is copied only from another SettingsCmdBlock; any other block type clears it.
            this.Info = edit == null ? null : edit.Info;
        }

        public ObdeTo.OnCommandEventArgs CreateReadArgs()
        {
            return new ObdeTo.OnCommandEventArgs(this, this.Wko, this, null, null);
        }

        public ObdeTo.OnCommandEventArgs CreateWriteArgs()
        {
            return new ObdeTo.OnCommandEventArgs(this, this.Wko, this, ObdeTo.eCMTaskTypes.WriteSettings);
        }

        public ObdeTo.OnCommandEventArgs CreateSetPasswordArgs(string curPassword, string? newPassword)
        {
            // Password commands use Wko None and pass CmdSetPswd, which is null for blocks built
            // without Cmd1.
            return new ObdeTo.OnCommandEventArgs(this, eWellknownObjects.None, this.CmdSetPswd, curPassword, newPassword);
        }

        /// <summary>
        /// Поставить задачу на загрузку в состояние ожидания.
        /// </summary>
        /// <param name="taskId">Идентификатор задачи.</param>
        /// <param name="taskType">Тип задачи.</param>
        /// <param name="newValue">Значение скачанного блока уставок.</param>
        public override void SetLoading(Guid taskId, ObdeTo.eCMTaskTypes taskType, object newValue)
        {
            base.SetLoading(taskId, taskType, newValue);
            // Only read, write and set-password tasks change Info; other task types keep the
            // previous text.
            switch (taskType)
            {
                case ObdeTo.eCMTaskTypes.ReadSettings:
                    this.Info = T.S17.Get(Lang);
                    break;
                case ObdeTo.eCMTaskTypes.WriteSettings:
                    this.Info = T.S18.Get(Lang);
                    break;
                case ObdeTo.eCMTaskTypes.SetPassword:
                    this.Info = T.S19.Get(Lang);
                    break;
            }
        }

        /// <summary>
        /// Установить в блоке состояние "ошибка".
        /// </summary>
        /// <param name="errText">Привязанный текст ошибки есть информация.</param>
        public override void SetError(string errText)
        {
            base.SetError(errText);

            // The error text itself becomes the status in Info.
            this.Info = errText;
        }

        /// <summary>
        /// Установить в блоке состояние "операция была отменена".
        /// </summary>
        public override void SetCanceled()
        {
            base.SetCanceled();
            this.Info = T.S20.Get(Lang);
        }

        /// <summary>
        /// Установить в блоке состояние "операция успешно выполнена".
        /// </summary>
        public override void SetSuccess()
        {
            base.SetSuccess();
            // Success clears the status text rather than setting one.
            this.Info = null;
        }

        public override ObdeTo.CmdBlockDto Clone()
        {
            return new SettingsCmdBlock(this);
        }
    }
}
