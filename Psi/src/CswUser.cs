using System;

namespace Psi
{
    class CswUser
    {
        /// <summary>
        /// Код доступа
        /// </summary>
        public string Code_RFID { get; set; }
        /// <summary>
        /// Сокращенное имя
        /// </summary>
        public string ShortName { get; set; }
        /// <summary>
        /// Фамилия
        /// </summary>
        public string SurName { get; set; }
        /// <summary>
        /// Сборка
        /// </summary>
        public bool PermitAss { get; set; }
        /// <summary>
        /// Интеграция
        /// </summary>
        public bool PermitInt { get; set; }
        /// <summary>
        /// Упаковка
        /// </summary>
        public bool PermitPack { get; set; }

        public override string ToString()
        {
            // Shows the short name with the access code, as in "Name (1234)"; a null ShortName
            // yields only " (1234)".
            if (Code_RFID != null) return String.Format("{0} ({1})", ShortName, Code_RFID);

            // Without an access code, falls back to the type name.
            return base.ToString();
        }
    }
}
