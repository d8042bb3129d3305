/*
 * Declares a static table of localized captions, hints, messages and filter-expression tokens, one
 * TDict field per control string, each filled with EN, RU, PL, PT and ES texts and, for many
 * entries, CN. The class holds data only: it has no methods, so no call order matters, and a
 * caller reaches a text by reading a field by name and then the language member of its TDict. All
 * field initializers run as part of the type's static initialization before any field is first
 * read, so each field already holds its TDict when a caller first sees it. Coverage differs by
 * group: most Filter* entries leave CN unset, while the navigator, calculator, message-box,
 * check-box and menu entries set all six languages.
 */
namespace OBDETO.UI.DevExLocalizers
{
   using CYDENOR.Common;

   /// <summary>
   /// Holds one TDict per built-in control string, each filled with per-language texts through
   /// object initializers. Every field is a public static, non-readonly reference, so any code can
   /// swap in another TDict or change its entries, and that change is seen by every later reader.
   /// Field names follow the control string they stand for; renaming one breaks every place that
   /// looks it up by that name.
   /// </summary>
   static class TStringId
   {
      /// <summary>
      /// Navigator hints are shown as tooltips on the record navigator buttons, so they carry no
      /// '&amp;' access-key marker.
      /// </summary>
      public static TDict NavigatorEndEditButtonHint = new TDict()
                                                          {
                                                             EN = "End Edit",
                                                             RU = "Запомнить",
                                                             PL = "Zakończ edycję",
                                                             PT = "Terminar Edição",
                                                             ES = "Finalizar edición",
                                                             CN = "结束编辑"
                                                          };

      /// <summary>
      /// Sets no CN text, like most Filter* entries here; what a lookup yields for an unset
      /// language depends on TDict.
      /// </summary>
      public static TDict FilterGroupNotOr = new TDict()
                                                {
                                                   EN = "Not Or",
                                                   RU = "НЕ ИЛИ",
                                                   PL = "Lub nie",
                                                   PT = "Ou Negado",
                                                   ES = "O no",
                                                };

      /// <summary>
      /// In menu texts the character after '&amp;' becomes the underlined access key, so
      /// "&amp;Copy" is opened by Alt+C. The CN form keeps the Latin key in brackets, "(&amp;C)",
      /// because a Chinese character cannot be typed as the access key. Keep exactly one '&amp;'
      /// per text, and avoid duplicate keys among items of the same menu.
      /// </summary>
      public static TDict TextEditMenuCopy = new TDict()
                                                {
                                                   EN = "&Copy",
                                                   RU = "&Копировать",
                                                   PL = "&Kopiuj",
                                                   PT = "&Copiar",
                                                   ES = "&Copiar",
                                                   CN = "复制(&C)"
                                                };

      /// <summary>
      /// The FilterClause* texts name the operators in the filter editor's condition list. Each
      /// language needs a distinct text per operator so the user can tell the entries apart.
      /// </summary>
      public static TDict FilterClauseBeginsWith = new TDict()
                                                      {
                                                         EN = "Begins with",
                                                         RU = "Начинается с",
                                                         PL = "Rozpoczyna się od",
                                                         PT = "Começa com",
                                                         ES = "Comienza con",
                                                      };

      /// <summary>
      /// The FilterCriteriaToStringBinaryOperator* symbols are identical in every language because
      /// they appear inside filter expressions shown as text. Translating them would change how
      /// those expressions read.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorLess = new TDict()
                                                                        {
                                                                           EN = "<",
                                                                           RU = "<",
                                                                           PL = "<",
                                                                           PT = "<",
                                                                           ES = "<",
                                                                        };

      /// <summary>
      /// The three Check* texts name the states of a three-state check box: checked, unchecked and
      /// indeterminate.
      /// </summary>
      public static TDict CheckIndeterminate = new TDict()
                                                  {
                                                     EN = "Indeterminate",
                                                     RU = "Неопределено",
                                                     PL = "Nieokreślony",
                                                     PT = "Indeterminado",
                                                     ES = "Indeterminado",
                                                     CN = "不确定"
                                                  };


      /// <summary>
      /// The text is wrapped in parentheses so it reads as a placeholder rather than as data, the
      /// same as ImagePopupEmpty.
      /// </summary>
      public static TDict ImagePopupPicture = new TDict()
                                                 {
                                                    EN = "(Picture)",
                                                    RU = "(изображение)",
                                                    PL = "(Obraz)",
                                                    PT = "(Imagem)",
                                                    ES = "(Imagen)",
                                                    CN = "(图像)"
                                                 };

      /// <summary>
      /// The unchecked state caption. All three Check* entries set all six languages, so a check
      /// box gets a text for every state in each of them. The ES form "Deseleccionado" is paired
      /// with "Seleccionado" in CheckChecked, so a change to one should keep the two readable as
      /// opposites.
      /// </summary>
      public static TDict CheckUnchecked = new TDict()
                                              {
                                                 EN = "Unchecked",
                                                 RU = "Неотмечено",
                                                 PL = "Niezaznaczony",
                                                 PT = "Não selecionado",
                                                 ES = "Deseleccionado",
                                                 CN = "非校验"
                                              };

      /// <summary>
      /// The PT text ends in a trailing space, which is part of the shown caption.
      /// </summary>
      public static TDict FilterClauseEndsWith = new TDict()
                                                    {
                                                       EN = "Ends with",
                                                       RU = "Заканчивается на",
                                                       PL = "Kończy się na",
                                                       PT = "Termina com ",
                                                       ES = "Acaba con",
                                                    };

      /// <summary>
      /// This is a file-dialog filter string in the Windows Forms format: pairs of "label|pattern"
      /// joined by '|'. It must hold an even number of '|'-separated parts. For example, "Bitmap
      /// Files (*.bmp)|*.bmp" is one pair, and three pairs give five separators. Only the labels
      /// may be translated; the patterns after each label must stay as they are.
      /// </summary>
      public static TDict PictureEditSaveFileFilter = new TDict()
                                                         {
                                                            EN =
                                                               "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg",
                                                            RU =
                                                               "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg",
                                                            PL =
                                                               "Mapa bitowa Windows (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg",
                                                            PT =
                                                               "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg",
                                                            ES =
                                                               "Archivos Bitmap (*.bmp)|*.bmp|Formato Graphics Interchange (*.gif)|*.gif|Formato JPEG File Interchange (*.jpg)|*.jpg",
                                                            CN =
                                                               "位图文件 (*.bmp)|*.bmp|GIF文件 (*.gif)|*.gif|JPEG 文件 (*.jpg)|*.jpg"
                                                         };

      /// <summary>
      /// Unlike the PictureEdit* menu texts of the other languages, the RU text carries an '&amp;'
      /// access key.
      /// </summary>
      public static TDict PictureEditMenuDelete = new TDict()
                                                     {
                                                        EN = "Delete",
                                                        RU = "У&далить",
                                                        PL = "Usuń",
                                                        PT = "Remover",
                                                        ES = "Borrar",
                                                        CN = "删除"
                                                     };

      /// <summary>
      /// The negated counterpart of FilterClauseContains, set for five languages with no CN. Its
      /// wording has to stay distinct from FilterClauseNotLike, which also negates a text match, so
      /// that a user picking from the condition list can tell a substring test from a mask test.
      /// </summary>
      public static TDict FilterClauseDoesNotContain = new TDict()
                                                          {
                                                             EN = "Does not contain",
                                                             RU = "Не содержит",
                                                             PL = "Nie zawiera",
                                                             PT = "Não contém",
                                                             ES = "No contiene",
                                                          };

      /// <summary>
      /// The bitwise and arithmetic operator symbols are the same in every language, as are the
      /// comparison ones.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorBitwiseOr = new TDict()
                                                                             {
                                                                                EN = "|",
                                                                                RU = "|",
                                                                                PL = "|",
                                                                                PT = "|",
                                                                                ES = "|",
                                                                             };

      /// <summary>
      /// The plain group operator that FilterGroupNotAnd negates.
      /// FilterCriteriaToStringGroupOperatorAnd holds the same operator as it reads in expression
      /// text. There RU keeps the English "And", while this caption translates it to "И", so a
      /// change to one does not carry over to the other.
      /// </summary>
      public static TDict FilterGroupAnd = new TDict()
                                              {
                                                 EN = "And",
                                                 RU = "И",
                                                 PL = "Oraz",
                                                 PT = "E",
                                                 ES = "Y",
                                              };

