/*
 * Reads a titled group of settings from XML, each naming a dotted link, and resolves each link to
 * positions inside Globals.TileBuf. dfSettings.addnode fills the title and message and builds one
 * dfSetting per matching child element, each of which reads only its text fields. The index fields
 * stay -1 until GetIndexs runs. GetIndexs walks the tile, module, option, value and sub-option
 * levels in order, and each lookup uses the index found at the level above.
 */
using System;
using System.Collections.Generic;

namespace GARVOVAN
{
    using System.Xml;

    public class dfSettings
    {
        public string title;
        public string MsgBox;
        public List<dfSetting> items;

        public dfSettings()
        {
            title ="";
            MsgBox ="";
            items = new List<dfSetting>();
        }

        /// <summary>
        /// Only direct children with the given name (default "Setting") are read. Items are
        /// appended without clearing, so calling this twice on the same object accumulates entries
        /// while title and MsgBox are overwritten.
        /// </summary>
        public void addnode(XmlNode node,string name = "Setting")
        {
            title = FEGlobal.GetNodeString(node, "Title", "");
            MsgBox = FEGlobal.GetNodeString(node, "MsgBox", "");
            XmlNodeList nodes = node.SelectNodes("./"+name);
            foreach (XmlNode snode in nodes)
            {              
                dfSetting setting = new dfSetting();
                setting.addnode(snode);
                items.Add(setting);
            }
        }
    }

    public class dfSetting
    {
        public string Name;
        public string condition;
        public string link;
        /// <summary>
        /// -1 means the link has not been resolved, or not found, for this level.
        /// </summary>
        public int TileIndex;
        public int ModuleIndex;
        public int OptionIndex;
        public int OptionValueIndex;
        public int SubOptionIndex;

        public dfSetting()
        {
            Name = "";
            condition = "";
            link = "";
            TileIndex = -1;
            ModuleIndex = -1;
            OptionIndex = -1;
            OptionValueIndex = -1;
            SubOptionIndex = -1;
        }

        public void addnode(XmlNode node)
        {
            Name = FEGlobal.GetNodeString(node, "Name", "");
            condition = FEGlobal.GetNodeString(node, "Condition", "");
            link = FEGlobal.GetNodeString(node, "Link", "");
        }

        /// <summary>
        /// A link such as a.b.c.d.e gives strs[0] as the tile name through strs[4] as the
        /// sub-option name. The fields are not reset first, so a name that is not found leaves its
        /// field at -1 or at the value from an earlier call.
        /// </summary>
        public void GetIndexs()
        {
            string[] strs = Microsoft.VisualBasic.Strings.Split(link, ".");
            try
            {
                Int32 index = 0;
                for (index = 0; index <= Globals.TileBuf.Item.Count - 1; index++)
                {
                    if (strs[0] == Globals.TileBuf.Item[index].name)
                    {
                        TileIndex = index;
                        break;
                    }
                }

                // If no tile matched and TileIndex is still -1, this indexing throws, and the
                // catch below ends resolution with the later indices unchanged. A link with fewer
                // than five parts stops the same way when strs is indexed.
                for (index = 0; index <= Globals.TileBuf.Item[TileIndex].modules.Item.Length - 1; index++)
                {
                    if (strs[1] == Globals.TileBuf.Item[TileIndex].modules.Item[index].name)
                    {
                        ModuleIndex = index;
                        break;
                    }
                }

                for (index = 0; index <= Globals.TileBuf.Item[TileIndex].modules.Item[ModuleIndex].options.items.Count - 1; index++)
                {
                    if (strs[2] == Globals.TileBuf.Item[TileIndex].modules.Item[ModuleIndex].options.items[index].Name)
                    {
                        OptionIndex = index;
                        break;
                    }
                }

                for (index = 0; index <= Globals.TileBuf.Item[TileIndex].modules.Item[ModuleIndex].options.items[OptionIndex].values.items.Count - 1; index++)
                {
                    string strValue;
                    // Spaces in the caption become underscores before comparing, so a caption of
                    // "Low Power" matches the link part "Low_Power".
                    strValue = Globals.TileBuf.Item[TileIndex].modules.Item[ModuleIndex].options.items[OptionIndex].values.items[index].Caption.Replace(" ", "_");
                    if (strs[3] == strValue)
                    {
                        OptionValueIndex = index;
                        break;
                    }
                }

                for (index = 0; index <= Globals.TileBuf.Item[TileIndex].modules.Item[ModuleIndex].options.items[OptionIndex].values.items[OptionValueIndex].subOptions.items.Count - 1; index++)
                {
                    if (strs[4] == Globals.TileBuf.Item[TileIndex].modules.Item[ModuleIndex].options.items[OptionIndex].values.items[OptionValueIndex].subOptions.items[index].Name)
                    {
                        SubOptionIndex = index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
