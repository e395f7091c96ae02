using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Teigha.Colors;

namespace AddOnCMDTools
{
    /// <summary>
    /// The slope colour map: lower bounds of the 5 % slope classes, keyed 0, 5, 10, ..., to the
    /// colour of the class. The user's map is one XML file in the application data folder.
    /// </summary>
    internal static class SlopeColorHelper
    {
        private static string XmlPath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AddOnCMDTools", "SlopeColorMap.xml");

        /// <summary>The current map: the saved one when there is one, else the built-in default.</summary>
        public static Dictionary<int, Color> GetDefaultSlopeColorMap()
        {
            Dictionary<int, Color> saved = LoadSlopeColorMapFromXml();
            if (saved != null && saved.Count > 0)
                return saved;

            short[] aci = { 3, 2, 40, 30, 1, 6 };
            return Enumerable.Range(0, aci.Length).ToDictionary(i => i * 5, i => Color.FromColorIndex(ColorMethod.ByAci, aci[i]));
        }

        /// <summary>The saved map, or null when there is no file.</summary>
        public static Dictionary<int, Color> LoadSlopeColorMapFromXml()
        {
            if (!File.Exists(XmlPath))
                return null;
            return XDocument.Load(XmlPath).Root.Elements("Class").ToDictionary(
                e => (int)e.Attribute("Slope"),
                e => Color.FromColorIndex(ColorMethod.ByAci, (short)e.Attribute("Aci")));
        }

        public static void SaveSlopeColorMapToXml(Dictionary<int, Color> map)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(XmlPath));
            new XDocument(new XElement("SlopeColorMap", map.OrderBy(p => p.Key).Select(p =>
                new XElement("Class",
                    new XAttribute("Slope", p.Key.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Aci", p.Value.ColorIndex.ToString(CultureInfo.InvariantCulture))))))
                .Save(XmlPath);
        }
    }
}