      /// <summary>
      /// The equality symbol in expression text, kept as a single '=' in every language set. Its
      /// negation, FilterCriteriaToStringBinaryOperatorNotEqual, is written "&lt;&gt;", so the two
      /// symbols share no characters. The condition-list caption for the same test is
      /// FilterClauseEquals.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorEqual = new TDict()
                                                                         {
                                                                            EN = "=",
                                                                            RU = "=",
                                                                            PL = "=",
                                                                            PT = "=",
                                                                            ES = "=",
                                                                         };

      /// <summary>
      /// The condition-list caption for equality, paired with FilterClauseDoesNotEqual. In ES the
      /// two read "Igual" and "No es igual", so the negated form is the positive one with "No es"
      /// in front. Keeping that pattern makes the pair easy to tell apart in the list.
      /// </summary>
      public static TDict FilterClauseEquals = new TDict()
                                                  {
                                                     EN = "Equals",
                                                     RU = "Равно",
                                                     PL = "Jest równe",
                                                     PT = "Igual a",
                                                     ES = "Igual",
                                                  };

      /// <summary>
      /// Caption for the null test, worded as "blank" rather than "null" in the condition list. The
      /// same test appears in expression text as FilterCriteriaToStringUnaryOperatorIsNull ("Is
      /// Null"), and its negation here is FilterClauseIsNotNull. Five languages are set, with no
      /// CN.
      /// </summary>
      public static TDict FilterClauseIsNull = new TDict()
                                                  {
                                                     EN = "Is blank",
                                                     RU = "Пусто",
                                                     PL = "Jest puste",
                                                     PT = "Está vazio",
                                                     ES = "Vacío",
                                                  };

      /// <summary>
      /// First of the record-navigator hints, which also include Previous, Next, Last, the page
      /// hints and the edit buttons. The RU forms "Первая", "Предыдущая", "Следующая" and
      /// "Последняя" share a feminine ending that matches the noun "Запись" in
      /// NavigatorTextStringFormat, so changing that noun would call for changed endings here as
      /// well.
      /// </summary>
      public static TDict NavigatorFirstButtonHint = new TDict()
                                                        {
                                                           EN = "First",
                                                           RU = "Первая",
                                                           PL = "Pierwszy",
                                                           PT = "Primeiro",
                                                           ES = "Primero",
                                                           CN = "第一个"
                                                        };

      /// <summary>
      /// The FilterCriteriaToStringFunction* texts are function names shown in filter expressions.
      /// Some languages keep the English name, while others, such as ES here, translate it.
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionTrim = new TDict()
                                                                  {
                                                                     EN = "Trim",
                                                                     RU = "Trim",
                                                                     PL = "Trim",
                                                                     PT = "Trim",
                                                                     ES = "SinEspacios",
                                                                  };

      /// <summary>
      /// Calculator key captions stay short because they have to fit on the buttons. Only Back and
      /// Sqrt are translated in any language.
      /// </summary>
      public static TDict CalcButtonMx = new TDict()
                                            {
                                               EN = "M+",
                                               RU = "M+",
                                               PL = "M+",
                                               PT = "M+",
                                               ES = "M+",
                                               CN = "M+"
                                            };

      /// <summary>
      /// Names keyboard keys for the filter editor tooltip; "Add" and "Subtract" are the
      /// numeric-keypad keys.
      /// </summary>
      public static TDict FilterToolTipKeysAdd = new TDict()
                                                    {
                                                       EN = "(Use the Insert or Add key)",
                                                       RU = "(Используйте клавиши Insert или Add)",
                                                       PL = "(Użyj klawisza Wstaw lub Dodaj)",
                                                       PT = "(Use a tecla Insert ou Add)",
                                                       ES = "(Use la tecla Insert o sumar)",
                                                    };

      /// <summary>
      /// Text for the close button in a tab header. It sets all six languages and carries no
      /// '&amp;' in any of them. It is separate from the general Cancel entry and from the
      /// message-box texts, so each can be reworded without affecting the others.
      /// </summary>
      public static TDict TabHeaderButtonClose = new TDict()
                                                    {
                                                       EN = "Close",
                                                       RU = "Закрыть",
                                                       PL = "Zamknij",
                                                       PT = "Fechar",
                                                       ES = "Cerrar",
                                                       CN = "关闭"
                                                    };

      /// <summary>
      /// The leftward scroll text for tab headers, paired with TabHeaderButtonNext ("Scroll
      /// Right"). The field names say Prev and Next, but the texts name screen directions. A
      /// translation should keep left here and right there, rather than earlier and later.
      /// </summary>
      public static TDict TabHeaderButtonPrev = new TDict()
                                                   {
                                                      EN = "Scroll Left",
                                                      RU = "Прокрутка влево",
                                                      PL = "Przewiń w lewo",
                                                      PT = "Rolar à Esquerda",
                                                      ES = "Desplazar a la izquierda",
                                                      CN = "向左滚动"
                                                   };

      /// <summary>
      /// Sets only EN, RU, PL and PT.
      /// </summary>
      public static TDict FilterShowAll = new TDict()
                                             {
                                                EN = "(Show All)",
                                                RU = "(Показать все)",
                                                PL = "(Wybierz wszystkie)",
                                                PT = "(Exibir Todos)",
                                             };

      /// <summary>
      /// The first menu text with an access key that is not on its first letter in one language: PL
      /// "C&amp;ofnij" is opened by Alt+O. The EN keys across the TextEditMenu* entries are U, C,
      /// t, P, D and A, one per item of that menu.
      /// </summary>
      public static TDict TextEditMenuUndo = new TDict()
                                                {
                                                   EN = "&Undo",
                                                   RU = "&Отменить",
                                                   PL = "C&ofnij",
                                                   PT = "&Desfazer",
                                                   ES = "&Deshacer",
                                                   CN = "撤销(&U)"
                                                };

      /// <summary>
      /// The mask-matching operator as it reads in expression text. EN, RU and ES keep "Like",
      /// while PL ("Podobne") and PT ("Similar") translate it. Unlike the symbol operators, this
      /// one differs between languages. FilterClauseLike is its caption in the condition list.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorLike = new TDict()
                                                                        {
                                                                           EN = "Like",
                                                                           RU = "Like",
                                                                           PL = "Podobne",
                                                                           PT = "Similar",
                                                                           ES = "Like",
                                                                        };

      /// <summary>
      /// The Cancel button text for the message box. EN, PL and ES put the access key on the first
      /// letter, while the RU, PT and CN texts carry no '&amp;' at all. The general Cancel field
      /// further down holds its own texts, and ES is the only language that marks a key there.
      /// </summary>
      public static TDict XtraMessageBoxCancelButtonText = new TDict()
                                                              {
                                                                 EN = "&Cancel",
                                                                 RU = "Отмена",
                                                                 PL = "&Anuluj",
                                                                 PT = "Cancelar",
                                                                 ES = "&Cancelar",
                                                                 CN = "取消"
                                                              };

      /// <summary>
      /// Same value as above, written in the wrapped layout; the layout makes no difference to the
      /// result.
      /// </summary>
      public static TDict FilterMenuClearAll =
         new TDict()
                       {
                          EN = "Clear All",
                          RU = "Очистить все",
                          PL = "Wyczyść wszystkie",
                          PT = "Limpar Tudo",
                          ES = "Quitar todos",
                       };

      /// <summary>
      /// Logical negation as it reads in expression text. EN and RU keep "Not", while PL, PT and ES
      /// translate it. It negates a single operand, unlike the FilterGroupNot* captions, which
      /// negate a whole group of conditions in the editor tree.
      /// </summary>
      public static TDict FilterCriteriaToStringUnaryOperatorNot =
         new TDict()
            {
               EN = "Not",
               RU = "Not",
               PL = "Nie",
               PT = "Não",
               ES = "No",
            };

      /// <summary>
      /// Name of the custom-function entry in expression text. In PT and ES it reads
      /// "Personalizado", the same word used by ColorTabCustom. The two are separate TDict objects,
      /// so a change to one leaves the other untouched.
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionCustom =
         new TDict()
            {
               EN = "Custom",
               RU = "Custom",
               PL = "Własna",
               PT = "Personalizado",
               ES = "Personalizado",
            };

      /// <summary>
      /// Back is the calculator backspace key, which removes the last entered digit.
      /// </summary>
      public static TDict CalcButtonBack = new TDict()
                                              {
                                                 EN = "Back",
                                                 RU = "Назад",
                                                 PL = "Cofnij",
                                                 PT = "Atrás",
                                                 ES = "Atrás",
                                                 CN = "后退"
                                              };

