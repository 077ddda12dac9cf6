// Stand-in for LocalizationManager, the library that gives the game a plugin's own translations: it adds the
// "key: text" lines of the calling plugin's embedded translation for the game's selected language, if it ships one.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LocalizationManager
{
    public static class Localizer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load()
        {
            Assembly plugin = Assembly.GetCallingAssembly();
            string language = Localization.instance.GetSelectedLanguage();
            string? resource = plugin.GetManifestResourceNames()
                .FirstOrDefault(name => name.EndsWith(".translations." + language + ".yml"));
            if (resource == null)
            {
                return;
            }

            using StreamReader reader = new(plugin.GetManifestResourceStream(resource)!);
            string? line;
            while ((line = reader.ReadLine()) != null)
            {
                int separator = line.IndexOf(':');
                if (separator > 0)
                {
                    Localization.instance.AddWord(line[..separator].Trim(), line[(separator + 1)..].Trim());
                }
            }
        }
    }
}
