/*
 * Tests the SDK that the jobs sit on. A refused login is expected as RsnSystemException wrapping a
 * chain of RsnRestSDKException. Enums are expected to serialize through Json.NET as their wire
 * strings. Turning on update for an access right is expected to also turn on reading.
 */
using System;
using jp.co.ralvirix.ridoc.smartnavi;
using jp.co.ralvirix.ridoc.smartnavi.model.acl;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using Newtonsoft.Json;
using Xunit;

namespace RidocDataToTallatro.Tests
{
    /// <summary>The SDK and its REST client: rules and error paths under the jobs.</summary>
    [Collection("StandIns")]
    public class SdkTests
    {
        private readonly StandIns standIns;

        public SdkTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        [Fact]
        public void ARefusedLoginKeepsItsCausesForAnyExceptionReader()
        {
            // The fixture's user with a wrong password makes Connect throw.
            Exception refused = Assert.Throws<RsnSystemException>(() => new RsnSystem().Connect(standIns.DocumentServerUrl, "batch", "wrong"));

            Exception login = Assert.IsType<RsnRestSDKException>(refused.InnerException);
            Assert.Equal("AUTHENTICATION_FAULT", ((RsnRestSDKException)login).Key);
            // Two nested RsnRestSDKException levels lie under the outer exception; the first
            // carries the key.
            Assert.IsType<RsnRestSDKException>(login.InnerException);
        }

        [Fact]
        public void EnumsTravelUnderTheirWireNames()
        {
            // The member goes out as the string mail-pop, not as a number or its C# name.
            Assert.Equal("\"mail-pop\"", JsonConvert.SerializeObject(RepositoryType.MAIL_POP));
            Assert.Equal("\"windows\"", JsonConvert.SerializeObject(OSType.WINDOWS));
            // Deserializing maps the MIME string back to the member.
            Assert.Equal(MimeType.PNG, JsonConvert.DeserializeObject<MimeType>("\"image/png\""));
        }

        [Fact]
        public void UpdateTurnsOnReadWithIt()
        {
            // Only enableUpdate is set; both read flags are expected true through that setter.
            var right = new RsnAccessRight { enableUpdate = true };
            Assert.True(right.enableRead);
            Assert.True(right.enableReadProperty);
        }
    }
}