      /// <summary>
      /// The negated counterpart of FilterClauseIsNull. Both say "blank" instead of "null" in every
      /// language set, while the expression-text form, FilterCriteriaToStringIsNotNull, keeps
      /// "Null" or its translation. Five languages are set, with no CN.
      /// </summary>
      public static TDict FilterClauseIsNotNull = new TDict()
                                                     {
                                                        EN = "Is not blank",
                                                        RU = "Не пусто",
                                                        PL = "Nie jest puste",
                                                        PT = "Não está vazio",
                                                        ES = "No está vacío",
                                                     };

      /// <summary>
      /// The access key need not be the first letter: "Cu&amp;t" uses T because C is already taken
      /// by Copy in the same menu.
      /// </summary>
      public static TDict TextEditMenuCut = new TDict()
                                               {
                                                  EN = "Cu&t",
                                                  RU = "&Вырезать",
                                                  PL = "Wyt&nij",
                                                  PT = "Cor&tar",
                                                  ES = "Cor&tar",
                                                  CN = "剪切(&t)"
                                               };

      /// <summary>
      /// FilterCriteriaToStringBetween names the operator as it appears in expression text.
      /// FilterClauseBetween is the caption of the same operator in the condition list.
      /// </summary>
      public static TDict FilterCriteriaToStringBetween = new TDict()
                                                             {
                                                                EN = "Between",
                                                                RU = "Between",
                                                                PL = "Pomiędzy",
                                                                PT = "Entre",
                                                                ES = "Entre",
                                                             };

      /// <summary>
      /// The ColorTab* texts caption the tabs of the color picker: Custom, Web and System.
      /// </summary>
      public static TDict ColorTabCustom =
         new TDict()
            {
               EN = "Custom",
               RU = "Пользователя",
               PL = "Niestandardowy",
               PT = "Personalizado",
               ES = "Personalizado",
               CN = "自定义"
            };


      /// <summary>
      /// FilterGroup* texts caption the group operators in the filter editor tree. The Not forms
      /// negate the whole group.
      /// </summary>
      public static TDict FilterGroupOr =
         new TDict()
            {
               EN = "Or",
               RU = "ИЛИ",
               PL = "Lub",
               PT = "Ou",
               ES = "O",
            };

      /// <summary>
      /// The negated And group caption. The RU FilterGroup* texts are written in upper case ("И",
      /// "ИЛИ", "НЕ И", "НЕ ИЛИ"), unlike the RU expression-text group operators. New RU group
      /// captions should follow the same case.
      /// </summary>
      public static TDict FilterGroupNotAnd = new TDict()
                                                 {
                                                    EN = "Not And",
                                                    RU = "НЕ И",
                                                    PL = "Oraz nie",
                                                    PT = "E Negado",
                                                    ES = "Y no",
                                                 };

      /// <summary>
      /// Tooltip for adding an item to a list in the filter editor. Most ES FilterToolTip* texts
      /// end with a full stop, as here, while none of the EN ones do. Five languages are set, with
      /// no CN.
      /// </summary>
      public static TDict FilterToolTipElementAdd =
         new TDict()
            {
               EN = "Adds a new item to the list",
               RU = "Добавляет новый элемент в список",
               PL = "Dodaj nowy element do listy",
               PT = "Adiciona um novo item à lista",
               ES = "Añadir un nuevo elemento a la lista.",
            };

      /// <summary>
      /// Label for the preview panel. Every language set keeps the closing colon, because the label
      /// stands before the previewed content and is not a full sentence. No CN text is set.
      /// </summary>
      public static TDict PreviewPanelText =
         new TDict()
            {
               EN = "Preview:",
               RU = "Предпросмотр:",
               PL = "Podgląd:",
               PT = "Previsão:",
               ES = "Vista previa:",
            };

      /// <summary>
      /// A message that is shown to the user; keep the wording complete in each language, since no
      /// placeholder fills it in.
      /// </summary>
      public static TDict TransparentBackColorNotSupported =
         new TDict()
            {
               EN = "This control does not support transparent background colors",
               RU = "Этот управляющий элемент не поддерживает прозрачный фон.",
               PL = "Ta kontrolka nie obsługuje przezroczystości tła",
               PT = "Este controle não comporta fundos transparentes",
               ES = "Éste control no tiene soporte para fondos transparentes",
            };

      /// <summary>
      /// The third color picker tab, after Custom and Web. Each ColorTab* entry sets all six
      /// languages, so in every language the tabs of the picker get a caption.
      /// </summary>
      public static TDict ColorTabSystem =
         new TDict()
            {
               EN = "System",
               RU = "Системные",
               PL = "Systemowy",
               PT = "Sistema",
               ES = "Sistema",
               CN = "系统"
            };

      /// <summary>
      /// The general Cancel and OK texts are separate from the XtraMessageBox* button texts, so
      /// each can be changed without affecting the other.
      /// </summary>
      public static TDict Cancel = new TDict()
                                      {
                                         EN = "Cancel",
                                         RU = "Отмена",
                                         PL = "Anuluj",
                                         PT = "Cancelar",
                                         ES = "&Cancelar",
                                         CN = "取消"
                                      };

      /// <summary>
      /// "Like" matches against a wildcard mask, which is why RU words it as "matches the mask".
      /// </summary>
      public static TDict FilterClauseLike =
         new TDict()
            {
               EN = "Is like",
               RU = "Соответствует маске",
               PL = "Podobne do",
               PT = "É similar",
               ES = "Es como",
            };

      /// <summary>
      /// Greater-than symbol for expression text. Like the other comparison symbols it is the same
      /// in all five languages set, and no CN text is set. FilterClauseGreater is the caption of
      /// the same comparison in the condition list.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorGreater =
         new TDict()
            {
               EN = ">",
               RU = ">",
               PL = ">",
               PT = ">",
               ES = ">",
            };

      /// <summary>
      /// The picture-editor Copy text, separate from TextEditMenuCopy. Here only RU marks an access
      /// key. The RU keys across the PictureEditMenu* entries are К, В, а, д, С and О, one per item
      /// of that menu.
      /// </summary>
      public static TDict PictureEditMenuCopy =
         new TDict()
            {
               EN = "Copy",
               RU = "&Копировать",
               PL = "Kopiuj",
               PT = "Copiar",
               ES = "Copiar",
               CN = "复制"
            };

      /// <summary>
      /// Binary subtraction symbol. FilterCriteriaToStringUnaryOperatorMinus holds the same '-' for
      /// negation. The two are kept as separate fields, so each can change on its own, even though
      /// both hold the same character in every language set.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorMinus =
         new TDict()
            {
               EN = "-",
               RU = "-",
               PL = "-",
               PT = "-",
               ES = "-",
            };

      /// <summary>
      /// The '/' separates the two comparison choices the tooltip names: a fixed value or another
      /// field's value.
      /// </summary>
      public static TDict FilterToolTipValueType =
         new TDict()
            {
               EN = "Compare with a value / another field's value",
               RU = "Сравнить со значением / значением другой колонки",
               PL = "Porównaj z wartością / wartością innego pola",
               PT = "Compara com um valor ou com o valor em outro campo",
               ES = "Compar un valor / valor de otro campo.",
            };

      /// <summary>
      /// Hint for the navigator button that moves one record forward, paired with
      /// NavigatorPreviousButtonHint. NavigatorNextPageButtonHint moves by a page instead, so its
      /// text adds the word for page.
      /// </summary>
      public static TDict NavigatorNextButtonHint =
         new TDict()
            {
               EN = "Next",
               RU = "Следующая",
               PL = "Następny",
               PT = "Próximo",
               ES = "Siguiente",
               CN = "下一个"
            };

      /// <summary>
      /// The memory-store key caption of the calculator. Like MR, MC and M+, it reads the same in
      /// all six languages. These follow the common calculator names, which users recognize without
      /// translation.
      /// </summary>
      public static TDict CalcButtonMS =
         new TDict()
            {
               EN = "MS",
               RU = "MS",
               PL = "MS",
               PT = "MS",
               ES = "MS",
               CN = "MS"
            };

      /// <summary>
      /// The memory-recall key caption. It is identical in all six languages, matching the other
      /// memory keys of the calculator.
      /// </summary>
      public static TDict CalcButtonMR =
         new TDict()
            {
               EN = "MR",
               RU = "MR",
               PL = "MR",
               PT = "MR",
               ES = "MR",
               CN = "MR"
            };

      /// <summary>
      /// The CN form appends the access key as "(&amp;N)", following the same pattern as the other
      /// CN menu and button texts.
      /// </summary>
      public static TDict XtraMessageBoxNoButtonText =
         new TDict()
            {
               EN = "&No",
               RU = "&Нет",
               PL = "&Nie",
               PT = "&Não",
               ES = "&No",
               CN = "否(&N)"
            };

