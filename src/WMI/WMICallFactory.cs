/*
 * Chooses how to run local WMI queries: the System.Management version below OS version 6.2, the
 * CIM session version from 6.2 on; a remote request throws NotImplementedException.
 */
namespace InventoryLib
{
    using System;

    internal static class WMICallFactory
    {
        internal static IWMICall GetWmiCall(bool isLocal = true)
        {
            if (isLocal)
            {
                if (Environment.OSVersion.Version < new Version(6, 2))
                {
                    return new WMICallLegacy();
                }
                else
                    return new WMICall();
            }
            else
                throw new NotImplementedException("Remote WMI is not implemented");
        }
    }
}
