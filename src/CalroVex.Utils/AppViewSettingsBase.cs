using System.IO;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.General;

namespace CalroVex.Utils
{
    /// <summary>
    /// A view's settings: its type, the view shown for it, and their serialization.
    /// </summary>
    public abstract class AppViewSettingsBase : IAppViewSettings
    {
        protected readonly object Key = new object();

        protected AppViewSettingsBase(int viewType)
        {
            ViewType = viewType;
        }

        public int ViewType { get; }

        public IAppView PhysicalView { get; set; }

        public abstract bool FastRead(BinaryReader reader, IFastSerializationLog log, object o);

        public abstract void FastWrite(BinaryWriter writer, object o);
    }
}
