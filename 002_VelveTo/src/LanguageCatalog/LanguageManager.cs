/*
 * Loads one language's UI strings from XML into three tables (labels, messages and tooltips) and
 * answers case-insensitive lookups from them. A single lazily created instance loads the language
 * named in the settings when it is constructed, and LoadLanguage can be called again later to
 * replace the tables. Each section's child elements go to a loader that clears its table and
 * refills it, keyed by the decoded, lower-cased element name. The Get methods lower-case the key
 * the same way and return an empty string when it is absent.
 */
using System;
using System.Collections.Generic;
using AppSettings;
using System.Xml;
using Resources2;
using System.Runtime.CompilerServices;

namespace LanguageCatalog
{
    sealed class LanguageManager
    {
        private static LanguageManager instance;
        
        private Dictionary<string, string> labels = new Dictionary<string, string>();
        private Dictionary<string, string> messages = new Dictionary<string, string>();
        private Dictionary<string, string> tooltips = new Dictionary<string, string>();

        /// <summary>
        /// The constructor is private, so instances come only from LanguageInstance, and
        /// constructing one reads the settings and loads that language at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        LanguageManager()
        {
            Initialize();
        }

        public static LanguageManager LanguageInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (instance == null)
                {
                    instance = new LanguageManager(); 
                }
                return instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            LoadLanguage(SettingsManager.SettingsInstance.Language);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadLanguage(string language)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, a DOCTYPE or external references in the XML are not fetched.
            document.XmlResolver = null;
            document.LoadXml(LanguageRegistry.GetLanguageXml(language));
            // Each section must exist; a missing section makes SelectSingleNode return null and
            // ChildNodes throw. The keys are the English texts, which are no XML names, so each
            // element name holds its key XML-encoded (XmlConvert local names), e.g. Font_x0020_Style.
            XmlNodeList nodes = document.SelectSingleNode(StringTable.GetString(29278)).ChildNodes;
            // Sections load in order, so if a later section is missing, the earlier tables already
            // hold the new language while the rest keep the old one.
            LoadLabels(nodes);
            nodes = document.SelectSingleNode(StringTable.GetString(29306)).ChildNodes;
            LoadMessages(nodes);
            nodes = document.SelectSingleNode(StringTable.GetString(29330)).ChildNodes;
            LoadTooltips(nodes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadLabels(XmlNodeList nodes)
        {
            labels.Clear();
            foreach (XmlNode node in nodes)
            {
                // Add throws on a duplicate key, including two names that differ only in case, and
                // that exception leaves LoadLanguage with this table partly filled.
                labels.Add(XmlConvert.DecodeName(node.Name).ToLower(), node.InnerText);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadMessages(XmlNodeList nodes)
        {
            messages.Clear();
            foreach (XmlNode node in nodes)
            {
                messages.Add(XmlConvert.DecodeName(node.Name).ToLower(), node.InnerText);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadTooltips(XmlNodeList nodes)
        {
            // Unlike labels and messages, a failure here, such as a duplicate key, ends the loop
            // without reaching the caller, and tooltips keeps only the entries added before it.
            try {
                tooltips.Clear();
                int count = 0;
                foreach (XmlNode node in nodes)
                {
                    tooltips.Add(XmlConvert.DecodeName(node.Name).ToLower(), node.InnerText);
                    count += 1;
                }
                }
            catch (Exception ex) {
                string message = ex.Message;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLabel(string key)
        {
            // A null key throws a NullReferenceException.
            if (labels.ContainsKey(key.ToLower()))
                return labels[key.ToLower()];
            else
                return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMessage(string key)
        {
            if (messages.ContainsKey(key.ToLower()))
                return messages[key.ToLower()];
            else
                return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTooltip(string key)
        {
            if (tooltips.ContainsKey(key.ToLower()))
                return tooltips[key.ToLower()];
            else
                return "";
        }
    }
}
