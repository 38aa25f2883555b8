/*
 * Checks the generated rows with no server. It tests that Serialize and Deserialize give back
 * every column and the SpecifiedProperties flags. It tests that assigning a column, or calling its
 * Set...Unspecified method, sets or clears one bit of the flags. It also tests that flags sent
 * through the DataContractSerializer arrive unchanged, with tracking on again after the read.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Erp.Tablesets;
using Ice;
using Xunit;

namespace Erp.Tests
{
    public class RowTests
    {
        /// <summary>
        /// Writes the row to a stream, rewinds it, and reads it into a new row of the same type.
        /// </summary>
        private static T WireRoundTrip<T>(T row) where T : IceRow, new()
        {
            var stream = new MemoryStream();
            row.Serialize(stream);
            stream.Position = 0;
            var read = new T();
            read.Deserialize(stream);
            // Position equal to length proves that Deserialize read every byte that Serialize
            // wrote and no more.
            Assert.Equal(stream.Length, stream.Position);
            return read;
        }

        [Fact]
        public void RowsReadBackFromTheirBinaryWireFormat()
        {
            // Enabled and the counts' neighbours are left unset: their flags must stay clear.
            var module = new LicenseModulesDataRow { Licensed = true, ModuleCode = "AP", ModuleName = null, SysRowID = Guid.NewGuid(), RowMod = "U" };
            LicenseModulesDataRow moduleRead = WireRoundTrip(module);
            Assert.Equal((false, true, "AP", (string)null, module.SysRowID, "U"),
                (moduleRead.Enabled, moduleRead.Licensed, moduleRead.ModuleCode, moduleRead.ModuleName, moduleRead.SysRowID, moduleRead.RowMod));
            Assert.Equal(module.SpecifiedProperties, moduleRead.SpecifiedProperties);

            // -3 and int.MaxValue cover the sign and the full Int32 range. The é makes the UTF-8
            // byte length differ from the character count. ModuleName null above covers the -1
            // length.
            var user = new UserLicenseDataRow { ActiveUsers = -3, MaxUsers = int.MaxValue, SysRowID = Guid.NewGuid(), UserLicenseCode = "Default", UserLicenseName = "Utilisateur défaut" };
            UserLicenseDataRow userRead = WireRoundTrip(user);
            // AvailableUsers and RowMod were never set, so they come back as 0 and "".
            Assert.Equal((-3, 0, int.MaxValue, user.SysRowID, "Default", "Utilisateur défaut", ""),
                (userRead.ActiveUsers, userRead.AvailableUsers, userRead.MaxUsers, userRead.SysRowID, userRead.UserLicenseCode, userRead.UserLicenseName, userRead.RowMod));
            Assert.Equal(user.SpecifiedProperties, userRead.SpecifiedProperties);
        }

        [Fact]
        public void SettingAColumnMarksItsSlotAndUnspecifiedClearsIt()
        {
            var user = new UserLicenseDataRow();
            // A fresh row has all flags clear, and (count + 7) / 8 gives one byte for any count
            // from 1 to 8.
            Assert.Equal(new byte[1], user.SpecifiedProperties);
            user.MaxUsers = 0;
            user.UserLicenseName = "Default User";
            user.RowMod = "A";
            // Bits 2, 5 and 6 are MaxUsers, UserLicenseName and RowMod. Setting MaxUsers to 0, its
            // default, still sets its bit.
            Assert.Equal(new byte[] { 0b0110_0100 }, user.SpecifiedProperties);
            user.SetUserLicenseNameUnspecified();
            Assert.Equal("", user.UserLicenseName);
            // Only bit 5, the name's, is cleared, and the name goes back to "".
            Assert.Equal(new byte[] { 0b0100_0100 }, user.SpecifiedProperties);

            var module = new LicenseModulesDataRow { Enabled = true, SysRowID = Guid.NewGuid(), RowMod = "A" };
            Assert.Equal(new byte[] { 0b0011_0001 }, module.SpecifiedProperties);
            module.SetEnabledUnspecified();
            module.SetSysRowIDUnspecified();
            Assert.Equal((false, Guid.Empty), (module.Enabled, module.SysRowID));
            // Only bit 5 is left, so RowMod is slot 5 of this row and Enabled and SysRowID are
            // slots 0 and 4.
            Assert.Equal(new byte[] { 0b0010_0000 }, module.SpecifiedProperties);
        }

        [Fact]
        public void ARowKeepsTheFlagsItWasSentWithThroughTheDataContractSerializer()
        {
            var sent = new UserLicenseDataRow { MaxUsers = 10, UserLicenseCode = "Default" };
            var serializer = new DataContractSerializer(typeof(UserLicenseDataRow));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, sent);
            stream.Position = 0;
            var received = (UserLicenseDataRow)serializer.ReadObject(stream);
            Assert.Equal((10, "Default"), (received.MaxUsers, received.UserLicenseCode));
            // Bits 2 and 4 (MaxUsers and UserLicenseCode) arrive as sent. Reading the other
            // columns' values must not set their bits.
            Assert.Equal(new byte[] { 0b0001_0100 }, received.SpecifiedProperties);

            // Tracking is back on once the row is read.
            received.ActiveUsers = 1;
            // ActiveUsers is slot 0, so bit 0 is added to the flags that were received.
            Assert.Equal(new byte[] { 0b0001_0101 }, received.SpecifiedProperties);
        }
    }
}