      /// <summary>
      /// AnyOf and NoneOf caption the list-membership operators, which test a value against a set
      /// of values.
      /// </summary>
      public static TDict FilterClauseAnyOf =
         new TDict()
            {
               EN = "Is any of",
               RU = "Любое из",
               PL = "Należy do",
               PT = "Qualquer um de",
               ES = "Es cualquier",
            };

      /// <summary>
      /// Filter-editor menu command that adds a group of conditions. FilterMenuConditionAdd adds a
      /// single condition, and FilterMenuRowRemove is the matching remove command. Five languages
      /// are set, with no CN.
      /// </summary>
      public static TDict FilterMenuGroupAdd =
         new TDict()
            {
               EN = "Add Group",
               RU = "Добавить группу",
               PL = "Dodaj grupę",
               PT = "Adicionar Gropo",
               ES = "Añadir grupo",
            };

      /// <summary>
      /// Message shown when an image cannot be copied. Unlike PictureEditOpenFileError, it sets no
      /// CN text, so what CN users see depends on how TDict handles an unset language.
      /// </summary>
      public static TDict PictureEditCopyImageError =
         new TDict()
            {
               EN = "Could not copy image",
               RU = "Нельзя скопировать изображение",
               PL = "Nie można skopiować obrazu",
               PT = "Não foi possível copiar a imagem",
               ES = "No se pudo copiar el imagen",
            };

      /// <summary>
      /// The negated counterpart of FilterClauseLike. RU again words it around the mask ("Не
      /// соответствует маске"). Five languages are set, with no CN.
      /// </summary>
      public static TDict FilterClauseNotLike =
         new TDict()
            {
               EN = "Is not like",
               RU = "Не соответствует маске",
               PL = "Nie jest podobne",
               PT = "Não é Similar",
               ES = "No es como",
            };

      /// <summary>
      /// The memory-clear key caption. It reads the same in all six languages, like the other
      /// memory keys.
      /// </summary>
      public static TDict CalcButtonMC =
         new TDict()
            {
               EN = "MC",
               RU = "MC",
               PL = "MC",
               PT = "MC",
               ES = "MC",
               CN = "MC"
            };

      /// <summary>
      /// The negated counterpart of FilterClauseEquals. In expression text the same test reads
      /// "&lt;&gt;", from FilterCriteriaToStringBinaryOperatorNotEqual. Five languages are set,
      /// with no CN.
      /// </summary>
      public static TDict FilterClauseDoesNotEqual =
         new TDict()
            {
               EN = "Does not equal",
               RU = "Не равно",
               PL = "Nie jest równe",
               PT = "Não é igual a",
               ES = "No es igual",
            };

      /// <summary>
      /// Bitwise complement symbol. It is a unary operator, like Not, Minus and Plus. It is the
      /// same in all five languages set.
      /// </summary>
      public static TDict FilterCriteriaToStringUnaryOperatorBitwiseNot =
         new TDict()
            {
               EN = "~",
               RU = "~",
               PL = "~",
               PT = "~",
               ES = "~",
            };

      /// <summary>
      /// A file-dialog filter used when opening a picture: pairs of "label|pattern". Multiple
      /// patterns within one pair are separated by ';', as in "*.jpg;*.jpeg". The "All Picture
      /// Files" pair lists every extension of the pairs before it, plus png and tif. Each language
      /// must keep the label/pattern pairing, so the number of '|' stays odd.
      /// </summary>
      public static TDict PictureEditOpenFileFilter =
         new TDict()
            {
               EN =
                  "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Icon Files (*.ico)|*.ico|All Picture Files |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|All Files |*.*",
               RU =
                  "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Icon Files (*.ico)|*.ico|All Picture Files |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|All Files |*.*",
               PL =
                  "Mapa bitowa Windows (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Pliki z ikonami (*.ico)|*.ico|Wszystkie obrazy |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|Wszystkie pliki|*.*",
               PT =
                  "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Arquivos de Ícones (*.ico)|*.ico|Todos Tipos de Arquivos de Imagem|*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|Todos os Arquivos|*.*",
               ES =
                  "Archivos Bitmap (*.bmp)|*.bmp|Formato Graphics Interchange (*.gif)|*.gif|Formato JPEG File Interchange (*.jpg;*.jpeg)|*.jpg;*.jpeg|Ficheros de Íconos (*.ico)|*.ico|Ficheros de Imagenes |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|Todos los Ficheros |*.*",
               CN =
                  ";*.ico;*.位图文件 (*.bmp)|*.bmp|GIF文件 (*.gif)|*.gif|JPEG文件 (*.jpg;*.jpeg)|*.jpg;*.jpeg|Icon 文件 (*.ico)|*.ico|所有图像文件 |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|所有文件 |*.*"
            };

      /// <summary>
      /// Division symbol. The slash here is the operator itself, while FilterToolTipValueType uses
      /// a slash as a separator inside plain wording. The two entries are independent.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorDivide =
         new TDict()
            {
               EN = "/",
               RU = "/",
               PL = "/",
               PT = "/",
               ES = "/",
            };

      /// <summary>
      /// Multiplication symbol, the same in every language set. The '*' here is the operator, not
      /// the wildcard of the file-dialog filter patterns, which appear in other entries.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorMultiply =
         new TDict()
            {
               EN = "*",
               RU = "*",
               PL = "*",
               PT = "*",
               ES = "*",
            };

      /// <summary>
      /// Joins the two bounds in a Between condition, as in "Is between 1 and 10", so it is written
      /// in lowercase.
      /// </summary>
      public static TDict FilterClauseBetweenAnd =
         new TDict()
            {
               EN = "and",
               RU = "и",
               PL = "oraz",
               PT = "e",
               ES = "y",
            };

      /// <summary>
      /// Binary addition symbol. It holds the same '+' as FilterCriteriaToStringUnaryOperatorPlus
      /// but is a separate field, so the two can be changed independently.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorPlus =
         new TDict()
            {
               EN = "+",
               RU = "+",
               PL = "+",
               PT = "+",
               ES = "+",
            };

      /// <summary>
      /// Filter-editor menu command that adds one condition, next to FilterMenuGroupAdd for a whole
      /// group. Five languages are set, with no CN.
      /// </summary>
      public static TDict FilterMenuConditionAdd =
         new TDict()
            {
               EN = "Add Condition",
               RU = "Добавить условие",
               PL = "Dodaj warunek",
               PT = "Adicionar Condição",
               ES = "Añadir condición",
            };

      public static TDict XtraMessageBoxIgnoreButtonText =
         new TDict()
            {
               EN = "&Ignore",
               RU = "&Пропустить",
               PL = "&Ignoruj",
               PT = "&Ignorar",
               ES = "&Ignorar",
               CN = "忽略(&I)"
            };

      /// <summary>
      /// FilterToolTip* texts are tooltips on the filter editor tree's nodes and buttons.
      /// </summary>
      public static TDict FilterToolTipNodeAction =
         new TDict()
            {
               EN = "Actions",
               RU = "Действия",
               PL = "Akcje",
               PT = "Ações",
               ES = "Acciones.",
            };

      /// <summary>
      /// Hint for moving forward by a page of records, paired with NavigatorPreviousPageButtonHint.
      /// All six languages are set.
      /// </summary>
      public static TDict NavigatorNextPageButtonHint =
         new TDict()
            {
               EN = "Next Page",
               RU = "Следующая страница",
               PL = "Następna strona",
               PT = "Próxima Página",
               ES = "Página siguiente",
               CN = "下一页"
            };

      /// <summary>
      /// Hint for the navigator button that discards the current edit, paired with
      /// NavigatorEndEditButtonHint, which commits it. Both set all six languages.
      /// </summary>
      public static TDict NavigatorCancelEditButtonHint =
         new TDict()
            {
               EN = "Cancel Edit",
               RU = "Отменить редактирование",
               PL = "Anuluj edycję",
               PT = "Cancelar Edição",
               ES = "Cancelar edición",
               CN = "取消编辑"
            };

      /// <summary>
      /// Substring function name in expression text. Only ES translates it ("SubCadena"), and the
      /// other four languages set keep the English name.
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionSubstring =
         new TDict()
            {
               EN = "Substring",
               RU = "Substring",
               PL = "Substring",
               PT = "Substring",
               ES = "SubCadena",
            };

      /// <summary>
      /// The conditional function name. ES translates it to "Si", while EN, RU, PL and PT keep
      /// "Iif".
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionIif =
         new TDict()
            {
               EN = "Iif",
               RU = "Iif",
               PL = "Iif",
               PT = "Iif",
               ES = "Si",
            };

