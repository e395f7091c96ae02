// Stand-in for TMOD, the machine-translation service that 006_TranslationUi calls. The service is
// not had here: every text comes back untranslated. TMOD.Helpers, TMOD.Models and
// TMOD.Util.Application_Paths are named only in 006's using lines and hold nothing.
using System.Collections.Generic;

namespace TMOD
{
    public static class TModule
    {
        /// <summary>The text in the language to, from the language from ("" when unknown): here the text itself.</summary>
        public static string doTranslation(string text, string to, string from) => text;

        /// <summary>The texts translated one for one, in their order: here the texts themselves.</summary>
        public static List<string> doTranslations(List<string> texts, string to, string from) => new List<string>(texts);
    }
}

namespace TMOD.Helpers
{
    internal static class Namespace
    {
    }
}

namespace TMOD.Models
{
    internal static class Namespace
    {
    }
}

namespace TMOD.Util
{
    public static class Application_Paths
    {
    }
}
