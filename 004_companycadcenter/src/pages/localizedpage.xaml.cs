/*
 * Gives pages a two-step localization. Subclasses record resource keys with OEM string IDs while
 * they are constructed, then call TranslateRegisteredStringResources once their XAML resources
 * exist, replacing each string resource with its OEM text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using company.cad.center.extensions;

namespace company.cad.center.pages
{
    public class LocalizedPage : Page
    {
        private struct StringResourceEntry
        {
            public string Key;
            public int ResourceId;
        }
        /// <summary>
        /// Held in registration order; a key registered twice is translated twice.
        /// </summary>
        private List<StringResourceEntry> _entries;
        public LocalizedPage()
        {
            _entries = new List<StringResourceEntry>();
        }

        protected void RegisterStringResource(string key, int resourceId)
        {
            _entries.Add(new StringResourceEntry { Key=key, ResourceId = resourceId });
        }

        protected void TranslateRegisteredStringResources()
        {
            foreach (var item in _entries)
            {
                // Keys missing from this page's own Resources, values that are not strings and
                // null lookups all leave the XAML value untouched.
                if (Resources.Contains(item.Key))
                {
                    object resource = Resources[item.Key];
                    if (resource != null && resource is String)
                    {
                        string? updatedText = ((String)resource).LoadOemString(item.ResourceId);
                        if (updatedText != null)
                        {
                            Resources[item.Key] = updatedText;
                        }
                    }
                }
            }
        }
    }
}