      /// <summary>
      /// With OK, Cancel, Abort, Retry, Ignore and No, these make up the full set of standard
      /// message-box buttons.
      /// </summary>
      public static TDict XtraMessageBoxYesButtonText =
         new TDict()
            {
               EN = "&Yes",
               RU = "&Да",
               PL = "&Tak",
               PT = "&Sim",
               ES = "&Sí",
               CN = "是(&Y)"
            };

      /// <summary>
      /// Tooltip for the button that adds a condition to a group in the filter editor tree. The ES
      /// text ends with a full stop, like most ES tooltips here. No CN text is set.
      /// </summary>
      public static TDict FilterToolTipNodeAdd =
         new TDict()
            {
               EN = "Adds a new condition to this group",
               RU = "Добавляет новое условие в выбранную группу",
               PL = "Dodaj nowy warunek do tej grupy",
               PT = "Adiciona esta nova condição a este grupo",
               ES = "Añade una nueva condición al grupo.",
            };

      /// <summary>
      /// Lowercase function name. PT uses two words ("Letras Minúsculas"), ES one word, and EN, RU
      /// and PL keep "Lower". The paired Upper entry follows the same pattern.
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionLower =
         new TDict()
            {
               EN = "Lower",
               RU = "Lower",
               PL = "Lower",
               PT = "Letras Minúsculas",
               ES = "Minúsculas",
            };

      /// <summary>
      /// Null test as a unary operator in expression text, written as two words. The one-word
      /// "IsNull" belongs to FilterCriteriaToStringFunctionIsNull. RU keeps English, while PL, PT
      /// and ES translate it.
      /// </summary>
      public static TDict FilterCriteriaToStringUnaryOperatorIsNull =
         new TDict()
            {
               EN = "Is Null",
               RU = "Is Null",
               PL = "Jest null",
               PT = "É nulo",
               ES = "Es Nulo",
            };

      /// <summary>
      /// Name of the no-function entry in expression text. PT and ES translate it, while EN, RU and
      /// PL keep "None".
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionNone =
         new TDict()
            {
               EN = "None",
               RU = "None",
               PL = "None",
               PT = "Nenhum",
               ES = "Ninguno",
            };

      /// <summary>
      /// Caption for the checked state. In PT it reads "Verificado", which sits beside "Não
      /// selecionado" in CheckUnchecked. The two entries are worded independently.
      /// </summary>
      public static TDict CheckChecked =
         new TDict()
            {
               EN = "Checked",
               RU = "Отмечено",
               PL = "Zaznaczony",
               PT = "Verificado",
               ES = "Seleccionado",
               CN = "校验"
            };

      /// <summary>
      /// Caption of the button that clears a date editor, paired with DateEditToday. Both set all
      /// six languages.
      /// </summary>
      public static TDict DateEditClear =
         new TDict()
            {
               EN = "Clear",
               RU = "Очистить",
               PL = "Wyczyść",
               PT = "Limpar",
               ES = "Vacía",
               CN = "清除"
            };

      /// <summary>
      /// Generic Apply text. It sets five languages with no CN, unlike the OK and Cancel entries,
      /// which do set CN.
      /// </summary>
      public static TDict Apply =
         new TDict()
            {
               EN = "Apply",
               RU = "Применить",
               PL = "Zastosuj",
               PT = "Aplicar",
               ES = "Aplicar",
            };

      /// <summary>
      /// The set-membership operator as it reads in expression text. EN, RU and PT keep "In", while
      /// PL ("W") and ES ("En") translate it. FilterClauseAnyOf is the caption of the same test in
      /// the condition list.
      /// </summary>
      public static TDict FilterCriteriaToStringIn =
         new TDict()
            {
               EN = "In",
               RU = "In",
               PL = "W",
               PT = "In",
               ES = "En",
            };

      /// <summary>
      /// The negated list-membership caption, paired with FilterClauseAnyOf. Five languages are
      /// set, with no CN.
      /// </summary>
      public static TDict FilterClauseNoneOf =
         new TDict()
            {
               EN = "Is none of",
               RU = "Ни одно из",
               PL = "Nie należy do",
               PT = "Nenhum de",
               ES = "No es ninguno",
            };

      /// <summary>
      /// Caption of the range test. A full Between condition is shown as this text, the lower
      /// bound, FilterClauseBetweenAnd and the upper bound. FilterClauseNotBetween is the negated
      /// form.
      /// </summary>
      public static TDict FilterClauseBetween =
         new TDict()
            {
               EN = "Is between",
               RU = "Между",
               PL = "Jest pomiędzy",
               PT = "Está entre",
               ES = "Esta entre",
            };

      /// <summary>
      /// Message for a file that cannot be loaded as a picture. Its caption comes from
      /// PictureEditOpenFileErrorCaption. The RU text is worded as "cannot load the picture from
      /// this file" rather than as a format error.
      /// </summary>
      public static TDict PictureEditOpenFileError =
         new TDict()
            {
               EN = "Wrong picture format",
               RU = "Невозможно загрузить картинку из этого файла",
               PL = "Niepoprawny format obrazu",
               PT = "Formato de Imagem Inválido",
               ES = "Formato de imagen erróneo",
               CN = "错误的图像格式"
            };

      /// <summary>
      /// Names the LookUpEdit.EditValue property as code, so the property name stays in English in
      /// every language.
      /// </summary>
      public static TDict LookUpInvalidEditValueType =
         new TDict()
            {
               EN = "Invalid LookUpEdit EditValue type.",
               RU = "Неверный тип LookUpEdit.EditValue.",
               PL = "Niepoprawna wartość",
               PT = "Tipo em LookUpEdit EditValue inválido.",
               ES = "Valor EditValue del LookUpEdit no es del tipo esperado.",
               CN = "无效的 LookUpEdit 编辑值类型。"
            };

      /// <summary>
      /// Unary plus symbol, paired with FilterCriteriaToStringUnaryOperatorMinus. Both are
      /// identical in every language set.
      /// </summary>
      public static TDict FilterCriteriaToStringUnaryOperatorPlus =
         new TDict()
            {
               EN = "+",
               RU = "+",
               PL = "+",
               PT = "+",
               ES = "+",
            };

      /// <summary>
      /// Hint for moving back one record, the counterpart of NavigatorNextButtonHint. All six
      /// languages are set.
      /// </summary>
      public static TDict NavigatorPreviousButtonHint =
         new TDict()
            {
               EN = "Previous",
               RU = "Предыдущая",
               PL = "Poprzedni",
               PT = "Anterior",
               ES = "Anterior",
               CN = "前一个"
            };

      /// <summary>
      /// The single '&amp;' is the bitwise And operator itself, not an access-key marker. It is the
      /// only entry here whose whole text is one '&amp;'.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorBitwiseAnd =
         new TDict()
            {
               EN = "&",
               RU = "&",
               PL = "&",
               PT = "&",
               ES = "&",
            };

      /// <summary>
      /// Sits next to XtraMessageBoxOkButtonText, whose EN text is "&amp;OK". Here EN has no access
      /// key.
      /// </summary>
      public static TDict OK = new TDict()
                                  {
                                     EN = "OK",
                                     RU = "&OK",
                                     PL = "OK",
                                     PT = "C&onfirmar",
                                     ES = "&Aceptar",
                                     CN = "确定(&O)"
                                  };

      /// <summary>
      /// The condition-list caption for the greater-than test. The expression-text symbol is in
      /// FilterCriteriaToStringBinaryOperatorGreater. RU words it as one word ("Больше").
      /// </summary>
      public static TDict FilterClauseGreater =
         new TDict()
            {
               EN = "Is greater than",
               RU = "Больше",
               PL = "Jest większe niż",
               PT = "É maior que",
               ES = "Es mayor que",
            };

      /// <summary>
      /// Its texts read "Remove Group" in every language set, and it is the remove command that
      /// pairs with FilterMenuGroupAdd.
      /// </summary>
      public static TDict FilterMenuRowRemove =
         new TDict()
            {
               EN = "Remove Group",
               RU = "Удалить группу",
               PL = "Usuń grupę",
               PT = "Remover Grupo",
               ES = "Quitar grupo",
            };

      /// <summary>
      /// The negated Like operator in expression text. EN and RU keep English, while PL, PT and ES
      /// translate it. ES uses "No Contiene", which reads as a containment test.
      /// </summary>
      public static TDict FilterCriteriaToStringNotLike =
         new TDict()
            {
               EN = "Not Like",
               RU = "Not Like",
               PL = "Nie podobne",
               PT = "Não Similar",
               ES = "No Contiene",
            };

      /// <summary>
      /// Placeholder for an image popup with no image, in parentheses like ImagePopupPicture. All
      /// six languages are set.
      /// </summary>
      public static TDict ImagePopupEmpty =
         new TDict()
            {
               EN = "(Empty)",
               RU = "(пусто)",
               PL = "(Pusty)",
               PT = "(Vazio)",
               ES = "(Vacío)",
               CN = "(空)"
            };

