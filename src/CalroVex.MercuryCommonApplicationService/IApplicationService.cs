/*
 * Memberless contract for the application service a bootstrapper holds.
 */
namespace CalroVex.MercuryCommonApplicationService
{
    public interface IApplicationService
    {
    }
}
