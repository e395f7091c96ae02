/*
 * Keeps translations in memory, keyed by source language, source text and destination language,
 * and drops the least recently stored key once a size limit is reached. It saves the whole set as
 * compact XML in a file under a directory the caller gives. PersistentCache holds a dictionary for
 * the values and a linked list whose front is the newest key; Store, Clear, Load and Delete update
 * both together. Save flattens the dictionary into CacheData and hands it to
 * CacheXmlSerializer.Write, which emits a CacheData element with one CE element per entry; Load
 * runs Read2 and rebuilds both collections from what it returns. Neither Save nor Load reports a
 * failure to its caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TranslationUi
{
    public class PersistentCache
    {
        /// <summary>
        /// The XmlElement names match the literal names CacheXmlSerializer uses, but that class
        /// writes and reads the elements itself, so changing a name here alone does not change the
        /// file format.
        /// </summary>
        [Serializable]
        public class CacheEntry
        {
            [XmlElement("SL")]
            public string SourceLanguage { get; set; }
            
            [XmlElement("ST")]
            public string SourceText { get; set; }

            [XmlElement("DL")]
            public string DestinationLanguage { get; set; }

            [XmlElement("TT")]
            public string TranslatedText { get; set; }
        }

        /// <summary>
        /// Entries starts as an empty list, so a CacheData element with no CE children parses to
        /// zero entries rather than null.
        /// </summary>
        [Serializable]
        [XmlRoot("CacheData")]
        public class CacheData
        {
            [XmlElement("CE")]
            public List<PersistentCache.CacheEntry> Entries { get; set; } = new List<PersistentCache.CacheEntry>();
        }

        /// <summary>
        /// Maximum number of keys kept (5000 by default); Store evicts one key once Count reaches
        /// this value.
        /// </summary>
        private readonly int capacity;
        /// <summary>
        /// Save reads the key parts back as Item1, Item2 and Item3, in the order sourceLanguage,
        /// sourceText, destinationLanguage.
        /// </summary>
        private Dictionary<(string sourceLanguage, string sourceText, string destinationLanguage), string> entries;
        /// <summary>
        /// Keys are held newest first: Store adds keys at the front and evicts from the back.
        /// </summary>
        private LinkedList<(string sourceLanguage, string sourceText, string destinationLanguage)> recency;
        private readonly string filePath;

        public PersistentCache(string directory, int capacity = 5000)
        {
            this.capacity = capacity;
            // The file name comes from the string table, and nothing is read until Load is called,
            // so a new instance starts empty.
            this.filePath = Path.Combine(directory, StringTable.StringAt11824Len42());
            this.entries = new Dictionary<(string sourceLanguage, string sourceText, string destinationLanguage), string>();
            this.recency = new LinkedList<(string sourceLanguage, string sourceText, string destinationLanguage)>();
        }

        public void Store(string sourceLanguage, string sourceText, string destinationLanguage, string translatedText)
        {
            var key = (sourceLanguage, sourceText, destinationLanguage);
            // For a key already present, only its position changes: it moves to the front and
            // becomes the last candidate for eviction.
            if (this.entries.ContainsKey(key))
            {
                this.recency.Remove(key);
                this.recency.AddFirst(key);
            }
            else
            {
                // Example with capacity 2: storing A and then B leaves recency as [B, A]. Storing
                // C then finds Count at 2, evicts A from the back and ends with [C, B].
                if (this.entries.Count >= this.capacity)
                {
                    var lruKey = this.recency.Last.Value;
                    this.recency.RemoveLast();
                    this.entries.Remove(lruKey);
                }
                this.entries[key] = translatedText;
                this.recency.AddFirst(key);
            }
        }

        public string Lookup(string sourceLanguage, string sourceText, string destinationLanguage)
        {
            var key = (sourceLanguage, sourceText, destinationLanguage);
            // Lookup reads only the dictionary; it returns null on a miss and leaves the recency
            // order as it is.
            if (this.entries.TryGetValue(key, out string value))
            {
                return value;
            }
            return null;
        }

        public void Clear()
        {
            this.entries.Clear();
            this.recency.Clear();
        }

        /// <summary>
        /// Writes every in-memory entry to the cache file and replaces what the file held; an empty
        /// cache still writes an empty CacheData element.
        /// </summary>
        public void Save()
        {
            CacheData cacheData = new CacheData();
            List<CacheEntry> entryList = new List<CacheEntry>();
            
            foreach (var kvp in this.entries)
            {
                CacheEntry entry = new CacheEntry
                {
                    SourceLanguage = kvp.Key.Item1,
                    SourceText = kvp.Key.Item2,
                    DestinationLanguage = kvp.Key.Item3,
                    TranslatedText = kvp.Value
                };
                entryList.Add(entry);
            }

            // The output is a single line with no XML declaration, because OmitXmlDeclaration
            // suppresses what WriteStartDocument in the serializer would otherwise write.
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = false,
                OmitXmlDeclaration = true,
                NewLineHandling = NewLineHandling.None,
                NewLineOnAttributes = false
            };
            // Any I/O or serialization error is swallowed, so a failed save leaves the in-memory
            // cache as it was and gives the caller no signal.
            try
            {
                string path = this.filePath;
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    CacheXmlSerializer serializer = new CacheXmlSerializer();
                    cacheData.Entries = entryList;
                    serializer.Write(writer, cacheData);
                }
            }
            catch (Exception) {}
        }

        public void Load()
        {
            // Clearing first means a missing or unreadable file leaves an empty cache rather than
            // stale entries.
            this.Clear();
            if (!File.Exists(this.filePath)) return;

            try
            {
                using (StreamReader reader = new StreamReader(this.filePath))
                {
                    CacheXmlSerializer serializer = new CacheXmlSerializer();
                    // Read2 returns null when the file has no CacheData element, and in that case
                    // the cache stays empty.
                    CacheData cacheData = serializer.Read2(reader);
                    
                    if (cacheData != null)
                    {
                        this.entries.Clear();
                        this.recency.Clear();

                        foreach (var entry in cacheData.Entries)
                        {
                            var key = (entry.SourceLanguage, entry.SourceText, entry.DestinationLanguage);
                            this.entries[key] = entry.TranslatedText;
                            // AddLast makes file order the recency order: the first entry in the
                            // file counts as the most recent, and the last entry is evicted first.
                            this.recency.AddLast(key);
                        }
                    }
                }
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Empties memory and removes the file, so a later Load finds nothing; a failed file delete
        /// is ignored.
        /// </summary>
        public void Delete()
        {
            this.entries.Clear();
            this.recency.Clear();
            if (File.Exists(this.filePath))
            {
                try
                {
                    File.Delete(this.filePath);
                }
                catch (Exception) {}
            }
        }
    }

    /// <summary>
    /// Reads and writes the cache format by hand, matching elements by name rather than using
    /// XmlSerializer.
    /// </summary>
    internal class CacheXmlSerializer
    {
        private const string EntryElementName = "CE";

        public PersistentCache.CacheData Read2(StreamReader reader)
        {
            PersistentCache.CacheData result = null;
            using (XmlReader xmlReader = XmlReader.Create(reader))
            {
                // Skips everything before the first CacheData element, including any XML
                // declaration.
                if (xmlReader.ReadToFollowing("CacheData"))
                {
                    result = this.ReadCacheData(xmlReader);
                }
            }
            return result;
        }

        private PersistentCache.CacheData ReadCacheData(XmlReader reader)
        {
            PersistentCache.CacheData cacheData = new PersistentCache.CacheData();
            
            // Scans every remaining element up to the end of the document. ReadCacheDataChild acts
            // only on CE, so other elements are ignored, but the children inside them are still
            // visited.
            while (reader.Read())
            {
                XmlNodeType nodeType = reader.NodeType;
                if (nodeType != XmlNodeType.Element)
                {
                    continue;
                }
                this.ReadCacheDataChild(reader, cacheData);
            }
            
            return cacheData;
        }

        private PersistentCache.CacheEntry ReadEntry(XmlReader reader)
        {
            bool entryEnd = false;
            PersistentCache.CacheEntry entry = new PersistentCache.CacheEntry();
            // Reading stops at the CE end tag, and fields that never appear stay null. If the
            // document ends first, the partly filled entry is still returned.
            while (!entryEnd && reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        this.ReadEntryField(reader, entry);
                        break;
                    case XmlNodeType.EndElement:
                        // End tags with other names are passed over without ending the entry.
                        if (reader.Name == "CE")
                        {
                            entryEnd = true;
                        }
                        break;
                }
            }
            return entry;
        }

        private void ReadCacheDataChild(XmlReader reader, PersistentCache.CacheData cacheData)
        {
            if (reader.Name == "CE")
            {
                PersistentCache.CacheEntry entry = this.ReadEntry(reader);
                if (entry != null)
                {
                    cacheData.Entries.Add(entry);
                }
            }
        }

        private void ReadEntryField(XmlReader reader, PersistentCache.CacheEntry entry)
        {
            // Each known name sets one property. Other element names are ignored, and a repeated
            // name overwrites the earlier value.
            if (reader.Name == "SL")
            {
                entry.SourceLanguage = XmlReaderExtensions.ReadElementText(reader);
                return;
            }
            if (reader.Name == "ST")
            {
                entry.SourceText = XmlReaderExtensions.ReadElementText(reader);
                return;
            }
            if (reader.Name == "DL")
            {
                entry.DestinationLanguage = XmlReaderExtensions.ReadElementText(reader);
                return;
            }
            if (reader.Name == "TT")
            {
                entry.TranslatedText = XmlReaderExtensions.ReadElementText(reader);
            }
        }

        /// <summary>
        /// Writes the whole document: a CacheData element holding one CE element per entry, each
        /// with SL, ST, DL and TT children in that order.
        /// </summary>
        public void Write(XmlWriter writer, PersistentCache.CacheData cacheData)
        {
            writer.WriteStartDocument();
            this.WriteCacheData(writer, cacheData);
            writer.WriteEndDocument();
        }

        private void WriteCacheData(XmlWriter writer, PersistentCache.CacheData cacheData)
        {
            writer.WriteStartElement("CacheData");
            this.WriteEntries(writer, cacheData.Entries);
            writer.WriteEndElement();
        }

        private void WriteEntries(XmlWriter writer, IEnumerable<PersistentCache.CacheEntry> entries)
        {
            using (IEnumerator<PersistentCache.CacheEntry> enumerator = entries.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PersistentCache.CacheEntry entry = enumerator.Current;
                    
                    writer.WriteStartElement("CE");
                    this.WriteEntry(writer, entry);
                    writer.WriteEndElement();
                }
            }
        }

        private void WriteEntry(XmlWriter writer, PersistentCache.CacheEntry entry)
        {
            writer.WriteElementString("SL", entry.SourceLanguage);
            writer.WriteElementString("ST", entry.SourceText);
            writer.WriteElementString("DL", entry.DestinationLanguage);
            writer.WriteElementString("TT", entry.TranslatedText);
        }
    }
}
