/*
 * Memberless application service that Bootstrapper.Run creates and instruments expose.
 */
namespace CalroVex.MercuryCommonApplicationService
{
    public class ApplicationService : IApplicationService
    {
    }
}
