using System;
using System.IO;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace FavWonder
{
    /// <summary>
    /// One user's bookmarks and choices, kept in Users\&lt;user&gt;.xml beside the executable.
    /// </summary>
    [Serializable]
    public class Global_CatList
    {
        // the user whose file Load_Global_List reads
        private string user;

        /// <summary>
        /// The categories in display order. Not written directly: Cat_Items holds them in the file.
        /// </summary>
        [XmlIgnore]
        public ArrayList GlobalList = new ArrayList();

        public ListFont list_font = new ListFont();

        public bool RadioIE;
        public bool RadioIE7;
        public bool RadioFF;
        public bool RadioOp;
        public bool RadioCustom;
        public bool English;
        public bool Hebrew;
        public string Custom_Browser = "";
        public string MainComboIndex = "";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public Global_CatList() { }
        public Global_CatList(string user)
        {
            this.user = user;
        }

        /// <summary>
        /// The user whose list this is: Form1 saves it under this name when another user is picked.
        /// </summary>
        [XmlIgnore]
        public string User
        {
            get { return user; }
            set { user = value; }
        }

        public Cat[] Cat_Items
        {
            get { return (Cat[])GlobalList.ToArray(typeof(Cat)); }
            set { GlobalList = new ArrayList(value); }
        }

        public void AddCategory(Cat cat)
        {
            GlobalList.Add(cat);
        }

        public void RemoveCat(string name)
        {
            GlobalList.Remove(GetCatByName(name));
        }

        public Cat GetCatByName(string name)
        {
            int index = GetCatIndex(name);
            return index < 0 ? null : (Cat)GlobalList[index];
        }

        /// <summary>
        /// The position of the category in GlobalList, or -1 when there is none.
        /// </summary>
        public int GetCatIndex(string name)
        {
            for (int i = 0; i < GlobalList.Count; i++)
            {
                if (((Cat)GlobalList[i]).Cat_name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        public void AddItem2Cat(Item item)
        {
            GetCatByName(item.Cat).duc.urlcatList.Add(item);
        }

        // the site AddItem2CatAtIndex has just put in, which the removal that follows leaves alone
        private Item inserted;

        public void AddItem2CatAtIndex(Item item, int index)
        {
            GetCatByName(item.Cat).duc.urlcatList.Insert(index, item);
            inserted = item;
        }

        /// <summary>
        /// Removes the first site of category item.Cat with the item's Url and Name, other than the
        /// one AddItem2CatAtIndex has just put in: a move within one category takes out the original.
        /// </summary>
        public void RemoveItemFromCatAtIndex(Item item)
        {
            ArrayList sites = GetCatByName(item.Cat).duc.urlcatList;
            for (int i = 0; i < sites.Count; i++)
            {
                if (((Item)sites[i]).Url == item.Url && ((Item)sites[i]).Name == item.Name && sites[i] != inserted)
                {
                    sites.RemoveAt(i);
                    break;
                }
            }
            inserted = null;
        }

        public void RemoveItemFromCatAtIndex(Item item, int index)
        {
            GetCatByName(item.Cat).duc.urlcatList.RemoveAt(index);
            inserted = null;
        }

        private static string FileOf(string user)
        {
            return Path.GetDirectoryName(Application.ExecutablePath) + "\\Users\\" + user + ".xml";
        }

        /// <summary>
        /// Writes list, not this instance, to the user's file, replacing any existing file.
        /// </summary>
        public void Save_Global_List(Global_CatList list, string user)
        {
            StreamWriter fw = new StreamWriter(FileOf(user));
            try
            {
                new XmlSerializer(typeof(Global_CatList)).Serialize(fw, list);
            }
            finally
            {
                fw.Close();
            }
        }

        /// <summary>
        /// Returns a new instance read from this user's file, or list unchanged when the file does
        /// not exist. Other read or parse errors reach the caller.
        /// </summary>
        public Global_CatList Load_Global_List(Global_CatList list)
        {
            try
            {
                StreamReader fr = new StreamReader(FileOf(user));
                try
                {
                    Global_CatList instance = (Global_CatList)new XmlSerializer(typeof(Global_CatList)).Deserialize(fr);
                    instance.user = user;
                    return instance;
                }
                finally
                {
                    fr.Close();
                }
            }
            catch (FileNotFoundException) { return list; }
        }
    }
}
