/*
 * Starts the shared access-control module as an ABP application, resolves the localizer for its
 * resource, and prints each command-line argument as a key followed by its localized text or "not
 * found".
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Zalvotia.Ics.AccessControl.Localization;

namespace Zalvotia.Ics.AccessControl.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var application = AbpApplicationFactory.Create<AccessControlDomainSharedModule>())
            {
                application.Initialize();
                var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizer<AccessControlResource>>();
                foreach (var key in args)
                {
                    var text = localizer[key];
                    // A missing key still yields a LocalizedString whose value is the key itself,
                    // so the ResourceNotFound flag has to be checked to tell the two apart.
                    Console.WriteLine(key + ": " + (text.ResourceNotFound ? "not found" : text.Value));
                }
            }
        }
    }
}