      /// <summary>
      /// Hint for the navigator button that starts editing the current record. The edit cycle runs
      /// through this hint, then NavigatorEndEditButtonHint or NavigatorCancelEditButtonHint.
      /// </summary>
      public static TDict NavigatorEditButtonHint =
         new TDict()
            {
               EN = "Edit",
               RU = "Редактировать",
               PL = "Edytuj",
               PT = "Editar",
               ES = "Editar",
               CN = "编辑"
            };

      /// <summary>
      /// Shown in an image editor that holds no image data.
      /// </summary>
      public static TDict DataEmpty =
         new TDict()
            {
               EN = "No image data",
               RU = "[нет картинки]",
               PL = "Brak źródła rysunku",
               PT = "A imagem não possui dados.",
               ES = "Sin imagen",
               CN = "没有图像数据"
            };

      /// <summary>
      /// Title of the picture save dialog, used with PictureEditSaveFileFilter. RU ends with an
      /// ellipsis, and the others have none.
      /// </summary>
      public static TDict PictureEditSaveFileTitle =
         new TDict()
            {
               EN = "Save As",
               RU = "Сохранить как...",
               PL = "Zapisz jako",
               PT = "Salvar como",
               ES = "Guardar como",
               CN = "另存为"
            };

      /// <summary>
      /// Uppercase function name, the counterpart of FilterCriteriaToStringFunctionLower. PT and ES
      /// translate it, while EN, RU and PL keep "Upper".
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionUpper =
         new TDict()
            {
               EN = "Upper",
               RU = "Upper",
               PL = "Upper",
               PT = "Letras Maiúsculas",
               ES = "Mayúsculas",
            };

      /// <summary>
      /// Accessible name for the editing control, read out by accessibility tools rather than shown
      /// as a caption. PT keeps the EN wording, and no CN text is set.
      /// </summary>
      public static TDict ContainerAccessibleEditName =
         new TDict()
            {
               EN = "Editing control",
               RU = "Элемент редактирования",
               PL = "Kontrolka edycji",
               PT = "Editing control",
               ES = "Control de Edición",
            };

      /// <summary>
      /// The Or group operator as it reads in expression text. RU keeps "Or", while the editor-tree
      /// caption FilterGroupOr uses "ИЛИ".
      /// </summary>
      public static TDict FilterCriteriaToStringGroupOperatorOr =
         new TDict()
            {
               EN = "Or",
               RU = "Or",
               PL = "Lub",
               PT = "Ou",
               ES = "O",
            };

      /// <summary>
      /// A composite format string: {0} is the current record number and {1} the record count. For
      /// example, {0}=3 and {1}=10 give "Record 3 of 10". Each translation must keep both
      /// placeholders, in any order, and no other braces; otherwise string.Format throws a
      /// FormatException.
      /// </summary>
      public static TDict NavigatorTextStringFormat =
         new TDict()
            {
               EN = "Record {0} of {1}",
               RU = "Запись {0} из {1}",
               PL = "Rekord {0} z {1}",
               PT = "Registro {0} de {1}",
               ES = "Registro {0} de {1}",
               CN = "记录 {0} of {1}"
            };

      /// <summary>
      /// Title of the picture open dialog, used with PictureEditOpenFileFilter. The same PT and ES
      /// word "Abrir" also appears in PictureEditMenuLoad.
      /// </summary>
      public static TDict PictureEditOpenFileTitle =
         new TDict()
            {
               EN = "Open",
               RU = "Открыть",
               PL = "Otwórz",
               PT = "Abrir",
               ES = "Abrir",
               CN = "打开"
            };

      /// <summary>
      /// The angle brackets mark prompt text in the filter editor, so it cannot be mistaken for an
      /// entered value; FilterEmptyValue follows the same form.
      /// </summary>
      public static TDict FilterEmptyEnter =
         new TDict()
            {
               EN = "<enter a value>",
               RU = "<введите значение>",
               PL = "<wpisz wartość>",
               PT = "<entre um valor>",
               ES = "<introduzca un valor>",
            };

      /// <summary>
      /// Message-box OK button text. It sets an access key in all six languages: "&amp;" before the
      /// first letter in EN, RU, PL and ES, on the second letter of "C&amp;onfirmar" in PT, and
      /// "(&amp;O)" in CN.
      /// </summary>
      public static TDict XtraMessageBoxOkButtonText =
         new TDict()
            {
               EN = "&OK",
               RU = "&ОК",
               PL = "&OK",
               PT = "C&onfirmar",
               ES = "&Aceptar",
               CN = "确定(&O)"
            };

      /// <summary>
      /// Web tab of the color picker. PL and ES keep "Web", PT uses "Internet", and RU uses a word
      /// of its own.
      /// </summary>
      public static TDict ColorTabWeb =
         new TDict()
            {
               EN = "Web",
               RU = "Разные",
               PL = "Web",
               PT = "Internet",
               ES = "Web",
               CN = "网页"
            };

      /// <summary>
      /// Tooltip for the button that removes a condition, the counterpart of FilterToolTipNodeAdd.
      /// No CN text is set.
      /// </summary>
      public static TDict FilterToolTipNodeRemove =
         new TDict()
            {
               EN = "Removes this condition",
               RU = "Удаляет выбранное условие",
               PL = "Usuwa ten warunek",
               PT = "Remove esta condição",
               ES = "Quita la condición.",
            };

      /// <summary>
      /// Inequality symbol, written with two characters. The condition-list wording of the same
      /// test is FilterClauseDoesNotEqual.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorNotEqual =
         new TDict()
            {
               EN = "<>",
               RU = "<>",
               PL = "<>",
               PT = "<>",
               ES = "<>",
            };

      /// <summary>
      /// A multi-line question whose answers map to the Yes, No and Cancel message-box buttons.
      /// "\r\n" breaks the line, and the following "\t" indents the next line. The three "\r\n\t"
      /// in a row leave blank lines between the question and the list of answers. The RU text keeps
      /// the answer lines in English, ES uses "\r\n" without the tab, and PT holds only the
      /// question.
      /// </summary>
      public static TDict MaskBoxValidateError = new TDict()
                                                   {
                                                      EN = "The entered value is incomplete." +
                                                           "  Do you want to correct it?" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "Yes - return to the editor and correct the value." +
                                                           "\r\n\t" +
                                                           "No - leave the value as is." +
                                                           "\r\n\t" +
                                                           "Cancel - reset to the previous value." + "\r\n\t",
                                                      RU = "Ввод значения не закончен." +
                                                           "  Хотите дописать?" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "Yes - return to the editor and correct the value." +
                                                           "\r\n\t" +
                                                           "No - leave the value as is." +
                                                           "\r\n\t" +
                                                           "Cancel - reset to the previous value." + "\r\n\t",
                                                      PL = "Wprowadzona wartość jest błędna. Czy chesz ją poprawić?" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "Tak - powróć do edytora i popraw wartość." +
                                                           "\r\n\t" +
                                                           "Nie - pozostaw wartość bez zmian." +
                                                           "\r\n\t" +
                                                           "Anuluj - przywróć poprzednią wartość." + "\r\n\t",
                                                      PT = "O valor introduzido está incompleto." +
                                                           " Deseja corrigir ?",
                                                      ES = "El valor introducido no está completo." +
                                                           "  ¿Desea corregirlo?" +
                                                           "\r\n" +
                                                           "\r\n" +
                                                           "\r\n" +
                                                           "Sí - volver al editor para corregir el valor." +
                                                           "\r\n" +
                                                           "No - dejar el valor tal como está." +
                                                           "\r\n" +
                                                           "Cancelar - volver al valor anterior.",
                                                      CN = "输入值不完整," +
                                                           "是否修正?" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "\r\n\t" +
                                                           "是 - 返回编辑器,修正该值." +
                                                           "\r\n\t" +
                                                           "否 -保留该值." +
                                                           "\r\n\t" +
                                                           "取消 - 重设为原来的值." + "\r\n\t"
                                                   };

      /// <summary>
      /// Two-character less-or-equal symbol. The order is '&lt;' then '=', as in the other
      /// two-character comparison symbols here.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorLessOrEqual =
         new TDict()
            {
               EN = "<=",
               RU = "<=",
               PL = "<=",
               PT = "<=",
               ES = "<=",
            };

      /// <summary>
      /// Modulo symbol, the same in every language set. Together with Plus, Minus, Multiply and
      /// Divide, it completes the arithmetic binary operators.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorModulo =
         new TDict()
            {
               EN = "%",
               RU = "%",
               PL = "%",
               PT = "%",
               ES = "%",
            };

