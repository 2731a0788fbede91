/*
 * Turns an XML hardware report into a flat list of asset entries, each a numeric type code plus a
 * text mark. ParseXml opens the file, walks the children of the speccydata element and hands each
 * one, by its exact title attribute, to one section reader. Every reader appends to the shared
 * Info list, which ParseXml then returns. Codes come from the section and subsection a node sits
 * in; for example, a child of the Summary section's RAM subsection becomes type 4.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using NSEC.Util;

namespace RequestHandler1.RequestHandler.Operations
{
    class AssetsParser
    {
        /// <summary>
        /// Accumulates across calls on the same instance, so a second ParseXml call appends to the
        /// first call's results; AssetsStat creates a fresh parser per file.
        /// </summary>
        private readonly List<AssetsInfo> Info = new List<AssetsInfo>();
        public List<AssetsInfo> ParseXml(string file)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                XmlDocument xmlDoc = new XmlDocument();
                // Stops the loader from fetching external resources, such as DTDs, that the file
                // references.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fs);

                // get sub title
                foreach (XmlNode node in xmlDoc.SelectSingleNode("speccydata"))
                {
                    // Wrapped per section so that a section which throws, for instance on a node
                    // lacking a title attribute, ends only that section. Entries it added before
                    // the throw stay in Info, and later sections still run.
                    try
                    {
                        // Titles must match exactly; any other section is ignored.
                        switch (node.Attributes["title"].Value)
                        {
                            case "Summary":
                                GetSummary(node);
                                break;
                            case "CPU":
                                GetCPU(node);
                                break;
                            case "Graphics":
                                GetGraphics(node);
                                break;
                            case "Audio":
                                GetAudio(node);
                                break;
                            case "Peripherals":
                                GetPeripherals(node);
                                break;
                            case "Network":
                                GetNetWork(node);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the file can't be opened, the XML is malformed or there is no
                // speccydata element, because enumerating the null result throws. Whatever was
                // collected so far is still returned.
                Logger.Log(LOG_LEVEL.ERROR, ex, "AssetsParser");
            }

            // Runs on both paths, since the catch does not rethrow.
            if (fs != null)
            {
                fs.Close();
            }

            return Info;
        }

        /// <summary>
        /// Only the children of the four named subsections are recorded, one entry per child, by
        /// the child's title; other Summary subsections are skipped.
        /// </summary>
        private void GetSummary(XmlNode node)
        {
            foreach (XmlNode subNode in node)
            {
                string value = subNode.Attributes["title"].Value;
                switch (value)
                {
                    case "RAM":
                        foreach (XmlNode subsubNode in subNode)
                        {                           
                            Info.Add(new AssetsInfo { AssetsType = 4, AssetsMark = subsubNode.Attributes["title"].Value });
                        }
                        break;
                    case "Motherboard":
                        foreach (XmlNode subsubNode in subNode)
                        {                           
                            Info.Add(new AssetsInfo { AssetsType = 2, AssetsMark = subsubNode.Attributes["title"].Value });
                        }
                        break;
                    case "Storage":
                        foreach (XmlNode subsubNode in subNode)
                        {
                            
                            Info.Add(new AssetsInfo { AssetsType = 5, AssetsMark = subsubNode.Attributes["title"].Value });
                        }
                        break;
                    case "Optical Drives":
                        foreach (XmlNode subsubNode in subNode)
                        {
                            Info.Add(new AssetsInfo { AssetsType = 9, AssetsMark = subsubNode.Attributes["title"].Value });
                        }
                        break;
                }
            }
        }

        // CPU
        private void GetCPU(XmlNode node)
        {
            // Each direct child of the CPU section becomes one type 3 entry named by its title.
            foreach (XmlNode subNode in node)
            {            
                Info.Add(new AssetsInfo { AssetsType = 3, AssetsMark = subNode.Attributes["title"].Value });
            }
        }

        // Graphics
        private void GetGraphics(XmlNode node)
        {
            // A subsection whose title contains Monitor contributes only the value attribute of
            // its Name child, as type 6; every other subsection contributes its own title as type
            // 7. For example, subsections Monitor 1 (Name value X) and Card Y give (6, X) and (7,
            // Card Y).
            foreach (XmlNode subNode in node)
            {                 
                if (subNode.Attributes["title"].Value.Contains("Monitor"))
                {
                    foreach (XmlNode subsubNode in subNode)
                    {
                        if (subsubNode.Attributes["title"].Value.Equals("Name"))
                        {
                            Info.Add(new AssetsInfo { AssetsType = 6, AssetsMark = subsubNode.Attributes["value"].Value });
                        }                                
                    }
                }
                else
                {
                    Info.Add(new AssetsInfo { AssetsType = 7, AssetsMark = subNode.Attributes["title"].Value });
                }
            }
        }

        // Audio
        private void GetAudio(XmlNode node)
        {
            // The three checks are independent, so a title containing more than one phrase yields
            // entries under each matching code; matching is by substring and is case-sensitive.
            foreach (XmlNode subNode in node)
            {
                if (subNode.Attributes["title"].Value.Contains("Sound Cards"))
                {
                    foreach (XmlNode subsubNode in subNode)
                    {                      
                        Info.Add(new AssetsInfo { AssetsType = 8, AssetsMark = subsubNode.Attributes["title"].Value });
                    }
                }
                if (subNode.Attributes["title"].Value.Contains("Playback Device"))
                {
                    foreach (XmlNode subsubNode in subNode)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 10, AssetsMark = subsubNode.Attributes["title"].Value });
                    }
                }
                if (subNode.Attributes["title"].Value.Contains("Speaker Configuration"))
                {
                    foreach (XmlNode subsubNode in subNode)
                    {                      
                        Info.Add(new AssetsInfo { AssetsType = 11, AssetsMark = subsubNode.Attributes["title"].Value });
                    }
                }
            }
        }

        // Peripherals
        private void GetPeripherals(XmlNode node)
        {
            foreach (XmlNode subNode in node)
            {
                // Contains is ordinal and case-sensitive, so this matches only the lowercase
                // mouse. Mouse and keyboard subsections record their own title, while Printers
                // records each child.
                if (subNode.Attributes["title"].Value.Contains("mouse"))
                {              
                    Info.Add(new AssetsInfo { AssetsType = 15, AssetsMark = subNode.Attributes["title"].Value });
                }
                if (subNode.Attributes["title"].Value.Contains("Keyboard"))
                {                   
                    Info.Add(new AssetsInfo { AssetsType = 14, AssetsMark = subNode.Attributes["title"].Value });
                }
                if (subNode.Attributes["title"].Value.Contains("Printers"))
                {
                    foreach (XmlNode subsubNode in subNode)
                    {                        
                        Info.Add(new AssetsInfo { AssetsType = 13, AssetsMark = subsubNode.Attributes["title"].Value });
                    }
                }
            }
        }

        // NetWork
        private void GetNetWork(XmlNode node)
        {
            foreach (XmlNode subNode in node)
            {
                if (subNode.Attributes["title"].Value.Contains("Adapters List"))
                {
                    // Only the last child of the Adapters List subsection is read, and each of its
                    // children gives one type 12 entry. If the subsection has no children,
                    // LastChild is null and the section's catch ends the reading.
                    foreach (XmlNode subsubNode in subNode.LastChild)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 12, AssetsMark = subsubNode.Attributes["title"].Value });
                    }
                }
            }
        }
    }
}
