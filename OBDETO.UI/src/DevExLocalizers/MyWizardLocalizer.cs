/*
 * Supplies translated captions for the DevExpress wizard control in the application's chosen
 * language. The constructor sets Lang, which also caches the culture name that the Language
 * property reports. GetLocalizedString asks the private Get switch for the matching TDict from the
 * static TWizardStringId table and returns that entry's text for Lang. Any identifier that the
 * switch does not map falls back to the base localizer's own text.
 */
using DevExpress.XtraWizard.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.DevExLocalizers
{
    public class MyWizardLocalizer : WizardLocalizer
    {
        /// <summary>
        /// Current application language; it is read by GetLocalizedString on every lookup.
        /// </summary>
        private eLangs fLang;
        /// <summary>
        /// Culture name derived from fLang; the Lang setter keeps the two fields in step.
        /// </summary>
        private string fLanguage;

        /// <summary>
        /// Routes through the Lang setter rather than the field, so the culture name is filled in
        /// from the first call on.
        /// </summary>
        public MyWizardLocalizer(eLangs lang)
        {
            this.Lang = lang;
        }

        public eLangs Lang
        {
            get { return fLang; }
            set
            {
                this.fLang = value;
                // Computed once per change of language, so the Language getter only returns a
                // stored string.
                this.fLanguage = CYDENOR.Common.Helper.ToCulture(this.Lang).Name;
            }
        }

        /// <summary>
        /// Reports the cached culture name of the selected language.
        /// </summary>
        public override string Language
        {
            get
            {
                return this.fLanguage;
            }
        }

        /// <summary>
        /// Returns the TDict text when the identifier is mapped. For example, NextText in the Lang
        /// language yields that language's "&amp;Next &gt;" entry, while an identifier missing from
        /// the switch gets the base localizer's string.
        /// </summary>
        public override string GetLocalizedString(WizardStringId id)
        {
            TDict s = this.Get(id);

            if (s != null)
            {
                // The second argument to TDict.Get is passed through unchanged; its meaning lies
                // in TDict.
                return s.Get(this.Lang, false);
            }

            return base.GetLocalizedString(id);
        }

        /// <summary>
        /// Maps 15 WizardStringId values to entries of the same name in TWizardStringId; a null
        /// result is the signal for GetLocalizedString to fall back to the base class.
        /// </summary>
        private TDict Get(WizardStringId id)
        {
            switch (id)
            {
                case WizardStringId.CompletionPageFinishText:
                    return TWizardStringId.CompletionPageFinishText;
                case WizardStringId.PreviousText:
                    return TWizardStringId.PreviousText;
                case WizardStringId.CompletionPageProceedText:
                    return TWizardStringId.CompletionPageProceedText;
                case WizardStringId.PageDescriptionText:
                    return TWizardStringId.PageDescriptionText;
                case WizardStringId.WelcomePageTitleText:
                    return TWizardStringId.WelcomePageTitleText;
                case WizardStringId.WelcomePageProceedText:
                    return TWizardStringId.WelcomePageProceedText;
                case WizardStringId.NextText:
                    return TWizardStringId.NextText;
                case WizardStringId.WelcomePageIntroductionText:
                    return TWizardStringId.WelcomePageIntroductionText;
                case WizardStringId.CaptionError:
                    return TWizardStringId.CaptionError;
                case WizardStringId.CompletionPageTitleText:
                    return TWizardStringId.CompletionPageTitleText;
                case WizardStringId.HelpText:
                    return TWizardStringId.HelpText;
                case WizardStringId.InteriorPageTitleText:
                    return TWizardStringId.InteriorPageTitleText;
                case WizardStringId.FinishText:
                    return TWizardStringId.FinishText;
                case WizardStringId.CancelText:
                    return TWizardStringId.CancelText;
                case WizardStringId.WizardTitle:
                    return TWizardStringId.WizardTitle;
            }

            // Reached for every identifier not listed above.
            return null;
        }
    }

    /// <summary>
    /// Static translation table with one TDict per wizard string, each holding EN, RU, PT, ES and
    /// CN texts. Field names match the WizardStringId members they serve.
    /// </summary>
    static class TWizardStringId
    {
        public static TDict CompletionPageFinishText = new TDict { EN = @"You have successfully completed the wizard", RU = @"Успешное завершение работы мастера", PT = @"Você concluiu com êxito o assistente", ES = @"Ha finalizado con éxito el asistente", CN=@"您已经顺利完成向导" };

        /// <summary>
        /// In WinForms captions an ampersand marks the following letter as the keyboard access key;
        /// it is not shown as text.
        /// </summary>
        public static TDict PreviousText = new TDict { EN = @"< &Back", RU = @"< &Назад", PT = @"< &Voltar", ES = @"< &Anterior", CN=@"< 上一步" };

        public static TDict CompletionPageProceedText = new TDict { EN = @"To close this wizard, click Finish", RU = @"Для закрытия окна мастера, нажмите кнопку Финиш", PT = @"Para fechar o assistente, clique em Concluir.", ES = @"Para cerrar el asistente, pulse Finalizar", CN=@"单击结束关闭向导" };

        public static TDict PageDescriptionText = new TDict { EN = @"Wizard page subtitle: this should help the user complete a subtask", RU = @"Подзаголовок страницы Мастера: это помощь пользователю  завершить подзадачу", PT = @"Subtítulo da página do assistente: ele deve ajudar o usuário a concluir uma subtarefa.", ES = @"Subtítulo de la página: debería guiar al usuario para completar la tarea", CN=@"向导页说明:帮助拥护完成子任务" };

        public static TDict WelcomePageTitleText = new TDict { EN = @"Welcome to the wizard", RU = @"Вас приветствует Мастер", PT = @"Bem-vindo ao assistente", ES = @"Bienvenido al asistente", CN=@"欢迎使用向导" };

        public static TDict WelcomePageProceedText = new TDict { EN = @"To continue, click Next", RU = @"Для продолжения нажмите Далее", PT = @"Clique em Próximo para continuar.", ES = @"Para continuar, pulse Siguiente", CN=@"单击下一步继续" };

        public static TDict NextText = new TDict { EN = @"&Next >", RU = @"&Далее >", PT = @"&Avançar >", ES = @"&Siguiente >", CN=@"下一步 >" };

        public static TDict WelcomePageIntroductionText = new TDict { EN = @"This wizard simplifies the implementation of a complex set of tasks by guiding the user through a series of simple steps", RU = @"Этот мастер упрощает реализацию сложных настроек задач пользователю через серию простых шагов", PT = @"Este assistente simplifica a implementação de um conjunto complexo de tarefas ao guiar o usuário por uma série de etapas simples.", ES = @"El asistente simplifica las tareas complejas guiando al usuario a través de unos pasos simples", CN=@"该向导简单地指导用户通过一系列步骤来执行一个复杂的任务设置" };

        public static TDict CaptionError = new TDict { EN = @"Error", RU = @"Ошибка", PT = @"Erro", ES = @"Error", CN = @"错误" };

        public static TDict CompletionPageTitleText = new TDict { EN = @"Completing the wizard", RU = @"Завершение работы Мастера", PT = @"Concluindo o assistente", ES = @"Finalizando el Asistente", CN=@"完成向导" };

        public static TDict HelpText = new TDict { EN = @"&Help", RU = @"Справка", PT = @"&Ajuda", ES = @"A&yuda", CN=@"帮助" };

        public static TDict InteriorPageTitleText = new TDict { EN = @"Wizard Page Title", RU = @"Заголовок страницы Мастера", PT = @"Título da página do assistente", ES = @"Título de Página del Asistente", CN=@"向导页标题" };

        public static TDict FinishText = new TDict { EN = @"Finish", RU = @"Финиш", PT = @"Concluir", ES = @"Finalizar", CN=@"结束" };

        public static TDict CancelText = new TDict { EN = @"Cancel", RU = @"Отмена", PT = @"Cancelar", ES = @"Cancelar", CN=@"取消" };

        public static TDict WizardTitle = new TDict { EN = @"Wizard Title", RU = @"Заголовок Мастера", PT = @"Título do assistente", ES = @"Título del Asistente", CN=@"向导标题" };
    }
}
