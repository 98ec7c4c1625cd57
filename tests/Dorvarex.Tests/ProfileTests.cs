/*
 * Signs in through the engine and checks the returned profile, then drives updateProfile, which
 * takes the profile by ref and writes its outcome back into it. A refused licence key and a
 * switched currency are read from the profile's fields after the call, not from the return value.
 */
using Dorvarex.webServiceManager;
using Xunit;

namespace Dorvarex.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so every class in the "engine"
    /// collection uses the engine without overlap.
    /// </summary>
    [Collection("engine")]
    public class ProfileTests
    {
        [Fact]
        public void LoadProfileSignsTheAgencyIn()
        {
            Assert.True(Engine.SignIn(out var profile, out var authentication));

            Assert.Equal("PAR1G7XK4", profile.agencyCode);
            Assert.Equal("ZZ1234", profile.SignIN);
            Assert.Equal("1GPROD", authentication.userID);
            Assert.Equal("0", profile.LicenceAccepted);
            Assert.False(string.IsNullOrEmpty(profile.LanguageCodeUsed));
        }

        [Fact]
        public void LicenceKeyIsRefused()
        {
            Engine.SignIn(out var profile, out var authentication);
            profile.LicenceAccepted = "1";
            profile.LicenceKey = "4F7K-22QX-9M0D";

            // The update still reports success for a refused key; the refusal shows up only as the
            // key field being replaced with "UNCORRECT".
            Assert.True(ServiceManager.updateProfile(ref profile, authentication));

            Assert.Equal("UNCORRECT", profile.LicenceKey);
        }

        [Fact]
        public void RequestForALicenceKeyIsNotGranted()
        {
            Engine.SignIn(out var profile, out var authentication);
            profile.EmailAddress = "agent@voyages-etoile.example";
            profile.LicenceKey = "ASK";

            ServiceManager.updateProfile(ref profile, authentication);

            // Only "OK" is ruled out here, and the update's return value is not checked for this
            // request.
            Assert.NotEqual("OK", profile.LicenceKey);
        }

        [Fact]
        public void SavingTheProfileSwitchesItsCurrency()
        {
            Engine.SignIn(out var profile, out var authentication);
            // bt_saveProfile: language, "[UPDATE]" and the currency, training box unticked, decimal separator.
            profile.LanguageCodeUsed = "FR";
            // The prefix marks the currency as changed, and only the code survives the update, so
            // "[UPDATE]USD" comes back as "USD".
            profile.CurrencyCode = "[UPDATE]USD";
            profile.Mode = "1";
            profile.DecimalPoint = ",";

            Assert.True(ServiceManager.updateProfile(ref profile, authentication));

            Assert.Equal("USD", profile.CurrencyCode);
            Assert.Equal("FR", profile.LanguageCodeUsed);
        }
    }
}
