namespace Psi
{
    /// <summary>
    /// A row of dbo.CSW_Ass_PsiOBDETO_ProdOper: the production operation done at a workplace.
    /// </summary>
    public class CswProductionOperation
    {
        public int Id { get; set; }

        //номер рабочего места (1-3)
        public int Workplace { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Name with the notes in brackets when there are notes, e.g. "ПСИ РМ1 (Загрузка ПО и уставок)".
        /// </summary>
        public string CompositeName
        {
            get { return string.IsNullOrEmpty(Notes) ? Name : string.Format("{0} ({1})", Name, Notes); }
        }

        public override string ToString()
        {
            return CompositeName;
        }
    }
}
