/*
 * Checks what the shared access-control module sets up once its application is built: the texts
 * its resource yields and their fallbacks, the error-code namespace that maps to that resource,
 * and the default and numeric values of the access-record event's enums. Each test that needs
 * services gets them through Resolve, which starts a fresh application, so tests share no
 * container.
 */
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;
using Xunit;
using Zalvotia.Ics.AccessControl.Enum;
using Zalvotia.Ics.AccessControl.Localization;
using Zalvotia.Ics.AccessControl.Records.Etos;
using Zalvotia.Ics.AccessControl.Settings;

namespace Zalvotia.Ics.AccessControl
{
    public class AccessControlDomainSharedModuleTests
    {
        /// <summary>
        /// Each call creates and initializes a new application, so services resolved in one test
        /// never carry state into another.
        /// </summary>
        private static T Resolve<T>()
        {
            var application = AbpApplicationFactory.Create<AccessControlDomainSharedModule>();
            application.Initialize();
            return application.ServiceProvider.GetRequiredService<T>();
        }

        [Fact]
        public void Texts_come_from_the_embedded_json_in_the_default_culture()
        {
            // The expected text is the default-culture one, so a lookup made under de-DE has to
            // fall back to the resource's default culture to pass.
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            var localizer = Resolve<IStringLocalizer<AccessControlResource>>();

            Assert.Equal("Access record management - Show temperature", localizer["DisplayName:" + AccessControlSettings.TemperatureVisible]);
        }

        [Fact]
        public void Missing_keys_come_from_the_validation_texts_else_are_not_found()
        {
            // A key absent from the resource's own texts is searched in each base resource in
            // turn; only when none has it does the result come back with ResourceNotFound set.
            var localizer = Resolve<IStringLocalizer<AccessControlResource>>();

            Assert.Equal("The {0} field is required.", localizer["The {0} field is required."]);
            Assert.True(localizer["Unknown"].ResourceNotFound);
        }

        [Fact]
        public void AccessControl_error_codes_map_to_the_resource()
        {
            var options = Resolve<IOptions<AbpExceptionLocalizationOptions>>();

            Assert.Equal(typeof(AccessControlResource), options.Value.ErrorCodeNamespaceMappings["AccessControl"]);
        }

        [Fact]
        public void A_new_event_reads_none_and_enums_keep_their_numbers()
        {
            // A newly constructed event has no fields set, so its enum properties read the zero
            // member, which must be NONE.
            var eto = new AccessRecordEto();

            Assert.Equal(AccessControlBrushTypeEnum.NONE, eto.BrushType);
            Assert.Equal(AccessControlDirectionEnum.NONE, eto.ClientDirection);
            // These pin the numbers the enum members carry, so reordering or renumbering members
            // would fail here.
            Assert.Equal(2, (int)AccessControlBrushTypeEnum.VEHICLE);
            Assert.Equal(2, (int)AccessControlDirectionEnum.OUT);
            Assert.Equal(1, (int)AccessControlMemberType.Visitor);
        }
    }
}