      /// <summary>
      /// Hint for the navigator button that deletes the current record. Its texts match
      /// PictureEditMenuDelete in EN, PL, PT, ES and CN, while RU has no '&amp;' here. They are
      /// separate fields.
      /// </summary>
      public static TDict NavigatorRemoveButtonHint =
         new TDict()
            {
               EN = "Delete",
               RU = "Удалить",
               PL = "Usuń",
               PT = "Remover",
               ES = "Borrar",
               CN = "删除"
            };

      /// <summary>
      /// General caption for error messages. PictureEditOpenFileErrorCaption is a separate caption
      /// for open failures, though its RU text is the same word.
      /// </summary>
      public static TDict CaptionError =
         new TDict()
            {
               EN = "Error",
               RU = "Ошибка",
               PL = "Błąd",
               PT = "Erro",
               ES = "Error",
               CN = "错误"
            };

      /// <summary>
      /// Picture-editor Save command. Only RU marks an access key, on the first letter, matching
      /// the other RU PictureEditMenu* texts.
      /// </summary>
      public static TDict PictureEditMenuSave =
         new TDict()
            {
               EN = "Save",
               RU = "&Сохранить",
               PL = "Zapisz",
               PT = "Salvar",
               ES = "Guardar",
               CN = "保存"
            };

      /// <summary>
      /// Text for an invalid value. All six languages are set. The PL wording is the same as the PL
      /// text of LookUpInvalidEditValueType.
      /// </summary>
      public static TDict InvalidValueText =
         new TDict()
            {
               EN = "Invalid Value",
               RU = "Некорректное значение",
               PL = "Niepoprawna wartość",
               PT = "Valor Inválido",
               ES = "Valor no válido",
               CN = "无效值"
            };

      /// <summary>
      /// Hint for moving back by a page of records. All six languages are set.
      /// </summary>
      public static TDict NavigatorPreviousPageButtonHint =
         new TDict()
            {
               EN = "Previous Page",
               RU = "Предыдущая страница",
               PL = "Poprzednia strona",
               PT = "Página Anterior",
               ES = "Página anterior",
               CN = "前一页"
            };

      /// <summary>
      /// Greater-or-equal symbol, in the same two-character form as LessOrEqual.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorGreaterOrEqual =
         new TDict()
            {
               EN = ">=",
               RU = ">=",
               PL = ">=",
               PT = ">=",
               ES = ">=",
            };

      /// <summary>
      /// The clear key of the calculator. CE clears only the current entry, while C clears the
      /// whole calculation. Both read the same in all six languages.
      /// </summary>
      public static TDict CalcButtonC = new TDict()
                                           {
                                              EN = "C",
                                              RU = "C",
                                              PL = "C",
                                              PT = "C",
                                              ES = "C",
                                              CN = "C"
                                           };

      /// <summary>
      /// Hint for jumping to the last record, the counterpart of NavigatorFirstButtonHint. All six
      /// languages are set.
      /// </summary>
      public static TDict NavigatorLastButtonHint = new TDict()
                                                       {
                                                          EN = "Last",
                                                          RU = "Последняя",
                                                          PL = "Ostatni",
                                                          PT = "Último",
                                                          ES = "Último",
                                                          CN = "最后一个"
                                                       };

      /// <summary>
      /// The EN, PL and PT texts are an abbreviated function name rather than a word, to fit on the
      /// button.
      /// </summary>
      public static TDict CalcButtonSqrt =
         new TDict()
            {
               EN = "sqrt",
               RU = "корень",
               PL = "sqrt",
               PT = "sqrt",
               ES = "raíz",
               CN = "平方根"
            };

      /// <summary>
      /// Picture-editor Load command. RU uses "&amp;Открыть" (open), and PT and ES use "Abrir", the
      /// same word as their PictureEditOpenFileTitle.
      /// </summary>
      public static TDict PictureEditMenuLoad =
         new TDict()
            {
               EN = "Load",
               RU = "&Открыть",
               PL = "Wczytaj",
               PT = "Abrir",
               ES = "Abrir",
               CN = "调用"
            };

      /// <summary>
      /// Caption of the date-editor button that picks the current date, paired with DateEditClear.
      /// All six languages are set.
      /// </summary>
      public static TDict DateEditToday =
         new TDict()
            {
               EN = "Today",
               RU = "Сегодня",
               PL = "Dzisiaj",
               PT = "Hoje",
               ES = "Hoy",
               CN = "今天"
            };

      /// <summary>
      /// The PL text ends in a trailing space, which is part of the shown caption.
      /// </summary>
      public static TDict FilterClauseGreaterOrEqual =
         new TDict()
            {
               EN = "Is greater than or equal to",
               RU = "Больше или равно",
               PL = "Jest większe lub równe ",
               PT = "É maior que ou igual a",
               ES = "Es mayor o igual que",
            };

      /// <summary>
      /// The not-null test in expression text, the negation of
      /// FilterCriteriaToStringUnaryOperatorIsNull. RU keeps English, and PL, PT and ES translate
      /// it.
      /// </summary>
      public static TDict FilterCriteriaToStringIsNotNull =
         new TDict()
            {
               EN = "Is Not Null",
               RU = "Is Not Null",
               PL = "Nie jest null",
               PT = "Não É Nulo",
               ES = "No Es Nulo",
            };

      /// <summary>
      /// Default header text for a lookup column. All six languages are set.
      /// </summary>
      public static TDict LookUpColumnDefaultName = new TDict()
                                                       {
                                                          EN = "Name",
                                                          RU = "Имя",
                                                          PL = "Nazwa",
                                                          PT = "Nome",
                                                          ES = "Nombre",
                                                          CN = "名称"
                                                       };

      /// <summary>
      /// The condition-list caption for the less-than test. RU uses one word, and PT drops the
      /// leading verb ("Menor que") that the other PT comparison captions have.
      /// </summary>
      public static TDict FilterClauseLess =
         new TDict()
            {
               EN = "Is less than",
               RU = "Меньше",
               PL = "Jest mniejsze niż",
               PT = "Menor que",
               ES = "Es menor que",
            };

      /// <summary>
      /// The text-edit Paste command. The EN key is P, and RU, PL and PT place it inside the word.
      /// </summary>
      public static TDict TextEditMenuPaste = new TDict()
                                                 {
                                                    EN = "&Paste",
                                                    RU = "Вст&авить",
                                                    PL = "Wkl&ej",
                                                    PT = "C&olar",
                                                    ES = "&Pegar",
                                                    CN = "粘贴(&P)"
                                                 };

      /// <summary>
      /// The function name is written as one word, unlike FilterCriteriaToStringUnaryOperatorIsNull
      /// ("Is Null"). The two name different items in the expression text.
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionIsNull =
         new TDict()
            {
               EN = "IsNull",
               RU = "IsNull",
               PL = "IsNull",
               PT = "ÉNulo",
               ES = "EsNulo",
            };

      /// <summary>
      /// Message-box Retry button text. CN appends "(&amp;R)", and PL uses "&amp;Ponów", with P as
      /// the key.
      /// </summary>
      public static TDict XtraMessageBoxRetryButtonText =
         new TDict()
            {
               EN = "&Retry",
               RU = "&Повторить",
               PL = "&Ponów",
               PT = "&Repetir",
               ES = "&Reintentar",
               CN = "重试(&R)"
            };

      /// <summary>
      /// The PT text ends in a trailing space, which is part of the shown caption, as in
      /// FilterClauseEndsWith.
      /// </summary>
      public static TDict FilterClauseLessOrEqual =
         new TDict()
            {
               EN = "Is less than or equal to",
               RU = "Меньше или равно",
               PL = "Jest mniejsze lub równe",
               PT = "É menor que ou igual a ",
               ES = "Es menor o igual que",
            };

      /// <summary>
      /// Placeholder for an empty value in the filter editor, in angle brackets like
      /// FilterEmptyEnter. No CN text is set.
      /// </summary>
      public static TDict FilterEmptyValue =
         new TDict()
            {
               EN = "<empty>",
               RU = "<пусто>",
               PL = "<puste>",
               PT = "<vazio>",
               ES = "<vacío>",
            };

      /// <summary>
      /// Message for an unrecognized picture format. The RU text ends in a trailing space and
      /// speaks of a "data format" rather than a picture format.
      /// </summary>
      public static TDict UnknownPictureFormat = new TDict()
                                                    {
                                                       EN = "Unknown picture format",
                                                       RU = "Неизвестный формат данных ",
                                                       PL = "Nieznany format obrazu",
                                                       PT = "Tipo de imagem desconhecido",
                                                       ES = "Formato de imagen desconocido",
                                                       CN = "未知的图形格式"
                                                    };

