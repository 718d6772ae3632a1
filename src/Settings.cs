using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections;


namespace FavWonder
{
    /// <summary>
    /// a class to store settings
    /// </summary>
    [Serializable]
    public class Settings
    {
        // path to save XML settings in
        string fileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.xml";

        [XmlAttribute("Minimized")]
        public bool Minimized;

        /// <summary>
        /// Not written to the file. After loading, this is the empty list created by the
        /// constructor.
        /// </summary>
        [XmlIgnore]
        public ArrayList UserCollection;

        [XmlAttribute("CurrentUser")]
        public string CurrentUser;
        
        [XmlAttribute("Magic Bookmarks v.1.03a_Coded_By_Zenlebex_Mivotia")]
        public int Zenlebex = 13;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. These values are the defaults when
        /// no file exists: not minimized, no users, no current user.
        /// </summary>
        public Settings()
        {
            Minimized = false;
            UserCollection = new ArrayList();
            CurrentUser = "";
        }

        /// <summary>
        /// Writes sett, not this instance, to settings.xml beside the executable, replacing any
        /// existing file.
        /// </summary>
        public void Save_Settings(Settings sett)
        {
            StreamWriter fw;       
            XmlSerializer xs;



            if (File.Exists(fileName))
            {
                // open the settings file and begin writing to it
                fw = new StreamWriter(fileName);
                xs = new XmlSerializer(typeof(Settings));
                xs.Serialize(fw, sett);
                fw.Close();
           
            }
            else
            {
                // In this branch a serialization error is shown in a message box instead of being
                // thrown.
                StreamWriter f2 = new StreamWriter(Application.StartupPath + "\\settings.xml");
                try
                {
                    XmlSerializer x2 = new XmlSerializer(typeof(Settings));
                    x2.Serialize(f2, sett);
                    f2.Close();
                }
                catch (InvalidOperationException ex)
                {

                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Returns a new instance read from the file, or sett unchanged when the file does not
        /// exist. Other read or parse errors reach the caller.
        /// </summary>
        public Settings Load_Settings(Settings sett)
        {
            try
            {
                // open the file and begin deserialization ("read")
                Settings instance;
                // The file is closed even when it cannot be read as settings.
                using (StreamReader myXmlReader = new StreamReader(fileName))
                {
                    XmlSerializer D = new XmlSerializer(typeof(Settings));
                    instance = (Settings)D.Deserialize(myXmlReader);
                }
                return instance;
            }
            catch (FileNotFoundException) { return sett; }  // don't try to read the file if it doesn't exist
        }
    }
}
