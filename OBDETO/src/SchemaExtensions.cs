using OBDETO.Legacy;
using OBDETO.Legacy.CM15;