      /// <summary>
      /// Picture-editor Cut command. Only RU marks an access key, as in the other PictureEditMenu*
      /// texts except RU Delete's inner key.
      /// </summary>
      public static TDict PictureEditMenuCut = new TDict()
                                                  {
                                                     EN = "Cut",
                                                     RU = "&Вырезать",
                                                     PL = "Wytnij",
                                                     PT = "Cortar",
                                                     ES = "Cortar",
                                                     CN = "剪切"
                                                  };

      /// <summary>
      /// The text-edit Delete command. Every language puts the key on the first character, or
      /// appends "(&amp;D)" in CN.
      /// </summary>
      public static TDict TextEditMenuDelete = new TDict()
                                                  {
                                                     EN = "&Delete",
                                                     RU = "&Удалить",
                                                     PL = "&Usuń",
                                                     PT = "&Excluir",
                                                     ES = "&Eliminar",
                                                     CN = "删除(&D)"
                                                  };

      /// <summary>
      /// The And group operator as it reads in expression text. RU keeps "And" here, unlike
      /// FilterGroupAnd.
      /// </summary>
      public static TDict FilterCriteriaToStringGroupOperatorAnd =
         new TDict()
            {
               EN = "And",
               RU = "And",
               PL = "Oraz",
               PT = "E",
               ES = "Y",
            };

      /// <summary>
      /// The clear-entry key of the calculator. It reads the same in all six languages.
      /// </summary>
      public static TDict CalcButtonCE = new TDict()
                                            {
                                               EN = "CE",
                                               RU = "CE",
                                               PL = "CE",
                                               PT = "CE",
                                               ES = "CE",
                                               CN = "CE"
                                            };

      /// <summary>
      /// The rightward scroll text for tab headers, the counterpart of TabHeaderButtonPrev. All six
      /// languages are set.
      /// </summary>
      public static TDict TabHeaderButtonNext = new TDict()
                                                   {
                                                      EN = "Scroll Right",
                                                      RU = "Прокрутка вправо",
                                                      PL = "Przewiń w prawo",
                                                      PT = "Rolar à Direita",
                                                      ES = "Desplazar a la derecha",
                                                      CN = "向右滚动"
                                                   };

      /// <summary>
      /// Pairs with FilterToolTipKeysAdd: Delete or Subtract removes what Insert or Add creates.
      /// </summary>
      public static TDict FilterToolTipKeysRemove = new TDict()
                                                       {
                                                          EN = "(Use the Delete or Subtract key)",
                                                          RU =
                                                             "(Используйте клавиши Delete или Subtract)",
                                                          PL = "(Użyj klawisza Usuń lub Odejmij)",
                                                          PT = "(Use a tecla Subtract ou Delete)",
                                                          ES = "(Use la tecla Supr o restar)",
                                                       };

      /// <summary>
      /// Message-box Abort button text. PL puts the key on the second letter ("P&amp;rzerwij"),
      /// because "&amp;Ponów" in the Retry text already uses P.
      /// </summary>
      public static TDict XtraMessageBoxAbortButtonText =
         new TDict()
            {
               EN = "&Abort",
               RU = "&Прервать",
               PL = "P&rzerwij",
               PT = "&Abortar",
               ES = "&Abortar",
               CN = "中断(&A)"
            };

      /// <summary>
      /// Message for a failed calculation. All six languages are set.
      /// </summary>
      public static TDict CalcError = new TDict()
                                         {
                                            EN = "Calculation Error",
                                            RU = "Ошибка вычисления",
                                            PL = "Błąd obliczeń",
                                            PT = "Erro no Cálculo",
                                            ES = "Error de cálculo",
                                            CN = "计算错误"
                                         };

      /// <summary>
      /// Caption for the open-error message box, used with PictureEditOpenFileError. The RU text is
      /// the generic word for error.
      /// </summary>
      public static TDict PictureEditOpenFileErrorCaption =
         new TDict()
            {
               EN = "Open error",
               RU = "Ошибка",
               PL = "Podczas otwarcia wystąpił błąd",
               PT = "Erro ao abrir",
               ES = "Error de apertura",
               CN = "打开错误"
            };

      /// <summary>
      /// Length function name in expression text. PT ("Comprimento") and ES ("Longitud") translate
      /// it, and the others keep "Len".
      /// </summary>
      public static TDict FilterCriteriaToStringFunctionLen =
         new TDict()
            {
               EN = "Len",
               RU = "Len",
               PL = "Len",
               PT = "Comprimento",
               ES = "Longitud",
            };

      /// <summary>
      /// Shown in place of a lookup value when EditValue is null. It is bracketed so it reads as a
      /// status rather than a real entry.
      /// </summary>
      public static TDict LookUpEditValueIsNull =
         new TDict()
            {
               EN = "[EditValue is null]",
               RU = "[нет данных]",
               PL = "[Wartość jest pusta]",
               PT = "[EditValue é Nulo]",
               ES = "[Vacío]",
               CN = "[编辑值为空]"
            };

      /// <summary>
      /// Unary minus symbol, which negates one operand. It holds the same character as the binary
      /// subtraction entry.
      /// </summary>
      public static TDict FilterCriteriaToStringUnaryOperatorMinus =
         new TDict()
            {
               EN = "-",
               RU = "-",
               PL = "-",
               PT = "-",
               ES = "-",
            };

      /// <summary>
      /// Hint for the navigator button that appends a record. PL uses "Wstaw" (insert) for it.
      /// </summary>
      public static TDict NavigatorAppendButtonHint = new TDict()
                                                         {
                                                            EN = "Append",
                                                            RU = "Добавить",
                                                            PL = "Wstaw",
                                                            PT = "Adicionar",
                                                            ES = "Agregar",
                                                            CN = "追加"
                                                         };

      /// <summary>
      /// Bitwise exclusive-or symbol. It is the same in every language set, like the other bitwise
      /// operators.
      /// </summary>
      public static TDict FilterCriteriaToStringBinaryOperatorBitwiseXor =
         new TDict()
            {
               EN = "^",
               RU = "^",
               PL = "^",
               PT = "^",
               ES = "^",
            };

      /// <summary>
      /// Picture-editor Paste command. Only RU marks an access key, on the same letter as in
      /// TextEditMenuPaste.
      /// </summary>
      public static TDict PictureEditMenuPaste = new TDict()
                                                    {
                                                       EN = "Paste",
                                                       RU = "Вст&авить",
                                                       PL = "Wklej",
                                                       PT = "Colar",
                                                       ES = "Pegar",
                                                       CN = "粘贴"
                                                    };

      /// <summary>
      /// Caption of the substring test, the counterpart of FilterClauseDoesNotContain. No CN text
      /// is set.
      /// </summary>
      public static TDict FilterClauseContains =
         new TDict()
            {
               EN = "Contains",
               RU = "Содержит",
               PL = "Zawiera",
               PT = "Contém",
               ES = "Contiene",
            };

      /// <summary>
      /// The text-edit Select All command. EN places the key on "A" of the second word, and CN
      /// appends "(&amp;A)".
      /// </summary>
      public static TDict TextEditMenuSelectAll = new TDict()
                                                     {
                                                        EN = "Select &All",
                                                        RU = "Выд&елить все",
                                                        PL = "Z&aznacz wszystko",
                                                        PT = "Selecion&ar Todos",
                                                        ES = "Seleccionar &todo",
                                                        CN = "全选(&A)"
                                                     };

      /// <summary>
      /// The negated range caption, the counterpart of FilterClauseBetween. No CN text is set.
      /// </summary>
      public static TDict FilterClauseNotBetween =
         new TDict()
            {
               EN = "Is not between",
               RU = "Не между",
               PL = "Nie jest pomiędzy",
               PT = "Não está Entre",
               ES = "No está entre",
            };

      /// <summary>
      /// The text is a fixed message with no placeholder, so it cannot report the actual length.
      /// </summary>
      public static TDict NotValidArrayLength = new TDict()
                                                   {
                                                      EN = "Not valid array length.",
                                                      RU = "Некорректная длина массива.",
                                                      PL = "Niepoprawna długość tablicy",
                                                      PT = "O tamanho do vetor é inválido",
                                                      ES = "No es una longitud de array válido.",
                                                      CN = "无效的数组长度。"
                                                   };

      /// <summary>
      /// Sets only PT, unlike PictureEditSaveFileTitle, which sets all six languages to its texts.
      /// </summary>
      public static TDict PictureEditSaveFileTitle1 = new TDict()
                                                         {
                                                            PT = "Salvar como"
                                                         };
   }
}
