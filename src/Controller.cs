using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace FavWonder
{
    /// <summary>
    /// Opens sites in the chosen browser and takes items out of combo boxes for Form1.
    /// </summary>
    public class Controller
    {
        /// <summary>
        /// browser is the Name of the checked browser radio button. Any other name, the empty one
        /// included, opens custom_browser. A browser that cannot be started throws.
        /// </summary>
        public static void OpenSite(string browser, string url, string custom_browser)
        {
            switch (browser)
            {
                case "radioButtonIE":
                case "radioButtonIE7":
                    Process.Start("iexplore.exe", url);
                    break;
                case "radioButtonFF":
                    Process.Start("firefox.exe", url);
                    break;
                case "radioButtonOp":
                    Process.Start("C:\\Program Files\\Opera\\opera.exe", url);
                    break;
                default:
                    Process.Start(custom_browser, url);
                    break;
            }
        }

        public static void OpenMultipleSites(string browser, ArrayList urls, string custom_browser)
        {
            foreach (string url in urls)
            {
                OpenSite(browser, url, custom_browser);
            }
        }

        public static void OpenMultipleSites(string browser, Item[] items, string custom_browser)
        {
            foreach (Item item in items)
            {
                OpenSite(browser, item.Url, custom_browser);
            }
        }

        /// <summary>
        /// Removes the selected item and selects the one now at its place (or the last one). With
        /// no items left, the combo shows the empty placeholder that Form1 checks before saving.
        /// </summary>
        public static void DelItemFromComboBox(ref ComboBox combo, bool english)
        {
            int index = combo.SelectedIndex;
            combo.Items.RemoveAt(index);
            if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = Math.Min(index, combo.Items.Count - 1);
            }
            else
            {
                combo.Text = english ? "\t-----=Empty=-----" : "\t-----=ריק=-----";
            }
        }
    }
}
