using System;
using System.Collections;
using System.Xml.Serialization;

namespace FavWonder
{
    /// <summary>
    /// The sites of one category, in order. urlcatList is the working list; Items hands out the
    /// same Item objects as an array, which is what the user file holds.
    /// </summary>
    [Serializable]
    public class SiteList
    {
        [XmlIgnore]
        public ArrayList urlcatList = new ArrayList();

        public Item[] Items
        {
            get { return (Item[])urlcatList.ToArray(typeof(Item)); }
            set { urlcatList = new ArrayList(value); }
        }

        /// <summary>
        /// The position of the first site with this name, or -1 when there is none.
        /// </summary>
        public int GetUrlIndex(string name)
        {
            for (int i = 0; i < urlcatList.Count; i++)
            {
                if (((Item)urlcatList[i]).Name == name)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
