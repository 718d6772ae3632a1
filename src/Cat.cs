using System;

namespace FavWonder
{
    /// <summary>
    /// One category: its name and its sites.
    /// </summary>
    [Serializable]
    public class Cat
    {
        public string Cat_name;
        public SiteList duc = new SiteList();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create categories when reading.
        /// </summary>
        public Cat() { }
        public Cat(string name)
        {
            Cat_name = name;
        }
    }
}
