/*
 * Tests the history document's fixed shape and the history view settings' binary records. The
 * class is its own IFastSerializationLog, so every refusal FastRead reports lands in _logged,
 * which tells a refusal apart from a quiet success. Records are written to a MemoryStream by the
 * settings, by hand or by FastSerializationWriteHelper2, then read back with stream positions
 * checked.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.General;
using CalroVex.PublicInterfaces.Results.Enums;
using Xunit;

namespace CalroVex.AppCommonContainer.Tests
{
    public class HistoryTests : IFastSerializationLog
    {
        private readonly List<string> _logged = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so _logged starts empty in each one.
        /// </summary>
        void IFastSerializationLog.Log(string message) => _logged.Add(message);

        private class View : IAppView
        {
        }

        [Fact]
        public void HistoryDocHoldsOneHiddenTabTableView_AndOffersNoUndoRemovalOrCommand()
        {
            var doc = new AppHistoryDoc(new TestInstrument());
            var undo = new MenuItemWrapper(new ToolStripMenuItem { Name = "Undo", Enabled = true });
            var redo = new MenuItemWrapper(new ToolStripMenuItem { Name = "Redo", Enabled = true });
            var open = new MenuItemWrapper(new ToolStripMenuItem { Name = "Open", Enabled = true });

            var view = Assert.IsType<AppHistoryViewSettings>(Assert.Single(doc.Views));
            Assert.Equal((int)AppViewType.History_TableView, view.ViewType);
            Assert.True(doc.HideSingleTab);
            Assert.Equal((int)AppDocType.History, doc.Type);
            Assert.Equal("History", doc.Context);
            Assert.True(doc.TweakMenuItem(undo));
            Assert.False(undo.Item.Enabled);
            Assert.True(doc.TweakMenuItem(redo));
            Assert.False(redo.Item.Enabled);
            // Open matches neither name, so TweakMenuItem returns false and leaves Enabled as it
            // was set.
            Assert.False(doc.TweakMenuItem(open));
            Assert.True(open.Item.Enabled);
            Assert.False(doc.CanRemoveView(view));
            Assert.False(doc.HandleCmd(open));
            Assert.Same(ThermalResources.Properties.Resources.TableView16, doc.Image16);
        }

        [Fact]
        public void ViewSettingsConnectAViewAndReadBackTheirOwnRecord_SkippingAddedContent()
        {
            var settings = new AppHistoryViewSettings();
            var tab = new View();
            settings.ConnectView(tab);
            Assert.Same(tab, settings.PhysicalView);
            settings.DisconnectView();
            Assert.Null(settings.PhysicalView);

            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            settings.FastWrite(writer, null);
            // Seven bytes: two for the id, one version byte of 1, then a four-byte count of zero,
            // since no content follows.
            Assert.Equal(new byte[] { (byte)AppFastSerializationDefinitions.HistoryViewProps, 0, 1, 0, 0, 0, 0 }, stream.ToArray());
            // A hand-built second record: version 1 and a count of 2 covering a two-byte field the
            // settings don't read, then byte 42 outside the record.
            writer.Write((short)AppFastSerializationDefinitions.HistoryViewProps);
            writer.Write((byte)1);
            writer.Write(2);
            writer.Write((short)-1);
            writer.Write((byte)42);

            stream.Position = 0;
            var reader = new BinaryReader(stream);
            Assert.True(settings.FastRead(reader, this, null));
            // The first read stops at that record's end: 3 header bytes, plus 4 count bytes, plus
            // 0 content bytes.
            Assert.Equal(7, stream.Position);
            Assert.True(settings.FastRead(reader, this, null));
            // PostRead jumped past the unread field, so the next byte is the one after the record.
            Assert.Equal(42, reader.ReadByte());
            Assert.Empty(_logged);
        }

        [Theory]
        [InlineData((short)AppFastSerializationDefinitions.HistoryViewProps + 1, 1)]
        [InlineData((short)AppFastSerializationDefinitions.HistoryViewProps, 2)]
        public void ViewSettingsRefuseAnotherIdOrANewerVersion_AndLeaveTheStreamWhereItWas(short id, byte version)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((byte)99);
            new FastSerializationWriteHelper2(id, version, writer).PreWrite();
            // The record starts after the 99 byte, so a refused read must come back to position 1,
            // not 0.
            stream.Position = 1;

            Assert.False(new AppHistoryViewSettings().FastRead(new BinaryReader(stream), this, null));
            Assert.Equal(1, stream.Position);
            // One message for each refused record.
            Assert.Single(_logged);
        }
    }
}
