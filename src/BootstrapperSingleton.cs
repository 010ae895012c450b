using Prism.Modularity;
using System;
using CalroVex.AppCommonBootstrapper;
using CalroVex.MercuryCommonNotificationService;
using CalroVex.Utils;

namespace CalroVex.AppCommonContainer
{
    /// <summary>
    /// Holds one bootstrapper for the whole process and starts it only once.
    /// </summary>
    public class BootstrapperSingleton
    {
        // domain common for all Thermal Instruments Applications, always in startup project
        private static Bootstrapper _theBootstrapper;
        public static Bootstrapper TheBootstrapper
        {
            get => _theBootstrapper;
            set
            {
                // Only the first non-null assignment is kept and started; later assignments are
                // ignored.
                if (_theBootstrapper == null)
                {
                    _theBootstrapper = value;
                    // We have to call Bootstrapper.Run in CreateInstrument but we also want to let MercuryInstrument set up Notification Service before Mercury Instrument Init
                    if (MainApp.App.InvokeRequiredForUI)
                    {
                        // Run and Init go through the UI invoke because module start-up must
                        // happen on the UI thread.
                        MainApp.App.InvokeForUI(new System.Windows.Forms.MethodInvoker(() =>
                        {
                            try
                            {
                                _theBootstrapper.Run();
                            }
                            catch (ModuleTypeLoaderNotFoundException e)
                            {
                                // The new exception keeps only the module name; the original
                                // exception is not attached as inner.
                                throw (new Exception($"Prism ModuleTypeLoaderNotFoundException: Module = {e.ModuleName}"));
                            }
                            catch (Exception e)
                            {
                                // The detail is the inner exception's text, else the failure's own;
                                // the failure is attached as inner.
                                throw (new Exception($"Prism Bootstrapper.Run() Failed: {e.InnerException ?? e}", e));
                            }
                            // Init runs only after Run succeeds; a throw from Run skips it.
                            _theBootstrapper.Init();
                        }));
                    }
                    else
                    {
                        // This must be unit testing - Run on our thread
                        try
                        {
                            // Same steps as the UI branch, run directly when no UI invoke is
                            // needed.
                            _theBootstrapper.Run();
                        }
                        catch (ModuleTypeLoaderNotFoundException e)
                        {
                            throw (new Exception($"Prism ModuleTypeLoaderNotFoundException: Module = {e.ModuleName}"));
                        }
                        catch (Exception e)
                        {
                            throw (new Exception($"Prism Bootstrapper.Run() Failed: {e.InnerException ?? e}", e));
                        }
                        _theBootstrapper.Init();

                    }
                }
            }
        }
    }
}
