using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.Utils;
using System;
using System.IO;
using CalroVex.General;
using CalroVex.MercuryCommonNotificationService;

namespace CalroVex.AppCommonContainer
{
    /// <summary>
    /// This stores the History View settings and state
    /// </summary>

    public class AppHistoryViewSettings : AppViewSettingsBase
    {
        /// <summary>
        /// Bound to the history table view type, the same type the history document asks the
        /// factory to create.
        /// </summary>
        public AppHistoryViewSettings() : base((int)AppViewType.History_TableView)
        {
        }

        /// <summary>
        /// The physical view reference is only held while a tab is connected; DisconnectView clears
        /// it.
        /// </summary>
        public void ConnectView(IAppView tab)
        {
            PhysicalView = tab;
        }

        public void DisconnectView()
        {
            PhysicalView = null;
        }

        #region Serialization Support

        #region Perf Serialization

        /// <summary>
        /// An id used for serialization.
        /// </summary>
        private short ObjectTypeId => (short)AppFastSerializationDefinitions.HistoryViewProps;

        /// <summary>
        /// The version of this object used for serialization.
        /// </summary>
        private byte Version => 1;
        /// <summary>
        /// Read settings from stream we wrote to.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="log"></param>
        /// <returns></returns>
        public override bool FastRead(BinaryReader reader, IFastSerializationLog log, object o)
        {
            // Reading takes the same lock as FastWrite, so a read and a write of this object never
            // interleave.
            lock (Key)
            {

                // The helper checks the stored type id and version against this object before any
                // content is read.
                var fsrHelper = new FastSerializationReadHelper2(ObjectTypeId, Version, reader, log, this);
                //Read global, version and byte count. Check if we should be reading this object.
                if (fsrHelper.PreRead(out var thisVersion, out var thisByteCount))
                {
                    // Content holds no fields, so every version succeeds; the helper's PostRead
                    // step still runs after it.
                    FastReadContent(reader, log, thisVersion, thisByteCount, o);
                    fsrHelper.PostRead();
                    return true;
                }

                // False when PreRead rejects the record, meaning this object's settings were not
                // read.
                return false;
            }
        }

        private bool FastReadContent(BinaryReader reader, IFastSerializationLog log, byte thisVersion, int thisByteCount, object o)
        {
            return true;
        }
        /// <summary>
        /// Write settings from to a stream.
        /// </summary>
        /// <param name="writer"></param>

        public override void FastWrite(BinaryWriter writer, object o)
        {
            lock (Key)
            {
                // PreWrite and PostWrite wrap the content with the type id and version that
                // FastRead checks.
                var fsWHelper = new FastSerializationWriteHelper2(ObjectTypeId, Version, writer);
                fsWHelper.PreWrite();
                FastWriteContent(writer, o);
                fsWHelper.PostWrite();
            }
        }

        private void FastWriteContent(BinaryWriter writer, object o)
        {
        }
        #endregion Perf Serialization

        #endregion Serialization Support
    }
}
