// Stand-ins for Volo.Abp.Localization, Volo.Abp.Validation and Volo.Abp.VirtualFileSystem, which are not served here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization
{
    public class AbpLocalizationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IStringLocalizerFactory, AbpStringLocalizerFactory>();
            context.Services.AddSingleton(typeof(IStringLocalizer<>), typeof(StringLocalizer<>));
        }
    }

    public class LocalizationResourceNameAttribute : Attribute
    {
        /// <summary>
        /// The name argument is dropped in this stub, unlike ABP, whose attribute keeps it in a
        /// Name property.
        /// </summary>
        public LocalizationResourceNameAttribute(string name)
        {
        }
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new LocalizationResourceDictionary();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>(string defaultCultureName)
        {
            return this[typeof(TResource)] = new LocalizationResource { DefaultCultureName = defaultCultureName };
        }
    }

    public class LocalizationResource
    {
        public string DefaultCultureName { get; set; }

        public List<Type> BaseResourceTypes { get; } = new List<Type>();

        public string VirtualJsonPath { get; set; }

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }

        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualJsonPath = virtualPath;
            return this;
        }
    }

    public class AbpStringLocalizerFactory : IStringLocalizerFactory
    {
        private readonly AbpLocalizationOptions _localizationOptions;
        private readonly AbpVirtualFileSystemOptions _virtualFileSystemOptions;

        public AbpStringLocalizerFactory(
            IOptions<AbpLocalizationOptions> localizationOptions,
            IOptions<AbpVirtualFileSystemOptions> virtualFileSystemOptions)
        {
            _localizationOptions = localizationOptions.Value;
            _virtualFileSystemOptions = virtualFileSystemOptions.Value;
        }

        public IStringLocalizer Create(Type resourceSource)
        {
            return new AbpStringLocalizer(this, _localizationOptions.Resources[resourceSource], _virtualFileSystemOptions.FileSets);
        }

        public IStringLocalizer Create(string baseName, string location) => throw new NotSupportedException();
    }

    public class AbpStringLocalizer : IStringLocalizer
    {
        private readonly Dictionary<string, JsonNode> _texts = new Dictionary<string, JsonNode>();
        private readonly string _defaultCultureName;
        private readonly List<IStringLocalizer> _baseLocalizers;

        public AbpStringLocalizer(IStringLocalizerFactory factory, LocalizationResource resource, VirtualFileSetList fileSets)
        {
            _defaultCultureName = resource.DefaultCultureName;
            _baseLocalizers = resource.BaseResourceTypes.Select(factory.Create).ToList();
            foreach (var file in fileSets.SelectMany(fileSet => fileSet.GetDirectoryContents(resource.VirtualJsonPath)))
            {
                using (var stream = file.CreateReadStream())
                {
                    var json = JsonNode.Parse(stream);
                    _texts[(string)json["culture"]] = json["texts"];
                }
            }
        }

        public LocalizedString this[string name]
        {
            get
            {
                // Only the exact current UI culture name and then the default culture are tried
                // here, unlike ABP, which also tries the parent culture, such as de for de-DE,
                // before the default.
                var value = (string)(_texts.GetValueOrDefault(CultureInfo.CurrentUICulture.Name)?[name] ?? _texts.GetValueOrDefault(_defaultCultureName)?[name]);
                return value != null
                    ? new LocalizedString(name, value)
                    : _baseLocalizers.Select(localizer => localizer[name]).FirstOrDefault(text => !text.ResourceNotFound)
                        ?? new LocalizedString(name, name, true);
            }
        }

        /// <summary>
        /// Formatted lookups throw in this stub, unlike ABP, which formats the found text with the
        /// arguments.
        /// </summary>
        public LocalizedString this[string name, params object[] arguments] => throw new NotSupportedException();

        /// <summary>
        /// Listing all strings throws in this stub, unlike ABP, which returns the resource's texts.
        /// </summary>
        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => throw new NotSupportedException();
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new Dictionary<string, Type>();

        public void MapCodeNamespace(string errorCodeNamespace, Type type)
        {
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
        }
    }
}

namespace Volo.Abp.Validation
{
    [DependsOn(typeof(AbpLocalizationModule))]
    public class AbpValidationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpValidationModule>());
            Configure<AbpLocalizationOptions>(options => options.Resources.Add<AbpValidationResource>("en").AddVirtualJson("/Localization/Validation"));
        }
    }
}

namespace Volo.Abp.Validation.Localization
{
    public class AbpValidationResource
    {
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new VirtualFileSetList();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}
