namespace OBDETO.Data
{
}
