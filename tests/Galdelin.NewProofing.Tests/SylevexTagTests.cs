/*
 * Takes an installation through to activating a scanned tag and checks what the back end was told.
 * Both tests share the walk to the tag's first answer. One then finishes the installation and
 * reads the single stored activation. The other sets an environment variable before the app starts
 * and checks that the activation page stays, showing only the first scan, with nothing reported.
 */
using Galdelin.Domain.Enums;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;

namespace Galdelin.NewProofing.Tests;

public class SylevexTagTests
{
    /// <summary>
    /// The serial the scan page is expected to read, and later the one reported.
    /// </summary>
    private const string TagSerial = "A1B2C3D4E5F60708";

    /// <summary>From Home to the tag's first answer on the activation page.</summary>
    private static async Task<ActivateSylevexTagViewModel> ToTagsAnswer(Phone phone)
    {
        await Walk.ToInstallType(phone);
        await Walk.ChooseCustomer(phone, "Ac", "Acme Transport");
        await Walk.ChooseDeviceType(phone, "Sylevex ST2");
        var scan = (ScanSylevexTagViewModel)(await phone.WaitForPage<ScanSylevexTagPage>()).BindingContext;
        await phone.Tap(scan.ScanCommand);
        await phone.Until(() => scan.HasShowSuccesLabel, "tag scanned");
        Assert.Equal(TagSerial, scan.BeaconInformation.Beacon.id);
        // Once the scan has succeeded, a second tap on the scan command moves on to the object
        // type page.
        await phone.Tap(scan.ScanCommand);
        await Walk.ChooseObjectType(phone, "Trailer");
        await phone.Tap((await Walk.FillObject(phone, "TR-0042")).ContinueCommand);
        await Walk.ChooseService(phone, "Tag tracking", "");
        await Walk.FillDevice(phone, "Under the floor");
        var activate = (ActivateSylevexTagViewModel)(await phone.WaitForPage<ActivateSylevexTagPage>()).BindingContext;
        await phone.Tap(activate.ScanCommand);
        // Up to 30 seconds rather than the default 20.
        await phone.Until(() => activate.HasShowSuccesLabel, "tag answered", 30);
        return activate;
    }

    [Fact]
    public async Task A_scanned_tag_is_activated_and_its_activation_reported()
    {
        await using var phone = await Phone.StartAsync();
        var activate = await ToTagsAnswer(phone);
        Assert.Equal("Tag activated", activate.ResultHeading);
        var installationId = StateHelper.InstallationId;
        // A tap after activation leads to the finish page.
        await phone.Tap(activate.ScanCommand);
        await Walk.Finish(phone, "Tag under the trailer floor");

        var activation = phone.Stored.Activations.Single();
        Assert.Equal(installationId, activation.InstallationId);
        Assert.Equal(TagSerial, activation.Request.SerialNumber);
        Assert.Equal(3000, activation.Request.Voltage);
        Assert.Equal(21, activation.Request.Temperature);
        Assert.Equal((int)ETag_antenna.TAG_ANTENNA_BAND_868, activation.Request.Antenna);
        Assert.Null(activation.Request.Latitude);
        Assert.Equal(EInstallationStatus.COMPLETED, phone.Stored.Installations[installationId].Status);
    }

    [Fact]
    public async Task A_tag_that_never_answers_activated_leaves_the_activation_page_unreported()
    {
        // Set before Phone.StartAsync so the app started there sees it; the finally clears it so
        // it reaches no later test, and tests run one at a time.
        Environment.SetEnvironmentVariable("SYLEVEX_TAG_NEVER_ACTIVATES", "1");
        try
        {
            await using var phone = await Phone.StartAsync();
            var activate = await ToTagsAnswer(phone);
            // Gives a late activation time to show up before the checks.
            await Task.Delay(1000);

            Assert.IsType<ActivateSylevexTagPage>(phone.Page);
            Assert.Equal("First scan successful", activate.ResultHeading);
            Assert.Equal("has been successfully scanned", activate.SuccessFailureText);
            Assert.Empty(phone.Stored.Activations);
        }
        finally
        {
            Environment.SetEnvironmentVariable("SYLEVEX_TAG_NEVER_ACTIVATES", null);
        }
    }
}
