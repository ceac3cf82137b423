/*
 * Empty marker type that names the AccessControl localization resource.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.AccessControl.Localization
{
    [LocalizationResourceName("AccessControl")]
    public class AccessControlResource
    {
    }
}
