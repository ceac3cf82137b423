/*
 * Registers this assembly's embedded files with the virtual file system and defines the
 * AccessControl localization resource, with English as its default culture and JSON texts under
 * /Localization/AccessControl. Exception codes in the AccessControl namespace are then localized
 * through that resource.
 */
using Zalvotia.Ics.AccessControl.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.AccessControl
{
    [DependsOn(
        typeof(AbpValidationModule)
        )]
    public class AccessControlDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                // Needed so that the virtual JSON path below can find the files embedded in this
                // assembly.
                options.FileSets.AddEmbedded<AccessControlDomainSharedModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                // Because of AddBaseTypes, keys missing here fall back to the validation
                // resource's texts.
                options.Resources
                    .Add<AccessControlResource>("en")
                    .AddBaseTypes(typeof(AbpValidationResource))
                    .AddVirtualJson("/Localization/AccessControl");
            });

            Configure<AbpExceptionLocalizationOptions>(options =>
            {
                // Error codes written as "AccessControl:Code" are looked up in
                // AccessControlResource.
                options.MapCodeNamespace("AccessControl", typeof(AccessControlResource));
            });
        }
    }
}
