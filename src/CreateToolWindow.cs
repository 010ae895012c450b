using CalroVex.AppCommonBootstrapper;
using CalroVex.Utils;

namespace CalroVex.AppCommonContainer
{
    /// <summary>
    /// A way to pass in the construction of a Tool Window to the Instrument
    /// </summary>
    /// <param name="bootstrapper"></param>
    /// <returns></returns>

    public delegate IDockCntrl CreateToolWindow(Bootstrapper bootstrapper);
}
