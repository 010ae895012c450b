/*
 * Creates settings for a view type; both instruments here return history settings.
 */
namespace CalroVex.General
{
    public interface IAppViewFactory
    {
        IAppViewSettings CreateViewSettings(AppViewType viewType);
    }
}
