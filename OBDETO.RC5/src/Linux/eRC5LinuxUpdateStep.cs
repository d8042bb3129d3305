/*
 * Lists the device update steps, with values that rise in declaration order, so comparing two
 * steps by value also compares their listed order.
 */
using System;

namespace OBDETO.RC5.Linux
{

    [Serializable]
    public enum eRC5LinuxUpdateStep
    {
        ExtractFiles = 10,

        CheckConnection = 20,

        /// <summary>
        /// 25 falls between CheckConnection (20) and PrepareDevice (30), so by value this step
        /// ranks between them.
        /// </summary>
        ResetWatchdog = 25,

        PrepareDevice = 30,

        UploadKernel = 40,

        EraseKernelBlock = 45,

        FlashKernel = 50,

        UploadRootfs = 60,

        EraseRootfsBlock = 65,

        FlashRootfs = 70,

        RebootDevice = 80,

        CheckAfterReboot = 90,


    }
}
