using MellaVan.Data.DBModel;
namespace VeltaRio.Controls
{
    //! @addtogroup Controls
    //! @{

    //! @cond
    
    public delegate void OnDbDeatachHandler(OnDbDeatachEventArgs e);
}
//! @}
